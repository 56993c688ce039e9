/*
 * Runs one BltMov007 bullet pattern through the shared boss Draw flow: an off-screen end test
 * while alive, a one-time storm collection and two death timers once HP is zero, and bomb
 * collection around the player. Bullet positions come from the two-dimensional V2Pos array, and a
 * parallel IsStorm array marks bullets already turned into gems.
 */
using System.Collections.Generic;
using RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt.Blt3;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Ctrl
{
    public class Blt3_1 : BltBase, IBlt
    {
        /// <summary>
        /// Created at field initialisation, so Init only resets it and never replaces it.
        /// </summary>
        BltMov007 blt = new BltMov007();

        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        /// <summary>
        /// Matches the other controllers' Draw; the bullets are drawn only while the bullet death
        /// timer is below its limit.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            if (_isHp0)
            {
                #region storm
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big2, storm.StormPos);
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

            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Walks every cell of V2Pos and skips cells whose X equals 9999f. A cell in range and not
        /// yet flagged is recorded, flagged and worth one gem. IsStorm is indexed the same way, so
        /// it must match V2Pos's dimensions.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.V2Pos == null) return;

            for (int i = 0; i < blt.V2Pos.GetLength(0); i++)
            {
                for (int j = 0; j < blt.V2Pos.GetLength(1); j++)
                    if (blt.V2Pos != null)
                        if (blt.V2Pos[i, j].X != 9999f)
                        {
                            #region substance
                            distX = MathHelper.Distance(blt.V2Pos[i, j].X, _pos.X);
                            distY = MathHelper.Distance(blt.V2Pos[i, j].Y, _pos.Y);
                            if (!blt.IsStorm[i, j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.V2Pos[i, j]);
                                blt.IsStorm[i, j] = true;
                                Game1.score.AddGem(1);
                            }
                            #endregion substance
                        }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            // The marker is the last cell, [rows-1, cols-1], e.g. [2, 4] for a 3×5 array. Chk350
            // decides the end, and no null check is made, so V2Pos must exist.
            V2Temp = blt.V2Pos[blt.V2Pos.GetLength(0) - 1, blt.V2Pos.GetLength(1) - 1];
            IsOver = AldeRen.ChkLastOutScreen.Chk350(V2Temp);
        }
    }
}
