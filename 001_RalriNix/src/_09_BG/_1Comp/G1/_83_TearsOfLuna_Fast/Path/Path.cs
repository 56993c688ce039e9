/*
 * Moves one enemy sprite along a PtpOneTime path in three phases: it advances until either axis
 * reaches its end coordinate, waits until fStopTime reaches fStopTimeLmt, then advances again
 * until ptpOut reports IsOver. CheckPosRelation fixes the direction per axis once, and the arrival
 * checks use it. Once IsOver is set here, every Draw_HPCheck overload returns at once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix._043_FA._1_Inv;
using RalriNix._06_Eny._2Path;
namespace RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path
{
    public class Path : PathBase
    {

        private const int square = 16;
        public bool IsReachPosX, IsReachPosY;
        EPosRelation posRelX, posRelY;
        AldeRen.Ptp.PtpOneTime ptpOut;
        float fStopTime = 0;
        float fStopTimeLmt = 2;
        Color c = new Color(80,80,80,80);

        /// <summary>
        /// Takes an FA1C the caller has already built and clears fa2 and eny2.
        /// </summary>
        public Path(FA1C _fa, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _hp, float _fStopTimeLmt)
        {
            eny1Inv = _fa;
            fa2 = null;
            eny2 = null;
            Init(_pBg, _pEd, _spd, _fStopTimeLmt);
        }

        /// <summary>
        /// Creates the FA2C here from _hp and the given FA2.
        /// </summary>
        public Path(_043_FA._2_Inv.FA2 _fa, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _hp, float _fStopTimeLmt)
        {
            fa2Inv = _fa;
            eny2Inv = new _043_FA._2_Inv.FA2C(_hp, fa2Inv);
            Init(_pBg, _pEd, _spd, _fStopTimeLmt);
        }

        private void Init(Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _fStopTimeLmt)
        {
            BaseInit(_pBg, _pEd, _spd);
            fStopTimeLmt = _fStopTimeLmt;
            IsReachPosX = false;
            IsReachPosY = false;
            // This reads the inherited BgPos and EdPos after BaseInit has run, while
            // CheckPosRelation compares the raw arguments.
            ptpOut = new AldeRen.Ptp.PtpOneTime(BgPos, EdPos);

            CheckPosRelation(_pBg, _pEd);
        }

        /// <summary>
        /// If begin X is 100 and end X is 40, X gets EdPos_To_BgPos. If the two values are
        /// identical, the axis gets Equal.
        /// </summary>
        private void CheckPosRelation(Vector2 _bg ,Vector2 _ed)
        {
            if (_ed.X > _bg.X) posRelX = EPosRelation.BgPos_To_EdPos;
            else if (_bg.X > _ed.X) posRelX = EPosRelation.EdPos_To_BgPos;
            else posRelX = EPosRelation.Equal;

            if (_ed.Y > _bg.Y) posRelY = EPosRelation.BgPos_To_EdPos;
            else if (_bg.Y > _ed.Y) posRelY = EPosRelation.EdPos_To_BgPos;
            else posRelY = EPosRelation.Equal;
        }

        public void Update()
        {
            if (IsOver) return;
            // While a BulletTime bomb is in progress the path freezes: there is no speed ramp, no
            // step and no stop timer.
            if (Game1.Braver.Bomb.IsBegin && Cfg.eBombType == EBombType.BulletTime) return;

            if (IsReachPosX == false && IsReachPosY == false)
            {
                if (MovSpdPrm < MovSpdPrmLmt) MovSpdPrm += MovTimeHlp.TElps;

                RealPos = ptpOut.Update_Q(Spd);
                Update_CheckX();
                Update_CheckY();
            }
            else if (IsReachPosX == true || IsReachPosY == true)
            {
                // This is the reached phase. With fStopTimeLmt at 2 and frames of 0.016, the
                // sprite holds still for about 125 frames. A limit of 0 skips the wait entirely.
                if (fStopTime < fStopTimeLmt)
                {
                    fStopTime += MovTimeHlp.TElps;
                }
                else
                {
                    if (MovSpdPrm < MovSpdPrmLmt)
                    {
                        MovSpdPrm += MovTimeHlp.TElps;
                        RealPos = ptpOut.Update_Q(Spd);
                    }
                    else
                    {
                        RealPos = ptpOut.Update_Q(Spd);
                    }
                    // The path ends only when ptpOut itself is over.
                    if (ptpOut.IsOver == true) IsOver = true;
                }
            }
        }

        /// <summary>
        /// When moving toward larger X, arrival means RealPos.X &gt;= EdPos.X. Heading from 100 to
        /// 300, a step that lands on 305 gives 5 &gt;= 0, so X snaps to 300. Equal counts as
        /// reached on the first check, which ends the moving phase at once.
        /// </summary>
        private void Update_CheckX()
        {
            switch (posRelX)
            {
                case EPosRelation.BgPos_To_EdPos:
                    if (RealPos.X - EdPos.X >= 0)
                    {
                        RealPosX(EdPos.X);
                        IsReachPosX = true;
                    }
                    break;
                case EPosRelation.EdPos_To_BgPos:
                    if (EdPos.X - RealPos.X >= 0)
                    {
                        RealPosX(EdPos.X);
                        IsReachPosX = true;
                    }
                    break;
                default:
                    RealPosX(EdPos.X);
                    IsReachPosX = true;
                    break;
            }
        }

        /// <summary>
        /// Y follows the same rule, and whichever axis arrives first ends the moving phase.
        /// </summary>
        private void Update_CheckY()
        {
            switch (posRelY)
            {
                case EPosRelation.BgPos_To_EdPos:
                    if (RealPos.Y - EdPos.Y >= 0)
                    {
                        RealPosY(EdPos.Y);
                        IsReachPosY = true;
                    }
                    break;
                case EPosRelation.EdPos_To_BgPos:
                    if (EdPos.Y - RealPos.Y >= 0)
                    {
                        RealPosY(EdPos.Y);
                        IsReachPosY = true;
                    }
                    break;
                default:
                    RealPosY(EdPos.Y);
                    IsReachPosY = true;
                    break;
            }
        }

        public void Draw_HPCheck(SpriteBatch _sb,EBrkType _type)
        {
            if (IsOver) return;
            BaseDraw();
            Draw_HPCheck_Sub(_sb, _type, c);
        }

        /// <summary>
        /// Each overload returns on IsOver, then runs BaseDraw before Draw_HPCheck_Sub. The
        /// two-argument overload uses the field color c.
        /// </summary>
        public void Draw_HPCheck(SpriteBatch _sb, EBrkType _brk, Color _c)
        {
            if (IsOver) return;
            BaseDraw();
            Draw_HPCheck_Sub(_sb, _brk,_c );
        }

        public void Draw_HPCheck(SpriteBatch _sb, EBrkType _brk, Color _c, Vector2 _scale)
        {
            if (IsOver) return;
            BaseDraw();
            Draw_HPCheck_Sub(_sb, _brk,_c, _scale );
        }
    }
}
