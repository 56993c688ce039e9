/*
 * Runs the random 360 pattern's lifetime around the bullet object blt. While the boss lives, the
 * pattern ends once its last bullet cell leaves the screen. After HP reaches zero, the first frame
 * collects nearby bullets into the storm list, and later frames play the storm and debris while
 * two timers run to their limits. Bomb-field hits are collected every frame into a separate list.
 * Init must run before Draw so the shared timers and flags start cleared.
 */
using System.Collections.Generic;
using RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt.Blt3;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Ctrl
{
    /// <summary>
    /// Controller for the 360 random pattern, which keeps bullet positions in the two-dimensional
    /// RealPos array.
    /// </summary>
    public class _06_360随机 : BltBase, IBlt
    {
        Blt._06_360随机 blt = new Blt._06_360随机();

        public void Init()
        {
            // BaseInit runs first, so the shared timers and flags are reset before the bullets are
            // rebuilt.
            BaseInit();
            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once over, nothing is drawn or collected.
            if (IsOver) return;
            if (_isHp0)
            {
                #region storm
                // IsLoadPos limits collection to one frame, so each bullet joins the storm list at
                // most once.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big2, storm.StormPos);
                    // The debris effect shares the list, so it spawns where the collected bullets
                    // were.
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
                #endregion

                // Each timer stops growing at its limit.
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

            // This check also runs while the boss lives, and its hits go to BombPos.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            // The end checks come after the draw, so bullets still draw on the frame a limit is
            // reached.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        private void Draw_Hp0_StormColl(Vector2 _p, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.RealPos == null) return;

            // Cells with X equal to 9999 are skipped. IsStorm must have the same dimensions as
            // RealPos.
            for (int i = 0; i < blt.RealPos.GetLength(0); i++)
            {
                for (int j = 0; j < blt.RealPos.GetLength(1); j++)
                    if (blt.RealPos[i, j].X != 9999f)
                    {
                        #region substance
                        distX = MathHelper.Distance(blt.RealPos[i, j].X, _p.X);
                        distY = MathHelper.Distance(blt.RealPos[i, j].Y, _p.Y);
                        // The IsStorm flag stops a bullet caught on one bomb frame from being
                        // counted again, so each bullet gives one gem.
                        if (!blt.IsStorm[i, j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.RealPos[i, j]);
                            blt.IsStorm[i, j] = true;
                            Game1.score.AddGem(1);
                        }
                        #endregion substance
                    }
            }
        }

        /// <summary>
        /// Only the last cell is tracked. While its X is 9999, IsOver is left unchanged. After
        /// that, the pattern ends once the cell passes the 200 margin.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.RealPos == null) return;

            V2Temp = blt.RealPos[blt.RealPos.GetLength(0) - 1, blt.RealPos.GetLength(1) - 1];
            if (V2Temp.X == 9999f) return;

            IsOver = AldeRen.ChkLastOutScreen.Chk200(V2Temp);
        }
    }
}
