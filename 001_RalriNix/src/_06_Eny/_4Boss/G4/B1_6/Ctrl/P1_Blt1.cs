/*
 * Runs one boss bullet pattern made of grpCount paired groups. Each pair is a BossBltMov1_1 and a
 * BossBltMov1_2 drawn at the same point beside the boss. The constructor only sizes the arrays, so
 * Init must run before Draw. Each Draw call is one frame. While the boss is alive, the groups are
 * drawn, and group c+1 starts only once group c reports IsLastSend. When HP reaches zero, live
 * bullets near the boss are collected once into storm.StormPos and shared with breakFA, which are
 * then drawn until their timer ends. Either timer reaching its limit sets IsOver, after which Draw
 * does nothing.
 */
using RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P1_Blt1;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl
{
    public class P1_Blt1 : BltBase, IBlt
    {
        /// <summary>
        /// One BossBltMov1_1 per group, indexed by group number; every element stays null until
        /// Init fills it.
        /// </summary>
        BossBltMov1_1[] blt1_1;
        /// <summary>
        /// Partner of blt1_1 at the same index; the two are always drawn together, and both are
        /// unlocked by blt1_1's IsLastSend.
        /// </summary>
        BossBltMov1_2[] blt1_2;

        public const float fSoundDelayLmt = 0.2f;

        /// <summary>
        /// The initializer value 12 is replaced by the constructor argument before any other member
        /// can read it.
        /// </summary>
        int  grpCount = 12;

        /// <summary>
        /// Init resets this to 0.025, so the 0.15 initial value only holds until Init runs.
        /// </summary>
        public float fSoundDelay = 0.15f;

        /// <summary>
        /// Sizes both arrays to _grpCount without filling them. Draw_Blt reads index 0 of each
        /// array, so _grpCount must be at least 1 and Init must run before the first Draw.
        /// </summary>
        public P1_Blt1(int _grpCount)
		{
            grpCount = _grpCount;

            blt1_1 = new BossBltMov1_1[grpCount];
            blt1_2 = new BossBltMov1_2[grpCount];
		}

        /// <summary>
        /// BaseInit runs first. Then every group gets a fresh pair of bullet objects, each
        /// initialised as it is created. Calling Init again discards the previous groups together
        /// with their storm flags.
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
        /// Scratch vector for the spawn point, kept as a field and overwritten each frame instead
        /// of being created per call.
        /// </summary>
        Vector2 v2Temp1 = Vector2.Zero;
        Vector2 v2Temp2 = Vector2.Zero;
        /// <summary>
        /// With _isHp0 true, the first call only collects bullets within Game1.Storm_Big of the
        /// boss into storm.StormPos and marks the list loaded. Storm and breakFA are drawn from the
        /// next call on, so they appear one frame after HP hits zero. Both timers grow by
        /// MovTimeHlp.TElps each frame while they are below their limits.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) { return; }

            if (_isHp0)
            {
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);

                    // breakFA receives the same list object, so both draw from the positions
                    // collected just above.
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

            // Runs whether or not HP is zero. While the player's bomb defense field is beginning,
            // bullets within Game1.Storm_Small of the player's position go into storm.BombPos. The
            // same IsStorm flags are used, so a bullet taken here is not collected again by the
            // boss storm, and the reverse also holds.
            if (MovTimeHlp.IsBeginDefenseField(
                Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            // Bullets keep being drawn after HP reaches zero, with _isHp0 passed through, until
            // the bullet timer reaches its limit.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                Draw_Blt(_enyPos, _isHp0);

            // Either timer ending finishes the pattern; the early return at the top then skips all
            // later frames.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
            {
                IsOver = true;
            }

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
            {
                IsOver = true;
            }
        }

        /// <summary>
        /// All groups share one spawn point, 16 units scaled by Res.W to the right of _pos; with
        /// _pos (400, 300) and Res.W 1 it is (416, 300). Group 0 is always drawn. Each later group
        /// is drawn only while the group before it reports IsLastSend, so with 12 groups they start
        /// one after another in index order.
        /// </summary>
        private void Draw_Blt(Vector2 _pos, bool _isHp0)
        {
            v2Temp1.X = _pos.X + 16f * Res.W;
            v2Temp1.Y = _pos.Y;

            blt1_1[0].Draw(v2Temp1, _isHp0);
            blt1_2[0].Draw(v2Temp1, _isHp0);

            for (int c = 0; c < grpCount - 1; c++)
            {
                if (blt1_1[c].IsLastSend)
                {
                    blt1_1[c + 1].Draw(v2Temp1, _isHp0);
                    blt1_2[c + 1].Draw(v2Temp1, _isHp0);
                }
            }
        }

        /// <summary>
        /// Adds to _listP every live bullet within _dist of _pos and flags it so its owner turns it
        /// into a burst. A bullet already flagged is skipped, so it is added to the list only once.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            // Returns with nothing added if either array is null.
            if (blt1_1 == null) { return; }
            if (blt1_2 == null) { return; }

            // Matches are appended group by group, with blt1_1's before blt1_2's, which fixes the
            // order of positions in _listP.
            for (int c = 0; c < grpCount; c++)
            {
                Draw_Hp0_StormColl_1(c, _pos, _listP, _dist);
                Draw_Hp0_StormColl_2(c, _pos, _listP, _dist);
            }
        }
        /// <summary>
        /// Each slot j holds ten positions, v2Pos0 to v2Pos9, and each has its own IsStorm flag.
        /// Only v2Pos0[j].X is compared with 9999, and that single check decides whether all ten
        /// positions of slot j are tested.
        /// </summary>
        private void Draw_Hp0_StormColl_1(int i, Vector2 _pos, System.Collections.Generic.List<Vector2> _listP, float _dist)
        {
            if (blt1_1[i] != null)
                if (blt1_1[i].v2Pos0 != null)
                {
                    for (int j = 0; j < blt1_1[i].v2Pos0.Length; j++)
                        if (blt1_1[i].v2Pos0[j] != null)
                        {
                            float distX;
                            float distY;

                            if (blt1_1[i].v2Pos0[j].X != 9999)
                            {
                                // MathHelper.Distance gives the absolute difference on each axis.
                                // A bullet at (120, 80) against _pos (100, 50) gives distX 20 and
                                // distY 30, which IsOutScr.IsInStorm then tests against _dist.
                                distX = MathHelper.Distance(blt1_1[i].v2Pos0[j].X, _pos.X);
                                distY = MathHelper.Distance(blt1_1[i].v2Pos0[j].Y, _pos.Y);
                                // The flag is tested first, so a bullet already collected is never
                                // added twice; it is set right after the add.
                                if (!blt1_1[i].IsStorm0[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                                {
                                    _listP.Add(blt1_1[i].v2Pos0[j]);
                                    blt1_1[i].IsStorm0[j] = true;
                                }

                                distX = MathHelper.Distance(blt1_1[i].v2Pos1[j].X, _pos.X);
                                distY = MathHelper.Distance(blt1_1[i].v2Pos1[j].Y, _pos.Y);
                                if (!blt1_1[i].IsStorm1[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                                {
                                    _listP.Add(blt1_1[i].v2Pos1[j]);
                                    blt1_1[i].IsStorm1[j] = true;
                                }

                                distX = MathHelper.Distance(blt1_1[i].v2Pos2[j].X, _pos.X);
                                distY = MathHelper.Distance(blt1_1[i].v2Pos2[j].Y, _pos.Y);
                                if (!blt1_1[i].IsStorm2[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                                {
                                    _listP.Add(blt1_1[i].v2Pos2[j]);
                                    blt1_1[i].IsStorm2[j] = true;
                                }

                                distX = MathHelper.Distance(blt1_1[i].v2Pos3[j].X, _pos.X);
                                distY = MathHelper.Distance(blt1_1[i].v2Pos3[j].Y, _pos.Y);
                                if (!blt1_1[i].IsStorm3[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                                {
                                    _listP.Add(blt1_1[i].v2Pos3[j]);
                                    blt1_1[i].IsStorm3[j] = true;
                                }

                                distX = MathHelper.Distance(blt1_1[i].v2Pos4[j].X, _pos.X);
                                distY = MathHelper.Distance(blt1_1[i].v2Pos4[j].Y, _pos.Y);
                                if (!blt1_1[i].IsStorm4[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                                {
                                    _listP.Add(blt1_1[i].v2Pos4[j]);
                                    blt1_1[i].IsStorm4[j] = true;
                                }

                                distX = MathHelper.Distance(blt1_1[i].v2Pos5[j].X, _pos.X);
                                distY = MathHelper.Distance(blt1_1[i].v2Pos5[j].Y, _pos.Y);
                                if (!blt1_1[i].IsStorm5[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                                {
                                    _listP.Add(blt1_1[i].v2Pos5[j]);
                                    blt1_1[i].IsStorm5[j] = true;
                                }

                                distX = MathHelper.Distance(blt1_1[i].v2Pos6[j].X, _pos.X);
                                distY = MathHelper.Distance(blt1_1[i].v2Pos6[j].Y, _pos.Y);
                                if (!blt1_1[i].IsStorm6[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                                {
                                    _listP.Add(blt1_1[i].v2Pos6[j]);
                                    blt1_1[i].IsStorm6[j] = true;
                                }

                                distX = MathHelper.Distance(blt1_1[i].v2Pos7[j].X, _pos.X);
                                distY = MathHelper.Distance(blt1_1[i].v2Pos7[j].Y, _pos.Y);
                                if (!blt1_1[i].IsStorm7[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                                {
                                    _listP.Add(blt1_1[i].v2Pos7[j]);
                                    blt1_1[i].IsStorm7[j] = true;
                                }

                                distX = MathHelper.Distance(blt1_1[i].v2Pos8[j].X, _pos.X);
                                distY = MathHelper.Distance(blt1_1[i].v2Pos8[j].Y, _pos.Y);
                                if (!blt1_1[i].IsStorm8[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                                {
                                    _listP.Add(blt1_1[i].v2Pos8[j]);
                                    blt1_1[i].IsStorm8[j] = true;
                                }

                                distX = MathHelper.Distance(blt1_1[i].v2Pos9[j].X, _pos.X);
                                distY = MathHelper.Distance(blt1_1[i].v2Pos9[j].Y, _pos.Y);
                                if (!blt1_1[i].IsStorm9[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                                {
                                    _listP.Add(blt1_1[i].v2Pos9[j]);
                                    blt1_1[i].IsStorm9[j] = true;
                                }
                            }
                        }
                }
        }

        /// <summary>
        /// Applies the same test to every cell of the two-dimensional Pos2 array, skipping cells
        /// whose X is 9999. IsStorm is read at the same indices, so it must be at least as large as
        /// Pos2 in both dimensions.
        /// </summary>
        private void Draw_Hp0_StormColl_2(int i, Vector2 _pos, System.Collections.Generic.List<Vector2> _listP, float _dist)
        {
            if (blt1_2[i] == null) { return; }
            if (blt1_2[i].Pos2 == null) { return; }

            for (int m = 0; m < blt1_2[i].Pos2.GetLength(0); m++)
            for (int p = 0; p < blt1_2[i].Pos2.GetLength(1); p++)
            {
                if (blt1_2[i].Pos2[m, p].X != 9999)
                {
                    float distX = MathHelper.Distance(blt1_2[i].Pos2[m, p].X, _pos.X);
                    float distY = MathHelper.Distance(blt1_2[i].Pos2[m, p].Y, _pos.Y);
                    if (!blt1_2[i].IsStorm[m, p] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt1_2[i].Pos2[m, p]);
                        blt1_2[i].IsStorm[m, p] = true;
                    }
                }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
        }
    }
}
