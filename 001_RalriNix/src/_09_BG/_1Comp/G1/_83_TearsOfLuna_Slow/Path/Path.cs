/*
 * Drives one sprite of the slow variant along a PtpOneTime path. It steps toward the end point
 * until one axis arrives and is snapped, holds until fStopTime reaches fStopTimeLmt, then resumes
 * stepping until ptpOut is over, at which point it sets IsOver. After that, no Draw_HPCheck
 * overload draws anything.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix._043_FA._1_Inv;
using RalriNix._06_Eny._2Path;
namespace RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Slow.Path
{
    public class Path : PathBase
    {
        private const int square = 16;
        public bool IsReachPosX, IsReachPosY;
        EPosRelation posRelX, posRelY;
        AldeRen.Ptp.PtpOneTime ptpOut;
        float fStopTime = 0;
        float fStopTimeLmt = 2;
        Color c = new Color(80, 80, 80, 80);

        /// <summary>
        /// Stores the caller's FA1C as eny1Inv and sets fa2 and eny2 to null.
        /// </summary>
        public Path(FA1C _fa, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _hp, float _fStopTimeLmt)
        {
            eny1Inv = _fa;
            fa2 = null;
            eny2 = null;
            Init(_pBg, _pEd, _spd, _fStopTimeLmt);
        }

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
            ptpOut = new AldeRen.Ptp.PtpOneTime(BgPos, EdPos);
            CheckPosRelation(_pBg, _pEd);
        }

        /// <summary>
        /// Direction comes from the constructor arguments, one axis at a time. The slow Init places
        /// the end Y Res.ScrH + 40*Res.H beyond the start Y, so whenever that sum is positive,
        /// posRelY is BgPos_To_EdPos.
        /// </summary>
        private void CheckPosRelation(Vector2 _bg ,Vector2 _ed)
        {
            if (_ed.X > _bg.X)  posRelX = EPosRelation.BgPos_To_EdPos;
            else if (_bg.X > _ed.X) posRelX = EPosRelation.EdPos_To_BgPos;
            else posRelX = EPosRelation.Equal;

            if (_ed.Y > _bg.Y) posRelY = EPosRelation.BgPos_To_EdPos;
            else if (_bg.Y > _ed.Y) posRelY = EPosRelation.EdPos_To_BgPos;
            else posRelY = EPosRelation.Equal;
        }

        public void Update()
        {
            if (IsOver) return;
            // A running BulletTime bomb pauses all movement and the stop timer.
            if (Game1.Braver.Bomb.IsBegin && Cfg.eBombType == EBombType.BulletTime) return;

            // Moving phase: MovSpdPrm ramps toward MovSpdPrmLmt, RealPos steps along ptpOut, and
            // then arrival is tested on X and on Y.
            if (IsReachPosX == false && IsReachPosY == false)
            {
                if (MovSpdPrm < MovSpdPrmLmt) MovSpdPrm += MovTimeHlp.TElps;
                RealPos = ptpOut.Update_Q(Spd);
                Update_CheckX();
                Update_CheckY();
            }
            else if (IsReachPosX == true || IsReachPosY == true)
            {
                // This is the reached phase. The slow Init passes an fStopTimeLmt of 0, so
                // fStopTime < 0 is false on the first frame and motion resumes with no pause.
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
                    // Once ptpOut is over the path stays over, and Update and every draw overload
                    // return at once from then on.
                    if (ptpOut.IsOver == true) IsOver = true;
                }
            }
        }

        /// <summary>
        /// When moving toward smaller X, arrival means EdPos.X - RealPos.X &gt;= 0. Going from 300
        /// toward 250, a step that lands on 248 gives 2 &gt;= 0, so X snaps to 250. If the X values
        /// are equal, the default branch marks X as reached on the first check.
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
        /// Y uses the same rule as X, and either flag alone is enough to end the moving phase.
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
        /// Returns on IsOver, runs BaseDraw, then draws with the caller's break type and color. The
        /// overload below also passes _scale through.
        /// </summary>
        public void Draw_HPCheck(SpriteBatch _sb, EBrkType _brk, int _BaseScore, Color _c)
        {
            if (IsOver) return;
            BaseDraw();
            Draw_HPCheck_Sub(_sb, _brk,_c );
        }

        public void Draw_HPCheck(SpriteBatch _sb, EBrkType _brk, int _BaseScore, Color _c, Vector2 _scale)
        {
            if (IsOver) return;
            BaseDraw();
            Draw_HPCheck_Sub(_sb, _brk,_c, _scale );
        }
    }
}
