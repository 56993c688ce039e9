/*
 * Drives a boss attack of grpCount paired bullet groups (BossBltMov1_1 and BossBltMov1_2), all
 * fired from one point beside the enemy, with each later pair released only after the previous
 * BossBltMov1_1 group reports IsLastSend. Once the enemy's HP reaches zero, Draw gathers the live
 * bullets near the enemy into storm.StormPos once and hands that list to breakFA. It then draws
 * both effects while two timers run, and either timer reaching its limit ends the pattern through
 * IsOver. When a bomb's defense field begins, the same gathering runs around the player into
 * storm.BombPos. Init must run before Draw, because the constructor only sizes the arrays.
 */
using RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt1;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using Vector2 = Microsoft.Xna.Framework.Vector2;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl
{
    public class P1_Blt1 : BltBase, IBlt
    {
        /// <summary>
        /// Index c of blt1_1 and blt1_2 together form one group; both arrays have grpCount slots
        /// that stay null until Init fills them.
        /// </summary>
        private BossBltMov1_1[] blt1_1;
        private BossBltMov1_2[] blt1_2;

        public const float fSoundDelayLmt = 0.2f;
        /// <summary>
        /// The constructor overwrites this default of 12; Draw_Blt always draws index 0, so the
        /// count must be at least 1.
        /// </summary>
        private int grpCount = 12;
        public float fSoundDelay = 0.15f;
        /// <summary>
        /// Scratch vector reused every frame to hold the firing point passed to both halves of each
        /// group.
        /// </summary>
        private Vector2 v2Temp1 = Vector2.Zero;
        private Vector2 v2Temp2 = Vector2.Zero;

        /// <summary>
        /// Only allocates the two arrays; their elements stay null, so Draw_Blt would fail on them
        /// if Draw ran before Init.
        /// </summary>
        public P1_Blt1(int _grpCount)
        {
            grpCount = _grpCount;
            blt1_1 = new BossBltMov1_1[grpCount];
            blt1_2 = new BossBltMov1_2[grpCount];
        }

        /// <summary>
        /// Runs BaseInit first, then builds and initializes a fresh pair for every group, so a
        /// second call replaces every bullet of the pattern.
        /// </summary>
        public void Init()
        {
            BaseInit();

            fSoundDelay = 0.025f;
            
            for (int c = 0; c < grpCount; c++)
            {
                blt1_1[c] = new BossBltMov1_1();
                blt1_1[c].Init();

                blt1_2[c] = new BossBltMov1_2();
                blt1_2[c].Init();
            }
        }

        /// <summary>
        /// Called once per frame with the enemy position and whether its HP is zero. On the first
        /// HP-zero call, gathering happens before Draw_Blt, so it sees the positions left by the
        /// previous frame.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                // StormPos is filled only on the first HP-zero frame; IsLoadPos then stops later
                // frames from adding to it, and they only draw the storm and breakFA effects until
                // the storm timer reaches its limit.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    // breakFA is given the StormPos list that was just filled, so its effect is
                    // placed at the gathered bullet positions.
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

                // Both timers grow by the frame's elapsed time TElps and stop once at their
                // limits; e.g. with TElps 0.016 and a limit of 1, the counter reaches 1.008 on the
                // 63rd HP-zero frame.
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

            // Runs whether or not HP is zero: at the start of a bomb's defense field, bullets
            // within Game1.Storm_Small of the player's PReal go into storm.BombPos, and their
            // IsStorm flags are set here too, so the later HP-zero gathering skips them.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(
                Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            // The bullet timer only advances once HP is zero, so before that the bullets are drawn
            // every frame.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                Draw_Blt(_enyPos, _isHp0);

            // Either timer reaching its limit ends the pattern, and from then on the early return
            // at the top skips all work.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;
            if(isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }

        /// <summary>
        /// Fires every group from 16 * Res.W to the right of _pos at the same height; e.g. enemy X
        /// 100 with Res.W 1.5 gives X 124. Group 0 is always drawn, and group c + 1 (both halves)
        /// is drawn on frames where blt1_1[c].IsLastSend is true, so groups come out in sequence;
        /// with grpCount 12 the loop covers groups 1 to 11.
        /// </summary>
        private void Draw_Blt(Vector2 _pos, bool _isHp0)
        {
            v2Temp1.X = _pos.X + 16f * AldeRen.Res.W;
            v2Temp1.Y = _pos.Y;
            blt1_1[0].Draw(v2Temp1, _isHp0);
            blt1_2[0].Draw(v2Temp1, _isHp0);
            for (int c = 0; c < grpCount - 1; c++) if (blt1_1[c].IsLastSend)
            {
                blt1_1[c + 1].Draw(v2Temp1, _isHp0);
                blt1_2[c + 1].Draw(v2Temp1, _isHp0);
            }
        }

        /// <summary>
        /// Tests both halves of every group against a circle of radius _dist around _pos and
        /// appends each newly caught bullet position to _listP.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt1_1 == null) return;
            if (blt1_2 == null) return;

            for (int c = 0; c < grpCount; c++)
            {
                Draw_Hp0_StormColl_1(c, _pos, _listP, _dist);
                Draw_Hp0_StormColl_2(c, _pos, _listP, _dist);
            }
        }

        /// <summary>
        /// Slot c of v2Pos0 belongs to a bullet set spread over the ten arrays v2Pos0 to v2Pos9.
        /// Only v2Pos0[c].X is compared with 9999f, and when it differs all ten positions at c are
        /// tested, so the other nine arrays must be at least as long as v2Pos0.
        /// </summary>
        private void Draw_Hp0_StormColl_1(int i, Vector2 _pos, List<Vector2> _listP, float _dist)
        {
            if (blt1_1[i] != null)
                if (blt1_1[i].v2Pos0 != null)
                {
                    for (int c = 0; c < blt1_1[i].v2Pos0.Length; c++)
                    {
                        if (blt1_1[i].v2Pos0[c].X != 9999f)
                        {
                            #region _0用 -----------------------------------------
                            // MathHelper.Distance returns the absolute difference, so a bullet at
                            // (120, 90) against _pos (100, 100) gives distX 20 and distY 10, which
                            // IsInStorm then tests against _dist.
                            distX = MathHelper.Distance(blt1_1[i].v2Pos0[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos0[c].Y, _pos.Y);
                            // The flag is tested before and set after adding, so each bullet is
                            // listed at most once across the HP-zero and bomb gatherings.
                            if (!blt1_1[i].IsStorm0[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos0[c]);
                                blt1_1[i].IsStorm0[c] = true;
                            }
                            #endregion
                            #region _1用
                            distX = MathHelper.Distance(blt1_1[i].v2Pos1[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos1[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm1[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos1[c]);
                                blt1_1[i].IsStorm1[c] = true;
                            }
                            #endregion
                            #region _2用
                            distX = MathHelper.Distance(blt1_1[i].v2Pos2[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos2[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm2[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos2[c]);
                                blt1_1[i].IsStorm2[c] = true;
                            }
                            #endregion
                            #region _3用
                            distX = MathHelper.Distance(blt1_1[i].v2Pos3[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos3[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm3[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos3[c]);
                                blt1_1[i].IsStorm3[c] = true;
                            }
                            #endregion
                            #region _4用
                            distX = MathHelper.Distance(blt1_1[i].v2Pos4[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos4[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm4[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos4[c]);
                                blt1_1[i].IsStorm4[c] = true;
                            }
                            #endregion
                            #region _5用
                            distX = MathHelper.Distance(blt1_1[i].v2Pos5[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos5[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm5[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos5[c]);
                                blt1_1[i].IsStorm5[c] = true;
                            }
                            #endregion
                            #region _6用
                            distX = MathHelper.Distance(blt1_1[i].v2Pos6[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos6[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm6[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos6[c]);
                                blt1_1[i].IsStorm6[c] = true;
                            }
                            #endregion
                            #region _7用
                            distX = MathHelper.Distance(blt1_1[i].v2Pos7[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos7[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm7[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos7[c]);
                                blt1_1[i].IsStorm7[c] = true;
                            }
                            #endregion
                            #region _8用
                            distX = MathHelper.Distance(blt1_1[i].v2Pos8[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos8[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm8[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos8[c]);
                                blt1_1[i].IsStorm8[c] = true;
                            }
                            #endregion
                            #region _9用
                            distX = MathHelper.Distance(blt1_1[i].v2Pos9[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos9[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm9[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos9[c]);
                                blt1_1[i].IsStorm9[c] = true;
                            }
                            #endregion
                        }
                    }
                }
        }

        /// <summary>
        /// Same test for the BossBltMov1_2 half, whose bullets sit in the 2D array Pos2 with an
        /// IsStorm array of at least the same shape; each entry whose X is not 9999f is tested on
        /// its own.
        /// </summary>
        private void Draw_Hp0_StormColl_2(int i, Vector2 _pos, List<Vector2> _listP, float _dist)
        {
            if (blt1_2[i] == null) return;
            if (blt1_2[i].Pos2 == null) return;

            for (int c = 0; c < blt1_2[i].Pos2.GetLength(0); c++)
            for (int d = 0; d < blt1_2[i].Pos2.GetLength(1); d++)
            {
                if (blt1_2[i].Pos2[c, d].X != 9999f)
                {
                    distX = MathHelper.Distance(blt1_2[i].Pos2[c, d].X, _pos.X);
                    distY = MathHelper.Distance(blt1_2[i].Pos2[c, d].Y, _pos.Y);
                    if (!blt1_2[i].IsStorm[c,d] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt1_2[i].Pos2[c, d]);
                        blt1_2[i].IsStorm[c,d] = true;
                    }
                }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
        }
    }
}
