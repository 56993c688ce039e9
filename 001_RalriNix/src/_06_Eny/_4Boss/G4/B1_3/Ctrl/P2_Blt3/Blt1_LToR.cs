/*
 * Wraps one Blt1_LToR movement object, built with the given X and Y speeds, in the shared boss
 * bullet controller flow. Draw runs the zero-HP storm sequence and the bomb sweep, then forwards
 * the boss position to the movement object until the bullet timer reaches its limit. Only the
 * entry m[0] is swept or passed to IsLastChk.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl.P2_Blt3
{
    public class Blt1_LToR : BltBase, IBlt
    {
        #region 變數.

        public Blt.P2_Blt3.Blt1_LToR blt;

        #endregion

        #region 建構.
        /// <summary>
        /// Both speeds go straight to the movement object; the controller itself keeps no copy of
        /// them.
        /// </summary>
        public Blt1_LToR(float _spdX, float _spdY)
        {
            blt = new Blt.P2_Blt3.Blt1_LToR(_spdX, _spdY);
        }
        #endregion

        #region 通用.
        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        public void Draw(
            Vector2 _enyPos,
            bool _isHp0
        )
        {
            if (IsOver) return;

            if (_isHp0)
            {
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);

                    breakFA.ListPos = storm.StormPos;

                    storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }

                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Returns early at each missing level, and when m[0].p.X is 9999f, so an unplaced bullet
        /// is never measured. A hit appends m[0].p and sets its IsStorm, so later sweeps, boss or
        /// bomb, skip it.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.m == null) return;
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;

            distX = MathHelper.Distance
            (
                blt.m[0].p.X,
                _pos.X
            );
            distY = MathHelper.Distance
            (
                blt.m[0].p.Y,
                _pos.Y
            );

            if (!blt.m[0].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.m[0].p);
                blt.m[0].IsStorm = true;
            }
        }

        /// <summary>
        /// Uses the same guards as the sweep. With a placed m[0], its position goes to IsLastChk on
        /// every frame that still has HP.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.m == null) return;
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;

            IsLastChk(blt.m[0].p);
        }
        #endregion

    }
}
