/*
 * Runs a boss bullet pattern made of grpCount paired groups. Each pair holds one BossBltMov1_1 and
 * one BossBltMov1_2, both drawn from the same spawn point. Draw is the per-frame entry: it draws
 * group c+1 only once group c's BossBltMov1_1 reports IsLastSend, so the groups start one after
 * another. When _isHp0 is set, a one-time sweep collects bullet positions within the big storm
 * radius of the boss into storm.StormPos. The storm and break effects then play while two timers
 * run toward their limits. While IsBeginDefenseField returns true, the same sweep runs around the
 * player with the small radius into storm.BombPos. Init must run before Draw, because the
 * constructor only sizes the arrays and leaves every element null.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl
{
    using P1_Blt1_Blt = RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P1_Blt1;

    public class P1_Blt1 : BltBase, IBlt
    {
        #region Var.
        /// <summary>
        /// Index c of blt1_1 and blt1_2 belong to the same group: they are created, drawn and swept
        /// together.
        /// </summary>
        P1_Blt1_Blt.BossBltMov1_1[] blt1_1;
        P1_Blt1_Blt.BossBltMov1_2[] blt1_2;

        public const float fSoundDelayLmt = 0.2f;
        /// <summary>
        /// The default of 12 is replaced by the constructor argument, which sets the length of both
        /// arrays and every loop bound in the class.
        /// </summary>
        int grpCount = 12;
        /// <summary>
        /// Init overwrites this with 0.025f, so 0.15f only holds between construction and the first
        /// Init.
        /// </summary>
        public float fSoundDelay = 0.15f;
        #endregion

        #region 建構.
        /// <summary>
        /// Only allocates the arrays. Draw_Blt indexes element 0, so _grpCount must be at least 1,
        /// and a negative value makes the array creation throw.
        /// </summary>
        public P1_Blt1(int _grpCount)
        {
            grpCount = _grpCount;
            blt1_1 = new P1_Blt1_Blt.BossBltMov1_1[grpCount];
            blt1_2 = new Blt.P1_Blt1.BossBltMov1_2[grpCount];
        }

        #endregion


        #region 通用.
        Vector2 v2Temp1 = new Vector2();
        Vector2 v2Temp2 = new Vector2();

        /// <summary>
        /// Replaces every group with newly created movement objects, so a second call drops the
        /// objects from the previous run.
        /// </summary>
        public void Init()
        {
            BaseInit();

            fSoundDelay = 0.025f;

            for (int c = 0; c < grpCount; ++c)
            {
                blt1_1[c] = new P1_Blt1_Blt.BossBltMov1_1();
                blt1_1[c].Init();

                blt1_2[c] = new P1_Blt1_Blt.BossBltMov1_2();
                blt1_2[c].Init();
            }
        }

        /// <summary>
        /// Once IsOver is set, this returns immediately, and nothing more is drawn or swept until
        /// IsOver is cleared elsewhere.
        /// </summary>
        public void Draw(
            Vector2 _enyPos,
            bool _isHp0
        )
        {
            if (IsOver) return;

            if (_isHp0)
            {
                // While storm.IsLoadPos is false, the big-radius sweep around the boss fills
                // storm.StormPos and passes that list to breakFA. On later frames the storm and
                // break effects are drawn until the storm timer reaches its limit.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);

                    breakFA.ListPos = storm.StormPos;

                    // Setting the flag limits the sweep to one frame. Even if it ran again, the
                    // IsStorm flags would keep any position from being added twice.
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

                // Each timer grows by the frame's elapsed time only while it is below its limit.
                // Whichever timer reaches its limit first ends the pattern at the bottom of Draw.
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

            // This runs whether or not HP is zero: a true IsBeginDefenseField collects bullets
            // within Game1.Storm_Small of the player's PReal into storm.BombPos.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            // Bullets keep drawing through the death sequence until the bullet timer reaches its
            // limit, and _isHp0 is passed on to every movement object drawn.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) Draw_Blt(_enyPos, _isHp0);

            // The storm was drawn earlier in this frame, before its timer advanced, but the bullet
            // draw above already saw the advanced timer. So on the frame a limit is reached,
            // IsOver is set last and the next Draw returns at the top.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Every group spawns from one point. Group 0 is always drawn, and the loop draws pair c+1
        /// only when blt1_1[c].IsLastSend is true; blt1_2 never gates the chain. With grpCount 3
        /// the loop covers c = 0 and 1: group 1 waits on group 0, and group 2 waits on group 1.
        /// </summary>
        private void Draw_Blt(Vector2 _pos, bool _isHp0)
        {
            // The spawn point is 16 units right of the boss, scaled by Res.W, at the boss's Y. For
            // example, boss X 100 with Res.W 1.5 gives X 124.
            v2Temp1.X = _pos.X + 16f * AldeRen.Res.W;
            v2Temp1.Y = _pos.Y;
            
            blt1_1[0].Draw(v2Temp1, _isHp0);
            blt1_2[0].Draw(v2Temp1, _isHp0);


            for (int c = 0; c < grpCount - 1; ++c)
                if (blt1_1[c].IsLastSend)
                {
                    blt1_1[c + 1].Draw(v2Temp1, _isHp0);
                    blt1_2[c + 1].Draw(v2Temp1, _isHp0);
                }
        }

        /// <summary>
        /// _pos is the sweep centre, _dist the radius passed to IsInStorm, and _listP receives each
        /// newly caught position. A null array ends the sweep; a null group is skipped inside the
        /// helpers.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt1_1 == null) return;
            if (blt1_2 == null) return;

            for (int c = 0; c < grpCount; ++c)
            {
                Draw_Hp0_StormColl_1(c, _pos, _listP, _dist);
                Draw_Hp0_StormColl_2(c, _pos, _listP, _dist);
            }
        }

        /// <summary>
        /// Walks the ten parallel arrays v2Pos0 to v2Pos9 with the matching IsStorm0 to IsStorm9
        /// flags. The loop bound and the 9999f skip come from v2Pos0 alone: when v2Pos0[c].X is
        /// 9999f, all ten positions at index c are skipped. The other nine arrays must be at least
        /// as long as v2Pos0.
        /// </summary>
        private void Draw_Hp0_StormColl_1(int i, Vector2 _pos, List<Vector2> _listP, float _dist)
        {
            if (blt1_1[i] != null) if (blt1_1[i].v2Pos0 != null)
                    for (int c = 0; c < blt1_1[i].v2Pos0.Length; ++c)
                        if (blt1_1[i].v2Pos0[c].X != 9999f)
                        {
                            // MathHelper.Distance returns the absolute difference, so bullet X 300
                            // against centre X 250 gives distX 50. IsInStorm then judges the two
                            // per-axis distances against _dist.
                            distX = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos0[c].X,
                                _pos.X
                            );
                            distY = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos0[c].Y,
                                _pos.Y
                            );

                            // The flag is tested before the range, so a collected position is
                            // never appended again. Because the boss sweep and the bomb sweep
                            // share these flags, a bullet taken by one is skipped by the other.
                            if (!blt1_1[i].IsStorm0[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos0[c]);
                                blt1_1[i].IsStorm0[c] = true;
                            }

                            // The same test for the slot-1 position at index c; the block repeats
                            // unchanged through slot 9.
                            distX = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos1[c].X,
                                _pos.X
                            );
                            distY = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos1[c].Y,
                                _pos.Y
                            );

                            if (!blt1_1[i].IsStorm1[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos1[c]);
                                blt1_1[i].IsStorm1[c] = true;
                            }

                            distX = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos2[c].X,
                                _pos.X
                            );
                            distY = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos2[c].Y,
                                _pos.Y
                            );

                            if (!blt1_1[i].IsStorm2[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos2[c]);
                                blt1_1[i].IsStorm2[c] = true;
                            }

                            distX = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos3[c].X,
                                _pos.X
                            );
                            distY = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos3[c].Y,
                                _pos.Y
                            );

                            if (!blt1_1[i].IsStorm3[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos3[c]);
                                blt1_1[i].IsStorm3[c] = true;
                            }

                            distX = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos4[c].X,
                                _pos.X
                            );
                            distY = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos4[c].Y,
                                _pos.Y
                            );

                            if (!blt1_1[i].IsStorm4[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos4[c]);
                                blt1_1[i].IsStorm4[c] = true;
                            }

                            distX = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos5[c].X,
                                _pos.X
                            );
                            distY = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos5[c].Y,
                                _pos.Y
                            );

                            if (!blt1_1[i].IsStorm5[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos5[c]);
                                blt1_1[i].IsStorm5[c] = true;
                            }

                            distX = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos6[c].X,
                                _pos.X
                            );
                            distY = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos6[c].Y,
                                _pos.Y
                            );

                            if (!blt1_1[i].IsStorm6[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos6[c]);
                                blt1_1[i].IsStorm6[c] = true;
                            }

                            distX = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos7[c].X,
                                _pos.X
                            );
                            distY = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos7[c].Y,
                                _pos.Y
                            );

                            if (!blt1_1[i].IsStorm7[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos7[c]);
                                blt1_1[i].IsStorm7[c] = true;
                            }

                            distX = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos8[c].X,
                                _pos.X
                            );
                            distY = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos8[c].Y,
                                _pos.Y
                            );

                            if (!blt1_1[i].IsStorm8[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos8[c]);
                                blt1_1[i].IsStorm8[c] = true;
                            }

                            distX = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos9[c].X,
                                _pos.X
                            );
                            distY = MathHelper.Distance
                            (
                                blt1_1[i].v2Pos9[c].Y,
                                _pos.Y
                            );

                            if (!blt1_1[i].IsStorm9[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos9[c]);
                                blt1_1[i].IsStorm9[c] = true;
                            }
                        }
        }

        /// <summary>
        /// Sweeps the second object's two-dimensional Pos2 grid against its IsStorm grid, which
        /// must be at least as large. Each cell is skipped when its X is 9999f, and collected and
        /// flagged when it is in range and not yet flagged.
        /// </summary>
        private void Draw_Hp0_StormColl_2(int i, Vector2 _pos, List<Vector2> _listP, float _dist)
        {
            if (blt1_2[i] == null) return;
            if (blt1_2[i].Pos2 == null) return;

            for (int c = 0; c < blt1_2[i].Pos2.GetLength(0); ++c)
            {
                for (int j = 0; j < blt1_2[i].Pos2.GetLength(1); ++j)
                {
                    Vector2 v2Temp = blt1_2[i].Pos2[c, j];
                    if (blt1_2[i].Pos2[c, j].X != 9999f)
                    {
                        distX = MathHelper.Distance
                       (
                           blt1_2[i].Pos2[c, j].X,
                           _pos.X
                       );
                        distY = MathHelper.Distance
                        (
                            blt1_2[i].Pos2[c, j].Y,
                            _pos.Y
                        );

                        if (!blt1_2[i].IsStorm[c, j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt1_2[i].Pos2[c, j]);
                            blt1_2[i].IsStorm[c, j] = true;
                        }
                    }
                }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
        }
    }
    #endregion

}
