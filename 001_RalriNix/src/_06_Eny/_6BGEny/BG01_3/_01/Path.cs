/*
 * Moves one enemy from a start point to an end point in two phases. First it advances along a
 * PtpOneTime track until either axis reaches the end. It then waits fStopTimeLmt and keeps
 * advancing the same track until the track reports IsOver. The constructors store an FA1C, or
 * build an FA2C from an FA2 and hp, and Init sets the base state, the track and each axis's
 * direction. Update is skipped during a bullet-time bomb, and the Draw_HPCheck overloads draw
 * through the base class with a default or a given colour.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix._06_Eny._2Path;
using RalriNix._043_FA._2_Inv;
using RalriNix._043_FA._1_Inv;

namespace RalriNix._06_Eny._6BGEny.BG01_3._01 {
    public class Path : PathBase {
        const int square = 16;
        public bool IsReachPosX;
        public bool IsReachPosY;

        EPosRelation posRelX;
        EPosRelation posRelY;

        AldeRen.Ptp.PtpOneTime ptpOut;

        /// <summary>
        /// Counts elapsed time during the stop phase; the limit comes from the constructor.
        /// </summary>
        float fStopTime = 0;
        float fStopTimeLmt = 2;

        /// <summary>
        /// Colour used by the two-argument Draw_HPCheck.
        /// </summary>
        Color c = new Color(80, 80, 80, 80);

        public Path(FA1C _fa, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _hp, float _fStopTimeLmt) {
            eny1Inv = _fa;
            fa2 = null;
            eny2 = null;

            this.Init(_pBg, _pEd, _spd, _fStopTimeLmt);
        }

        public Path(FA2 _fa, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _hp, float _fStopTimeLmt) {
            fa2Inv = _fa;
            eny2Inv = new FA2C(_hp, fa2Inv);

            this.Init(_pBg, _pEd, _spd, _fStopTimeLmt);
        }

        void Init(Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _fStopTimeLmt) {
            BaseInit(_pBg, _pEd, _spd);

            fStopTimeLmt = _fStopTimeLmt;
            IsReachPosX = false;
            IsReachPosY = false;
            // Built after BaseInit, so the track reads BgPos and EdPos as BaseInit leaves them.
            ptpOut = new AldeRen.Ptp.PtpOneTime(BgPos, EdPos);

            CheckPosRelation(_pBg, _pEd);
        }
        void CheckPosRelation(Vector2 _bg, Vector2 _ed) {
            // Records for each axis whether the end lies at a larger coordinate, a smaller one, or
            // the same one; Update_CheckX and Update_CheckY use this to decide which side counts
            // as arrival.
            if (_ed.X > _bg.X) posRelX = EPosRelation.BgPos_To_EdPos;
            else if (_bg.X > _ed.X) posRelX = EPosRelation.EdPos_To_BgPos;
            else posRelX = EPosRelation.Equal;

            if (_ed.Y > _bg.Y) posRelY = EPosRelation.BgPos_To_EdPos;
            else if (_bg.Y > _ed.Y) posRelY = EPosRelation.EdPos_To_BgPos;
            else posRelY = EPosRelation.Equal;
        }

        /// <summary>
        /// 更新“前、后”两个状态
        /// </summary>
        public void Update() {
            if (IsOver) return;
            if (Game1.Braver.Bomb.IsBegin && Cfg.eBombType == EBombType.BulletTime) return;

            // The second phase starts when either axis arrives, not both. Example: start (0, 0)
            // and end (100, 0): Y is Equal, so the first Update snaps Y and sets IsReachPosY, and
            // the enemy stops after a single step.
            if (!IsReachPosX && !IsReachPosY) {
                // [没有_到达终点的 PathType]
                if (MovSpdPrm < MovSpdPrmLmt) MovSpdPrm += AldeRen.MovTimeHlp.TElps;
                RealPos = ptpOut.Update_Q(Spd);

                Update_CheckX();
                Update_CheckY();
            } else if (IsReachPosX || IsReachPosY) {
                // [到达终点的 PathType]
                if (fStopTime < fStopTimeLmt) {
                    // The wait counts only calls where Update gets this far, so a bullet-time bomb
                    // pauses it.
                    fStopTime += AldeRen.MovTimeHlp.TElps;
                } else {
                    // After the wait, motion resumes with MovSpdPrm still ramping toward
                    // MovSpdPrmLmt, and IsOver follows ptpOut.IsOver.
                    if (MovSpdPrm < MovSpdPrmLmt) {
                        MovSpdPrm += AldeRen.MovTimeHlp.TElps;
                        RealPos = ptpOut.Update_Q(Spd);
                    } else {
                        RealPos = ptpOut.Update_Q(Spd);
                    }

                    if (ptpOut.IsOver) IsOver = true;
                }
            }
        }

        void Update_CheckX() {
            switch (posRelX) {
                case EPosRelation.BgPos_To_EdPos:
                    // Arrival means RealPos has met or passed EdPos in the direction of travel,
                    // and the position is then snapped to the end. Example: moving right with
                    // EdPos.X 200 and RealPos.X 203 gives 200.
                    if (RealPos.X - EdPos.X >= 0) {
                        RealPosX(EdPos.X);
                        IsReachPosX = true;
                    }
                    break;
                case EPosRelation.EdPos_To_BgPos:
                    if (EdPos.X - RealPos.X >= 0) {
                        RealPosX(EdPos.X);
                        IsReachPosX = true;
                    }
                    break;
                // An Equal axis counts as arrived on the first check.
                default:
                    RealPosX(EdPos.X);
                    IsReachPosX = true;
                    break;
            }
        }
        void Update_CheckY() {
            switch (posRelY) {
                // Same arrival and snapping rules as Update_CheckX, applied to Y.
                case EPosRelation.BgPos_To_EdPos:
                    if (RealPos.Y - EdPos.Y >= 0) {
                        RealPosY(EdPos.Y);
                        IsReachPosY = true;
                    }
                    break;
                case EPosRelation.EdPos_To_BgPos:
                    if (EdPos.Y - RealPos.Y >= 0) {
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

        public void Draw_HPCheck(SpriteBatch _sb, EBrkType _type) {
            // Skipped once IsOver is set; otherwise the enemy is drawn with colour c.
            if (IsOver) return;

            BaseDraw();
            Draw_HPCheck_Sub(_sb, _type, c);
        }
        public void Draw_HPCheck(SpriteBatch _sb, EBrkType _brk, Color _c) {
            if (IsOver) return;

            BaseDraw();
            Draw_HPCheck_Sub(_sb, _brk, _c);
        }

        /// <summary>
        /// Variant that also passes a scale through to Draw_HPCheck_Sub.
        /// </summary>
        public void Draw_HPCheck(SpriteBatch _sb, EBrkType _brk, Color _c, Vector2 _scale) {
            if (IsOver) return;

            BaseDraw();
            Draw_HPCheck_Sub(_sb, _brk, _c, _scale);
        }
    }
}
