/*
 * Controller for the P2_Blt00 bullet pattern that adds the zero-HP and bomb storm steps around it.
 * Draw does nothing once IsOver is set. At zero HP it first gathers nearby bullets into the storm
 * list, then draws the storm and break effect, while two BltBase counters count up with TElps.
 * During a bomb's defense field, bullets near Game1.Braver.PReal are also caught. The pattern is
 * drawn until the bullet counter reaches its limit, and either counter reaching its limit sets
 * IsOver. Init must run before Draw.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
using Blt00m = RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P2_Blt00.Blt;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Ctrl.P2_Blt00
{
    public class Blt : BltBase, IBlt
    {
        public Blt00m blt = new Blt00m();

        public Blt() { }

        public void Init()
        {
            BaseInit();
            blt.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                // Collection runs only on the first zero-HP frame. IsLoadPos then switches later
                // frames to drawing the storm and breakFA.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    // breakFA works on the same list the collection has just filled.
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

                // Counters stop at their limits. Either one at its limit sets IsOver at the end of
                // Draw.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            // ボムの暴風
            if (MovTimeHlp.IsBeginDefenseField(
                        Game1.Braver.Bomb.IsBegin,
                        Cfg.eBombType))
                Draw_Hp0_StormColl(
                    Game1.Braver.PReal,
                    Game1.Storm_Small,
                    storm.BombPos);

            // ここから弾。
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);

            // 描き終わり
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;
            // IsOver is never cleared here, so later calls return at once.
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }
        /// <summary>
        /// Adds each spawned bullet not yet caught whose per-axis distances from _pos pass
        /// IsOutScr.IsInStorm with radius _dist to _listP, and flags it in IsStorm so the pattern
        /// no longer moves, draws or hit-tests it. It is used with Storm_Big around the enemy and
        /// Storm_Small around Game1.Braver.PReal.
        /// </summary>
        private void Draw_Hp0_StormColl(
            Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.V2Pos == null) return;

            // 一番初め、図形的な当たり判定。
            for (int j = 0; j < blt.V2Pos.GetLength(0); j++)
            {
                // Bullets still at X = 9999 have not spawned and are skipped.
                for (int i = 0; i < blt.V2Pos.GetLength(1); i++)
                    if (blt.V2Pos != null)
                        if (blt.V2Pos[j, i].X != 9999f)
                        {
                            distX = MathHelper.Distance(blt.V2Pos[j, i].X, _pos.X);
                            distY = MathHelper.Distance(blt.V2Pos[j, i].Y, _pos.Y);

                            if (!blt.IsStorm[j, i] && IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.V2Pos[j, i]);
                                // Once flagged, the bullet is never added again, by either storm
                                // kind.
                                blt.IsStorm[j, i] = true;
                            }
                        }
            }
        }
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Index [47, 31], the last bullet of the last block to start, goes to IsLastChk while
            // the boss is alive.
            V2Temp = blt.V2Pos[blt.V2Pos.GetLength(0) - 1,
                                                blt.V2Pos.GetLength(1) - 1];
            IsLastChk(V2Temp);
        }

    }
}
