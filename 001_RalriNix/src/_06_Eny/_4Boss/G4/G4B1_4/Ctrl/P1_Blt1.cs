/*
 * Drives one boss bullet pattern made of grpCount paired groups, one BossBltMov1_1 and one
 * BossBltMov1_2 per slot. The groups are drawn from a point 16 * Res.W right of the boss, in a
 * chain where each group draws only after the one before it reports IsLastSend. Once the boss
 * reaches zero HP, Draw gathers every tracked bullet position within Storm_Big of the boss into
 * storm.StormPos for the storm and breakFA effects, then advances the two base-class counters
 * until either one ends the pattern. Separately, whenever MovTimeHlp.IsBeginDefenseField reports
 * true for the bomb, positions within Storm_Small of the player are gathered into storm.BombPos.
 * Init must run after construction and before Draw, because it creates the group objects.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P1_Blt1;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl
{
    public class P1_Blt1 : BltBase, IBlt
    {
        /// <summary>
        /// Holds one group per slot, with length set by the constructor; slot i is always drawn
        /// together with blt1_2[i].
        /// </summary>
        BossBltMov1_1[] blt1_1;
        BossBltMov1_2[] blt1_2;

        public const float fSoundDelayLmt = 0.2f;
        /// <summary>
        /// The default of 12 is replaced by the constructor argument, so the array sizes and every
        /// loop bound follow _grpCount.
        /// </summary>
        int grpCount = 12;
        public float fSoundDelay = 0.15f;

        /// <summary>
        /// v2Temp1 is overwritten with the group spawn point in Draw_Blt on every frame.
        /// </summary>
        Vector2 v2Temp1 = Vector2.Zero, v2Temp2 = Vector2.Zero;
        /// <summary>
        /// Only sizes the arrays; their elements stay null until Init fills them, so Draw_Blt would
        /// throw on blt1_1[0] if Init were skipped.
        /// </summary>
        public P1_Blt1(int _grpCount)
        {
            grpCount = _grpCount;

            blt1_1 = new BossBltMov1_1[grpCount];
            blt1_2 = new BossBltMov1_2[grpCount];
        }

        public void Init()
        {
            BaseInit();

            // Overwrites the 0.15 field default with 0.025, so every Init call puts the delay back
            // to this value.
            fSoundDelay = 0.025f;
            // Each Init creates fresh objects, so a second Init discards all groups along with
            // their IsStorm flags.
            for (int i = 0; i < grpCount; i++)
            {
                blt1_1[i] = new BossBltMov1_1();
                blt1_1[i].Init();

                blt1_2[i] = new BossBltMov1_2();
                blt1_2[i].Init();

            }

        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once IsOver is true the whole frame is skipped, including drawing, the effects and
            // both counters.
            if (IsOver) return;

            if (_isHp0)
            {
                // On the first zero-HP frame, nearby bullets are collected once; IsLoadPos stops
                // the scan from repeating, and the same list becomes breakFA's positions.
                if (! storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);

                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    // Later frames only draw the storm and break effects, and only while the storm
                    // counter is below its limit.
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // Both counters grow by the frame's elapsed time and only inside the zero-HP
                // branch; e.g. with TElps 0.016 and a limit of 1.0, about 63 frames pass before
                // the limit is reached.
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

            // Runs whether or not HP is zero; bullets within the smaller Storm_Small distance of
            // the player's PReal go into BombPos.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            #region 총알
            // Bullets keep drawing through the zero-HP phase until the bullet counter reaches its
            // limit, because that counter only advances in the zero-HP branch.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                Draw_Blt(_enyPos, _isHp0);

            // Either limit on its own ends the pattern.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
            #endregion
        }

        /// <summary>
        /// The spawn point is the boss position shifted 16 * Res.W to the right; e.g. a boss at
        /// (200, 80) with Res.W 1.5 gives (224, 80), and all groups share it. Group 0 always draws,
        /// and group i+1 draws only while group i reports IsLastSend. With 12 groups the loop
        /// checks i = 0..10, so the chain grows one link at a time.
        /// </summary>
        void Draw_Blt(Vector2 _pos, bool _isHp0)
        {
            v2Temp1.X = _pos.X + 16 * Res.W;
            v2Temp1.Y = _pos.Y;

            blt1_1[0].Draw(v2Temp1, _isHp0);
            blt1_2[0].Draw(v2Temp1, _isHp0);

            for (int i = 0; i < grpCount - 1; i++)
                if (blt1_1[i].IsLastSend)
                {
                    blt1_1[i + 1].Draw(v2Temp1, _isHp0);
                    blt1_2[i + 1].Draw(v2Temp1, _isHp0);
                }
        }

        /// <summary>
        /// Visits every slot and scans both bullet kinds against _pos, appending positions within
        /// _dist to _listP; the array null checks cover a call made before construction has filled
        /// them.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt1_1 == null) return;
            if (blt1_2 == null) return;
            
            for (int i = 0; i < grpCount; i++)
            {
                Draw_Hp0_StormColl_1(i, _pos, _listP, _dist);
                Draw_Hp0_StormColl_2(i, _pos, _listP, _dist);
            }
        }
    
        /// <summary>
        /// For each index j, the 9999 test on v2Pos0[j].X alone decides whether all ten positions
        /// v2Pos0..v2Pos9 at that index are tested. Each position has its own IsStorm flag. The
        /// loop length comes from v2Pos0, so the other nine arrays need at least as many entries.
        /// </summary>
        void Draw_Hp0_StormColl_1(int i, Vector2 _pos, List<Vector2> _listP, float _dist)
        {
            if (blt1_1[i] != null)
                if (blt1_1[i].v2Pos0 != null)
            {
                for (int j = 0; j < blt1_1[i].v2Pos0.Length; j++)
                {
                    if (blt1_1[i].v2Pos0[j] == null) continue;

                    if (blt1_1[i].v2Pos0[j].X != 9999)
                    {
                        distX = MathHelper.Distance(blt1_1[i].v2Pos0[j].X, _pos.X);
                        distY = MathHelper.Distance(blt1_1[i].v2Pos0[j].Y, _pos.Y);

                        // The flag is checked first and set on add, so a position joins a list at
                        // most once across both the storm scan and the bomb scan.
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
        /// Scans the 2D grid Pos2, whose IsStorm flags share its shape, and skips cells whose X is
        /// 9999.
        /// </summary>
        void Draw_Hp0_StormColl_2(int i, Vector2 _pos, List<Vector2> _listP, float _dist)
        {                        
            if (blt1_2[i] == null) return;
            if (blt1_2[i].Pos2 == null) return;

            for (int j = 0; j < blt1_2[i].Pos2.GetLength(0); j++) //가로
            {
                for (int m = 0; m < blt1_2[i].Pos2.GetLength(1); m++) //세로
                {
                    if (blt1_2[i].Pos2[j, m] == null) continue;

                    if (blt1_2[i].Pos2[j, m].X != 9999)
                    {
                        distX = MathHelper.Distance(blt1_2[i].Pos2[j, m].X, _pos.X);
                        distY = MathHelper.Distance(blt1_2[i].Pos2[j, m].Y, _pos.Y);

                        if (!blt1_2[i].IsStorm[j, m] && IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt1_2[i].Pos2[j, m]);
                            blt1_2[i].IsStorm[j, m] = true;
                        }
                    }
                }                
            }
        }        

        void Draw_NoHp0_IsLastOutScreen()
        {
        }

    }
}
