/*
 * Moves the boss along a there-and-back route. It travels from BgPos toward EdPos, halts as soon
 * as either axis reaches its target, and waits fStopTimeLmt. It then travels from EdPos back
 * toward BgPos and marks itself over when that return run finishes. Ctrl.Draw calls Update and
 * then Draw_HPCheck each frame; the HP flags and MovSpdPrm it reads come from here. During a
 * bullet-time bomb Update returns at once, so the path freezes.
 */
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using RalriNix._06_Eny._2Path;

namespace RalriNix._06_Eny._4Boss.G2Ctrl003.Path
{
    public class Path : PathBase
    {
        const int square = 16;

        public bool IsReachPosX;
        public bool IsReachPosY;
        /// <summary>
        /// The direction per axis decides which sign of RealPos minus EdPos counts as arrival.
        /// </summary>
        AldeRen.EPosRelation posRelX;
        AldeRen.EPosRelation posRelY;

        /// <summary>
        /// Wait at the end point, counted in TElps; Init replaces the default limit.
        /// </summary>
        float fStopTime = 0;
        float fStopTimeLmt = 2;
        AldeRen.Ptp.PtpOneTime ptpOut;
        AldeRen.Ptp.PtpOneTime ptpIn;
        /// <summary>
        /// Each constructor fills only the fields for its own enemy type and then shares Init.
        /// </summary>
        public Path(_043_FA._1.FA1C _fa, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _hp, float _fStopTimeLmt)
        {
            eny1 = _fa; fa2 = null; eny2 = null;
            Init(_pBg, _pEd, _spd, _fStopTimeLmt);
        }
        public Path(_043_FA._1_Inv.FA1C _fa, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _hp, float _fStopTimeLmt)
        {
            eny1Inv = _fa; fa2 = null; eny2 = null;
            Init(_pBg, _pEd, _spd, _fStopTimeLmt);
        }
        public Path(_043_FA._2.FA2 _fa, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _hp, float _fStopTimeLmt)
        {
            eny1 = null; fa2 = _fa; eny2 = new _043_FA._2.FA2C(_hp, fa2);
            Init(_pBg, _pEd, _spd, _fStopTimeLmt);
        }
        public Path(_043_FA._2_Inv.FA2 _fa, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _hp, float _fStopTimeLmt)
        {
            eny1 = null; fa2Inv = _fa; eny2Inv = new _043_FA._2_Inv.FA2C(_hp, fa2Inv);
            Init(_pBg, _pEd, _spd, _fStopTimeLmt);
        }
        private void Init(Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _fStopTimeLmt)
        {
            BaseInit(_pBg, _pEd, _spd);
            fStopTimeLmt = _fStopTimeLmt;
            IsReachPosX = false;
            IsReachPosY = false;
            // ptpOut runs from EdPos to BgPos and ptpIn from BgPos to EdPos, built from the
            // positions set by BaseInit.
            ptpOut = new AldeRen.Ptp.PtpOneTime(EdPos, BgPos);
            ptpIn = new AldeRen.Ptp.PtpOneTime(BgPos, EdPos);
            CheckPosRelation(_pBg, _pEd);
        }
        /// <summary>
        /// Example: begin (100,50) and end (300,50) give X BgPos_To_EdPos and Y Equal.
        /// </summary>
        private void CheckPosRelation(Vector2 _bg, Vector2 _ed)
        {
            if (_ed.X > _bg.X) posRelX = AldeRen.EPosRelation.BgPos_To_EdPos;
            else if (_bg.X > _ed.X) posRelX = AldeRen.EPosRelation.EdPos_To_BgPos;
            else posRelX = AldeRen.EPosRelation.Equal;
            if (_ed.Y > _bg.Y) posRelY = AldeRen.EPosRelation.BgPos_To_EdPos;
            else if (_bg.Y > _ed.Y) posRelY = AldeRen.EPosRelation.EdPos_To_BgPos;
            else posRelY = AldeRen.EPosRelation.Equal;
        }
        public void Update()
        {
            if (IsOver) return;
            if (Game1.Braver.Bomb.IsBegin && Cfg.eBombType == AldeRen.EBombType.BulletTime) return;
            // One arrived axis is enough to end the inbound phase. An axis whose two ends are
            // equal is marked reached at once, so such a path stops after its first step.
            if (!IsReachPosX && !IsReachPosY)
            {
                // MovSpdPrm ramps up here, and Ctrl starts volleys only once it reaches
                // MovSpdPrmLmt.
                if (MovSpdPrm < MovSpdPrmLmt) MovSpdPrm += AldeRen.MovTimeHlp.TElps;
                // In this phase RealPos is stepped from BgPos toward EdPos every frame, and the
                // reach checks see the moved position.
                RealPos = ptpIn.Update_Q(Spd);
                Update_CheckX();
                Update_CheckY();
            }
            else if (IsReachPosX || IsReachPosY)/*停*/
            {
                if (fStopTime < fStopTimeLmt) { fStopTime += AldeRen.MovTimeHlp.TElps; }
                else
                {
                    // If the ramp is unfinished it keeps growing on the way out; in either case
                    // ptpOut steps the position.
                    if (MovSpdPrm < MovSpdPrmLmt) { MovSpdPrm += AldeRen.MovTimeHlp.TElps; RealPos = ptpOut.Update_Q(Spd); }
                    else/*out*/
                    {
                        RealPos = ptpOut.Update_Q(Spd);
                    }
                    if (ptpOut.IsOver) IsOver = true;
                }/*ptp*/
            }/*停*/
        }
        private void Update_CheckX()
        {
            switch (posRelX)
            {
                case AldeRen.EPosRelation.BgPos_To_EdPos:
                    // Arrival is at or past EdPos along the travel direction, and EdPos.X then
                    // goes to RealPosX. Example: moving right toward 300, a step to 304 gives 4 ≥
                    // 0 and the X axis counts as reached.
                    if (RealPos.X - EdPos.X >= 0) { RealPosX(EdPos.X); IsReachPosX = true; }
                    break;
                case AldeRen.EPosRelation.EdPos_To_BgPos:
                    if (EdPos.X - RealPos.X >= 0) { RealPosX(EdPos.X); IsReachPosX = true; }
                    break;
                default:/*Align*/
                    // An Equal relation counts as reached immediately.
                    RealPosX(EdPos.X); IsReachPosX = true;
                    break;
            }
        }
        private void Update_CheckY()
        {
            switch (posRelY)
            {
                case AldeRen.EPosRelation.BgPos_To_EdPos:
                    // Same arrival test as the X axis, applied to Y.
                    if (RealPos.Y - EdPos.Y >= 0) { RealPosY(EdPos.Y); IsReachPosY = true; }
                    break;
                case AldeRen.EPosRelation.EdPos_To_BgPos:
                    if (EdPos.Y - RealPos.Y >= 0) { RealPosY(EdPos.Y); IsReachPosY = true; }
                    break;
                default:/*Align*/
                    RealPosY(EdPos.Y); IsReachPosY = true;
                    break;
            }
        }
        public void Draw_HPCheck(AldeRen.EBrkType _type)
        {
            BaseDraw();
            Draw_HPCheck_Sub(_type);
            // The HP flags are copied from EnyHPChk after every check, so IsOver here follows the
            // checker's break-flame flag.
            Decrease = EnyHPChk.Decrease;
            IsHp0 = EnyHPChk.IsHp0;
            IsOver = EnyHPChk.IsOver_EnyBreakFlame;
        }
    }
}
