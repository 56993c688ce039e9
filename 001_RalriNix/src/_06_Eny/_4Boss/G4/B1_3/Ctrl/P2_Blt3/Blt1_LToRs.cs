/*
 * Wraps a Blt1_LToRs movement object, whose list holds groups that each carry an m array of
 * bullets, in the shared boss bullet controller flow. The storm and bomb sweeps visit every bullet
 * in every group. The out-of-screen check while HP remains looks only at the last bullet of the
 * last group.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl.P2_Blt3
{
    public class Blt1_LToRs : BltBase, IBlt
    {
        #region 變數.

        public Blt.P2_Blt3.Blt1_LToRs blt;

        /// <summary>
        /// Indexes of the last group and of that group's last bullet, recomputed on each
        /// out-of-screen check.
        /// </summary>
        int tmpX, tmpY;

        #endregion

        #region 建構.
        public Blt1_LToRs(float _spdX, float _spdY)
        {
            blt = new Blt.P2_Blt3.Blt1_LToRs(_spdX, _spdY);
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
        /// Nested walk over list[c].m[d]: bullets whose p.X is 9999f are skipped, and an in-range
        /// bullet not yet flagged is appended and flagged. Only blt and blt.list are null-checked,
        /// so each group and its m array are expected to exist.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.list == null) return;

            for (int c = 0; c < blt.list.Length; ++c)
                for (int d = 0; d < blt.list[c].m.Length; ++d)
                    if (blt.list[c].m[d].p.X != 9999f)
                    {
                        distX = MathHelper.Distance
                       (
                           blt.list[c].m[d].p.X,
                           _pos.X
                       );
                        distY = MathHelper.Distance
                        (
                            blt.list[c].m[d].p.Y,
                            _pos.Y
                        );

                        if (!blt.list[c].m[d].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.list[c].m[d].p);
                            blt.list[c].m[d].IsStorm = true;
                        }
                    }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.list == null) return;

            // Three groups of five bullets give tmpX 2 and tmpY 4. The list and the last m array
            // need at least one entry for these indexes to point at a bullet.
            tmpX = blt.list.Length - 1;
            tmpY = blt.list[tmpX].m.Length - 1;

            // Only this last slot is checked for null and for the 9999f marker before it goes to
            // IsLastChk.
            if (blt.list[tmpX].m[tmpY] == null) return;
            if (blt.list[tmpX].m[tmpY].p.X == 9999f) return;

            IsLastChk(blt.list[tmpX].m[tmpY].p);
        }
        #endregion

    }
}
