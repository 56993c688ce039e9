/*
 * Wraps two bullet patterns, BltMov007 and BltMov022_Old, in controllers that add the zero-HP and
 * bomb storm steps. Each Draw returns at once if IsOver is set. At zero HP it gathers nearby
 * bullets into the storm list on the first frame, then draws the storm and break effect until the
 * storm counter runs out, and two BltBase counters count up with TElps. While a bomb's defense
 * field is active, bullets near Game1.Braver.PReal are caught as well. Bullets are drawn until the
 * bullet counter reaches its limit, and either counter at its limit sets IsOver.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using AldeRen;

using Blt31m = RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt3.BltMov007;
using Blt32m = RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt3.BltMov022_Old;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Ctrl.P1_Blt3
{
    public class Blt1_1 : BltBase, IBlt
    {
        public Blt31m blt = new Blt31m();

        public Blt1_1() { }

        /// <summary>
        /// Init must run before Draw, because the pattern's Init sets the unspawned markers the
        /// storm checks depend on.
        /// </summary>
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
                // The big storm collection runs only on the first zero-HP frame. After that,
                // IsLoadPos sends later frames to drawing.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    // breakFA is given the same list the storm collection has just filled.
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

                // Both counters stop growing at their limits, and the checks at the end of Draw
                // then set IsOver.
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
                // While the boss is alive, the bullet with the highest indices, in the block that
                // starts last, goes to IsLastChk.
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
            // Once IsOver is set it is never cleared here, so every later Draw returns at once.
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }
        /// <summary>
        /// Adds to _listP each spawned bullet not yet caught whose per-axis distances from _p pass
        /// IsOutScr.IsInStorm with radius _dist, and sets its IsStorm flag so BltMov007 stops
        /// moving and drawing it. It is used with Storm_Big around the enemy at zero HP and with
        /// Storm_Small around Game1.Braver.PReal during a bomb.
        /// </summary>
        private void Draw_Hp0_StormColl(
            Vector2 _p, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.V2Pos == null) return;

            // 一番初め、図形的な当たり判定。
            for(int j = 0; j < blt.V2Pos.GetLength(0); j++)
            {
                // Bullets still at X = 9999 have not spawned and are skipped.
                for (int i = 0; i < blt.V2Pos.GetLength(1); i++)
                    if (blt.V2Pos[j, i].X != 9999f)
                    {
                        distX = MathHelper.Distance(blt.V2Pos[j, i].X, _p.X);
                        distY = MathHelper.Distance(blt.V2Pos[j, i].Y, _p.Y);

                        if (!blt.IsStorm[j, i] && IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.V2Pos[j, i]);
                            // Once the flag is set, the bullet is counted only once across both
                            // storm kinds and across frames.
                            blt.IsStorm[j, i] = true;
                        }
                    }
            }
        }
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.V2Pos == null) return;

            // For BltMov007 this is index [57, 31], in the last block to start.
            V2Temp = blt.V2Pos[
                blt.V2Pos.GetLength(0) - 1,
                blt.V2Pos.GetLength(1) - 1];
            IsLastChk(V2Temp);
        }
    }

    /// <summary>
    /// Runs the same storm and timing flow as Blt1_1 for a pattern that keeps three position
    /// arrays, each with its own storm flags.
    /// </summary>
    public class Blt1_2:BltBase , IBlt
    {
        Blt32m blt = new Blt32m();

        public Blt1_2() { }

        /// <summary>
        /// Must run before Draw so the pattern's unspawned markers and storm flags are set.
        /// </summary>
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
                // Only the first zero-HP frame collects bullets into the storm list. Later frames
                // draw the storm and break effect until the storm counter ends.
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

                // Each counter stops at its limit. Either one reaching its limit ends this
                // controller at the bottom of Draw.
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
            // IsOver remains set, so the next Draw returns at the top.
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }
        /// <summary>
        /// Runs the distance test over Pos1, Pos2 and Pos3 for every index below blt.BNum. A hit is
        /// added to _listP and its flag in the matching IsStorm array is set, so it is not counted
        /// again.
        /// </summary>
        private void Draw_Hp0_StormColl(
            Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.Pos1 == null) return;
            if (blt.Pos2 == null) return;
            if (blt.Pos3 == null) return;

            // 一番初め、図形的な当たり判定。
            for (int j = 0; j < blt.BNum; j++)
            {
                // Entries with X = 9999 are unspawned and are skipped in each of the three arrays.
                if (blt.Pos1[j].X != 9999f)
                {
                    distX = MathHelper.Distance(blt.Pos1[j].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos1[j].Y, _pos.Y);

                    if (!blt.IsStorm1[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos1[j]);
                        blt.IsStorm1[j] = true;
                    }
                }

                if (blt.Pos2[j].X != 9999f)
                {
                    distX = MathHelper.Distance(blt.Pos2[j].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos2[j].Y, _pos.Y);

                    if (!blt.IsStorm2[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos2[j]);
                        blt.IsStorm2[j] = true;
                    }
                }

                if (blt.Pos3[j].X != 9999f)
                {
                    distX = MathHelper.Distance(blt.Pos3[j].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos3[j].Y, _pos.Y);

                    if (!blt.IsStorm3[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos3[j]);
                        blt.IsStorm3[j] = true;
                    }
                }
            }


        }
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // The last entry of Pos1 goes to IsLastChk.
            V2Temp = blt.Pos1[blt.Pos1.Length - 1];
            IsLastChk(V2Temp);
        }
    }
}
