/*
 * Drives one enemy along a move, pause and leave path: it travels from the start point toward the
 * end point, holds there for a set time, then moves from the end point to the start point offset
 * by EndPosPrm, and finishes. The constructors fill in one of the eny or fa slots inherited from
 * PathBase and then share Init, which builds the two point-to-point movers and records the travel
 * direction on each axis. Update must be called each frame; it uses the IsReachPos flags and
 * fStopTime to pick the phase. Draw_HPCheck copies the HP check results back into PathBase,
 * including IsOver.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix;
using RalriNix._06_Eny;
using RalriNix._06_Eny._2Path;
using RalriNix._06_Eny._2Path._04PTP停留PTP;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;

namespace RalriNix._06_Eny._2Path._04PTP停留PTP
{
    public class P1到达停留P2 : PathBase
    {
        /*
        (_bgPos)--(_edPos)
        ***************
        *             *
        ***************
        */
        private const int square = 16;

        /// <summary>
        /// Set by Update_CheckX once the inbound move reaches the end X. Either flag being true
        /// ends the inbound phase.
        /// </summary>
        public bool IsReachPosX = false;
        public bool IsReachPosY = false;

        /// <summary>
        /// The direction of the inbound move on each axis, set in ChkPosRelation. Update_CheckX and
        /// Update_CheckY use it to decide which way counts as overshooting the end point.
        /// </summary>
        private EPosRelation pRelX;
        private EPosRelation pRelY;


        /// <summary>
        /// ptpIn moves from the start to the end point, and ptpOut moves from the end point to the
        /// start plus EndPosPrm. Both are built in Init.
        /// </summary>
        private AldeRen.Ptp.PtpOneTime ptpIn = null;
        private AldeRen.Ptp.PtpOneTime ptpOut = null;

        /// <summary>
        /// The pause time so far, which grows by TElps each frame while the enemy waits at the end
        /// point. ptpOut starts once it reaches fStopTimeLmt. The default of 2.0 is always replaced
        /// in Init.
        /// </summary>
        private float fStopTime = 0.0f;
        private float fStopTimeLmt = 2.0f;

        /// <summary>
        /// Each constructor fills one enemy slot, clears the others it names, and then runs the
        /// shared Init.
        /// </summary>
        public P1到达停留P2(FA1C _fa, Vector2 _bg, Vector2 _ed, Vector2 _spd, float _fStopTimeLmt, int _score)
        {
            eny1 = _fa; eny1.faCtrl.BaseScore = _score;
            fa2 = null;
            eny2 = null;
            Init(_bg, _ed, _spd, _fStopTimeLmt);
        }
        public P1到达停留P2(_043_FA._1_Inv.FA1C _fa, Vector2 _bg, Vector2 _ed, Vector2 _spd, float _hp, float _fStopTimeLmt)
        {
            eny1Inv = _fa;
            fa2 = null;
            eny2 = null;
            Init(_bg, _ed, _spd, _fStopTimeLmt);
        }
        public P1到达停留P2(FA2 _fa, Vector2 _bg, Vector2 _ed, Vector2 _spd, float _hp, float _fStopTimeLmt, int _score)
        {
            eny1 = null;
            fa2 = _fa;
            eny2 = new FA2C(_hp, fa2); eny2.faCtrl.BaseScore = _score;
            Init(_bg, _ed, _spd, _fStopTimeLmt);
        }
        public P1到达停留P2(_043_FA._2_Inv.FA2 _fa, Vector2 _bg, Vector2 _ed, Vector2 _spd, float _hp, float _fStopTimeLmt, int _score)
        {
            eny1 = null;
            fa2Inv = _fa;
            eny2Inv = new _043_FA._2_Inv.FA2C(_hp, fa2Inv);
            Init(_bg, _ed, _spd, _fStopTimeLmt);
        }
        private void Init(Vector2 _bg, Vector2 _ed, Vector2 _spd, float _fStopTimeLmt)
        {
            BaseInit(_bg, _ed, _spd);

            fStopTime = 0.0f;
            fStopTimeLmt = _fStopTimeLmt;

            IsReachPosX = false;
            IsReachPosY = false;

            // When the start and end share an X or a Y, the local end is moved by 1 so the movers
            // and ChkPosRelation get a non-zero offset on that axis. For example, bg (50,10) and
            // ed (50,80) give ed.X = 51. The base EdPos is set before this step and is not changed
            // by it.
            if (_bg.X == _ed.X)
            {
                if (_bg.X < 0) _ed.X -= 1; else _ed.X += 1;
            }
            if (_bg.Y == _ed.Y)
            {
                if (_ed.Y < 0) _ed.Y -= 1; else _ed.Y += 1;
            }

            ptpIn = new Ptp.PtpOneTime(_bg, _ed);
            ptpOut = new Ptp.PtpOneTime(_ed, _bg + EndPosPrm);
            ChkPosRelation(_bg, _ed);
        }

        private void ChkPosRelation(Vector2 _pBg, Vector2 _pEd)
        {
            if (_pEd.X > _pBg.X) pRelX = EPosRelation.BgPos_To_EdPos; else if (_pBg.X > _pEd.X) pRelX = EPosRelation.EdPos_To_BgPos; else pRelX = EPosRelation.Equal;
            if (_pEd.Y > _pBg.Y) pRelY = EPosRelation.BgPos_To_EdPos; else if (_pBg.Y > _pEd.Y) pRelY = EPosRelation.EdPos_To_BgPos; else pRelY = EPosRelation.Equal;
        }

        public void Update()
        {
            // Nothing moves once the path is over or while a bullet-time bomb is active, and the
            // pause timer also stops.
            if (IsOver) return;
            if (RalriNix.Game1.Braver.Bomb.IsBegin && Cfg.eBombType == EBombType.BulletTime) return;

            // Inbound phase: this runs until either axis reaches the end point, not both.
            if (!IsReachPosX && !IsReachPosY)
            {
                // Both branches move the enemy the same way. MovSpdPrm only grows while it is
                // below MovSpdPrmLmt, which caps it at roughly the limit.
                if (MovSpdPrm < MovSpdPrmLmt)
                {
                    MovSpdPrm += AldeRen.MovTimeHlp.TElps;

                    RealPos = ptpIn.Update_Q(Spd);   // Spd : OverDelayより優先 //160616 :ok
                }
                else
                {
                    RealPos = ptpIn.Update_Q(Spd);   // Spd : OverDelayより優先 //160616 :ok
                }

                Update_CheckX();
                Update_CheckY();
            }
            else if (IsReachPosX || IsReachPosY)  // X,YのいずれかIsが成立したなら
            {
                // Pause phase: the enemy stays where it is until fStopTime reaches fStopTimeLmt,
                // and then the outbound mover takes over.
                if (fStopTime < fStopTimeLmt)
                {
                    fStopTime += AldeRen.MovTimeHlp.TElps;
                }
                else
                {
                    if (MovSpdPrm < MovSpdPrmLmt)
                    {
                        MovSpdPrm += AldeRen.MovTimeHlp.TElps;
                        RealPos = ptpOut.Update_always(Spd, RalriNix.Game1.Braver.Bomb.IsBegin, Cfg.eBombType);   // Spd : OverDelayより優先 //160616 :ok
                    }
                    else
                    {
                        RealPos = ptpOut.Update_always(Spd, RalriNix.Game1.Braver.Bomb.IsBegin, Cfg.eBombType);   // Spd : OverDelayより優先 //160616 :ok
                    }

                    // The path finishes when the outbound mover reports it is done.
                    if (ptpOut.IsOver) IsOver = true;
                }
            }
        }

        /// <summary>
        /// This counts as reached when RealPos passes EdPos.X in the direction of travel, and then
        /// snaps RealPos to it. For example, moving right toward 100, an X of 101 gives 101 - 100
        /// &gt;= 0, so X is set to 100. If the relation is Equal, the position is snapped and
        /// flagged at once.
        /// </summary>
        private void Update_CheckX()
        {
           switch(pRelX)
           {
               case EPosRelation.BgPos_To_EdPos:
                    if (RealPos.X - EdPos.X >= 0) // 完全到達
                    {
                        RealPosX(EdPos.X);
                        IsReachPosX = true;
                    }
                    break;
               case EPosRelation.EdPos_To_BgPos:
                    if (EdPos.X - RealPos.X >= 0) // 完全到達
                    {
                        RealPosX(EdPos.X);
                        IsReachPosX = true;
                    }
                    break;
               default: // 強制代入、フラグセット 150902 :ok
                    RealPosX(EdPos.X);
                    IsReachPosX = true;
                    break;
           }
        }
        private void Update_CheckY()
        {
           switch(pRelY)
           {
               case EPosRelation.BgPos_To_EdPos:
                    if (RealPos.Y - EdPos.Y >= 0) // 完全到達
                    {
                        RealPosY(EdPos.Y);
                        IsReachPosY = true;
                    }
                    break;
               case EPosRelation.EdPos_To_BgPos:
                    if (EdPos.Y - RealPos.Y >= 0) // 完全到達
                    {
                        RealPosY(EdPos.Y);
                        IsReachPosY = true;
                    }
                    break;
               default: // 強制代入、フラグセット 150902 :ok
                    RealPosY(EdPos.Y);
                    IsReachPosY = true;
                    break;
           }
        }

        /// <summary>
        /// Draws the enemy and runs the HP check, then copies Decrease, IsHp0 and the break-frame
        /// IsOver into PathBase.
        /// </summary>
        public void Draw_HPCheck(EBrkType _type)
        {            
            BaseDraw();

            Draw_HPCheck_Sub(_type);

            Decrease = EnyHPChk.Decrease;
            IsHp0 = EnyHPChk.IsHp0;
            IsOver = EnyHPChk.IsOver_EnyBreakFlame;
        }
    }
}
