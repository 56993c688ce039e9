/*
 * Runs a boss bullet pattern made of grpCount groups, each a BossBltMov1_1 and BossBltMov1_2 pair.
 * The groups fire in a chain: group 0 always draws, and each later group draws once the group
 * before it reports IsLastSend. After the enemy's HP reaches zero, the first Draw gathers every
 * bullet within Storm_Big of the enemy into storm.StormPos. Later frames draw the storm and
 * breakFA. Two timers count up, and IsOver is set as soon as either one reaches its limit. A
 * starting bomb defense field also gathers bullets near the player into storm.BombPos.
 */
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Ctrl
{

    /// <summary> Part.1 | Blt.1 | 由Game1调用启动 /// </summary>
    public class P1_Blt1 : BltBase, IBlt
    {
        /// <summary>
        /// These arrays are sized in the constructor but filled only in Init, so Init must run
        /// before Draw or the chain would dereference null elements.
        /// </summary>
        private Blt.P1_Blt1.BossBltMov1_1[] blt1_1;
        private Blt.P1_Blt1.BossBltMov1_2[] blt1_2;
        public const float fSoundDelayLmt = 0.2f;
        /// <summary>
        /// The default of 12 is always replaced by the constructor argument.
        /// </summary>
        private int grpCount = 12;
        public float fSoundDelay = 0.15f;

        private Microsoft.Xna.Framework.Vector2 v2Temp1 = Microsoft.Xna.Framework.Vector2.Zero;
        private Microsoft.Xna.Framework.Vector2 v2Temp2 = Microsoft.Xna.Framework.Vector2.Zero;

        /// <summary>
        /// _grpCount must be at least 1, because Draw_Blt draws index 0 with no check.
        /// </summary>
        public P1_Blt1(int _grpCount)
        {
            grpCount = _grpCount;
            blt1_1 = new Blt.P1_Blt1.BossBltMov1_1[grpCount];
            blt1_2 = new Blt.P1_Blt1.BossBltMov1_2[grpCount];
        }
        public void Init()
        {
            BaseInit();

            // Every Init resets fSoundDelay to 0.025, which overrides its field initializer of
            // 0.15.
            fSoundDelay = 0.025f;
            // Init builds new movers instead of resetting old ones, so positions and IsStorm flags
            // from an earlier run are thrown away.
            for (int c = 0; c < grpCount; c++)
            {
                blt1_1[c] = new Blt.P1_Blt1.BossBltMov1_1();
                blt1_1[c].Init();
                blt1_2[c] = new Blt.P1_Blt1.BossBltMov1_2();
                blt1_2[c].Init();
            }
        }

        public void Draw(
            Microsoft.Xna.Framework.Vector2 _enyPos,
            bool _isHp0)
        {
            // Once IsOver is set, the pattern neither draws nor advances, so it stays finished
            // until Init runs again.
            if (IsOver) return;
            else
            {
                if (_isHp0)
                {
                    // storm.IsLoadPos makes the death collection run on only one frame. From the
                    // next frame on, the else branch draws what was collected.
                    if (!storm.IsLoadPos)
                    {
                        Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                        // breakFA receives storm.StormPos, which was filled just above.
                        breakFA.ListPos = storm.StormPos;
                        storm.IsLoadPos = true;
                    }
                    else
                    {
                        // The storm and breakFA draw only while the storm timer is still below its
                        // limit.
                        if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                        {
                            storm.Draw();
                            breakFA.Draw();
                        }
                    }

                    // Each timer adds the frame's elapsed time and stops growing at its limit. For
                    // example, at 0.016 per frame a limit of 1 is reached on frame 63.
                    if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) { isHp0_BltDeadCount += MovTimeHlp.TElps; }
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) { isHp0_StormDeadCount += MovTimeHlp.TElps; }
                }
                else
                {
                    Draw_NoHp0_IsLastOutScreen();
                }

                // This check ignores HP, so bullets near the player can be gathered while the boss
                // is alive. The IsStorm flags are shared with the death collection, so a bullet
                // taken here is skipped there later.
                if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                    Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

                // Bullets keep moving after death until the bullet timer reaches its limit, and
                // _isHp0 is passed down to each mover.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                    Draw_Blt(_enyPos, _isHp0);

                // Either timer reaching its limit ends the pattern. While the boss is alive
                // neither timer advances, because the alive branch does nothing.
                if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
                if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
            }
        }
        private void Draw_Blt(
            Microsoft.Xna.Framework.Vector2 _pos,
            bool _isHp0)
        {
            // The emitter sits 16 units to the right of the enemy, scaled by Res.W, at the same
            // height.
            v2Temp1.X = _pos.X + 16 * Res.W;
            v2Temp1.Y = _pos.Y;

            blt1_1[0].Draw(v2Temp1, _isHp0);
            blt1_2[0].Draw(v2Temp1, _isHp0);
            // The loop covers c from 0 to grpCount-2, so it can reach group grpCount-1. With 12
            // groups, group 3 draws only while group 2's blt1_1 reports IsLastSend. The blt1_2 of
            // each group follows its blt1_1 flag.
            for (int c = 0; c < grpCount - 1; c++)
                if (blt1_1[c].IsLastSend)
                {
                    blt1_1[c + 1].Draw(v2Temp1, _isHp0);
                    blt1_2[c + 1].Draw(v2Temp1, _isHp0);
                }
        }

        private void Draw_Hp0_StormColl(
            Microsoft.Xna.Framework.Vector2 _pos,
            float _dist,
            System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2> _listP)
        {
            if (blt1_1 == null) return;
            if (blt1_2 == null) return;

            // Every group is scanned, including groups that have not started yet.
            for (int c = 0; c < grpCount; c++)
            {
                Draw_Hp0_StormColl_1(c, _pos, _listP, _dist);
                Draw_Hp0_StormColl_2(c, _pos, _listP, _dist);
            }
        }

        private void Draw_Hp0_StormColl_1(
            int i,
            Microsoft.Xna.Framework.Vector2 _pos,
            System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2> _listP,
            float _dist)
        {
            // The X value of v2Pos0 at index c decides whether all ten position arrays are tested
            // at that index. v2Pos1 to v2Pos9 must be at least as long as v2Pos0.
            if (blt1_1[i] != null)
                if (blt1_1[i].v2Pos0 != null)
                    for (int c = 0; c < blt1_1[i].v2Pos0.Length; c++)
            {
                Microsoft.Xna.Framework.Vector2 v2 = blt1_1[i].v2Pos0[c];

                if (blt1_1[i].v2Pos0[c].X != 9999)
                {
                    // distX and distY are absolute per-axis differences. For a bullet at (100,50)
                    // and _pos at (90,80), they are 10 and 30. IsInStorm then tests them against
                    // _dist.
                    distX = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos0[c].X, _pos.X);
                    distY = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos0[c].Y, _pos.Y);

                    // The flag is checked first and set right after the add, so each bullet is
                    // added at most once over all calls and both lists.
                    if (!blt1_1[i].IsStorm0[c] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt1_1[i].v2Pos0[c]);
                        blt1_1[i].IsStorm0[c] = true;
                    }

                    distX = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos1[c].X, _pos.X);
                    distY = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos1[c].Y, _pos.Y);

                    if (!blt1_1[i].IsStorm1[c] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt1_1[i].v2Pos1[c]);
                        blt1_1[i].IsStorm1[c] = true;
                    }

                    distX = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos2[c].X, _pos.X);
                    distY = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos2[c].Y, _pos.Y);

                    if (!blt1_1[i].IsStorm2[c] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt1_1[i].v2Pos2[c]);
                        blt1_1[i].IsStorm2[c] = true;
                    }

                    distX = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos3[c].X, _pos.X);
                    distY = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos3[c].Y, _pos.Y);

                    if (!blt1_1[i].IsStorm3[c] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt1_1[i].v2Pos3[c]);
                        blt1_1[i].IsStorm3[c] = true;
                    }

                    distX = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos4[c].X, _pos.X);
                    distY = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos4[c].Y, _pos.Y);

                    if (!blt1_1[i].IsStorm4[c] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt1_1[i].v2Pos4[c]);
                        blt1_1[i].IsStorm4[c] = true;
                    }

                    distX = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos5[c].X, _pos.X);
                    distY = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos5[c].Y, _pos.Y);

                    if (!blt1_1[i].IsStorm5[c] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt1_1[i].v2Pos5[c]);
                        blt1_1[i].IsStorm5[c] = true;
                    }

                    distX = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos6[c].X, _pos.X);
                    distY = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos6[c].Y, _pos.Y);

                    if (!blt1_1[i].IsStorm6[c] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt1_1[i].v2Pos6[c]);
                        blt1_1[i].IsStorm6[c] = true;
                    }

                    distX = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos7[c].X, _pos.X);
                    distY = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos7[c].Y, _pos.Y);

                    if (!blt1_1[i].IsStorm7[c] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt1_1[i].v2Pos7[c]);
                        blt1_1[i].IsStorm7[c] = true;
                    }

                    distX = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos8[c].X, _pos.X);
                    distY = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos8[c].Y, _pos.Y);

                    if (!blt1_1[i].IsStorm8[c] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt1_1[i].v2Pos8[c]);
                        blt1_1[i].IsStorm8[c] = true;
                    }

                    distX = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos9[c].X, _pos.X);
                    distY = Microsoft.Xna.Framework.MathHelper.Distance(blt1_1[i].v2Pos9[c].Y, _pos.Y);

                    if (!blt1_1[i].IsStorm9[c] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt1_1[i].v2Pos9[c]);
                        blt1_1[i].IsStorm9[c] = true;
                    }
                }
            }
        }
        /// <summary>
        /// Every cell of the two-dimensional Pos2 is checked on its own X value, unlike the first
        /// mover, where one array's X gates ten arrays.
        /// </summary>
        private void Draw_Hp0_StormColl_2(
            int i,
            Microsoft.Xna.Framework.Vector2 _pos,
            System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2> _listP,
            float _dist)
        {
            if (blt1_2[i] == null) return;
            if (blt1_2[i].Pos2 == null) return;

            for (int c = 0; c < blt1_2[i].Pos2.GetLength(0); c++)
                for (int c2 = 0; c2 < blt1_2[i].Pos2.GetLength(1); c2++)
                {
                    Microsoft.Xna.Framework.Vector2 v2 = blt1_2[i].Pos2[c, c2];

                    if (blt1_2[i].Pos2[c, c2].X != 9999)
                    {
                        distX = Microsoft.Xna.Framework.MathHelper.Distance(blt1_2[i].Pos2[c, c2].X, _pos.X);
                        distY = Microsoft.Xna.Framework.MathHelper.Distance(blt1_2[i].Pos2[c, c2].Y, _pos.Y);

                        if (!blt1_2[i].IsStorm[c, c2] && IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt1_2[i].Pos2[c, c2]);
                            blt1_2[i].IsStorm[c, c2] = true;
                        }
                    }
                }
        }

        /// <summary>
        /// This method is empty, so while the boss is alive only the timers could end the pattern,
        /// and they do not advance.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
        }
    }
}
