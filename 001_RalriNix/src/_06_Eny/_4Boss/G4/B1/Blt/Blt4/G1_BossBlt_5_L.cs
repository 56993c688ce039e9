/*
 * Fires a timed fan of diamond-shaped enemy bullets from a point passed in on each call: 39 bullet
 * groups of 32 slots each. Init gives every group its own starting direction index and marks every
 * slot unspawned; Draw then releases slot i of every group once an internal timer passes i * 0.22.
 * A released slot takes the point given to Draw as its spawn position and its group's current
 * direction index, then travels in a straight line, being drawn and collision-checked on every
 * call. Each group's direction index keeps turning as its slots are processed, so successive slots
 * of one group leave at different angles. Per-slot public IsStorm flags make Draw skip a slot
 * entirely, and Draw depends on the 9999 markers and starting indices that Init writes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix
{
    namespace _06_Eny._4Boss.G4.B1.Blt.Blt4
    {
        /// <summary>
        /// All pattern state lives in public fields, and the 39 model and flag pairs are handled by
        /// repeated identical code in Init and Draw. A new group therefore needs a field pair plus
        /// matching lines in Init (start index, 9999 marker, flag reset) and a matching block in
        /// Draw.
        /// </summary>
        public class G1_BossBlt_5_L
        {
            /// <summary>
            /// Pattern timer, reset to 0 by Init and advanced by Draw while _isHp0 is false; it is
            /// compared against i * itv to decide how many slots of every group have been released.
            /// </summary>
            private float fTimes;
            /// <summary>
            /// Slot count for each group and the length of every IsStorm array; it is also the
            /// bound of the release loop in Draw and of the marker loop in Init.
            /// </summary>
            private const int BNum = 32;
            /// <summary>
            /// Timer gap between the releases of consecutive slots: slot 0 goes once fTimes is
            /// above 0, slot 3 once it is above 0.66, and the last slot (31) once it is above 6.82.
            /// </summary>
            private const float itv = 0.22f;
            /// <summary>
            /// Multiplier on the per-call factor in RoTimeCheck, giving how many direction-table
            /// steps a group turns on each call.
            /// </summary>
            private const float roSpd = 130f;
            /// <summary>
            /// Scaled by AldeRen.Res.W so bullet travel follows the same resolution factor as the
            /// rest of the game.
            /// </summary>
            private float spd = 800f * AldeRen.Res.W;

            /// <summary>
            /// Each model holds per-slot arrays for position, sprite rotation and direction index,
            /// plus a group-wide direction index fRoTimes; its paired IsStorm array flags slots by
            /// the same index.
            /// </summary>
            public G1_BossBlt_4_L_BltModel model01 = new G1_BossBlt_4_L_BltModel(BNum);
            /// <summary>
            /// Nothing in this class sets these flags to true. While a flag is true, Draw skips
            /// that slot, so the slot is not moved, drawn or collision-checked, and it does not
            /// turn its group.
            /// </summary>
            public bool[] IsStorm01 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model02 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm02 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model03 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm03 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model04 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm04 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model05 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm05 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model06 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm06 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model07 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm07 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model08 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm08 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model09 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm09 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model10 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm10 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model11 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm11 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model12 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm12 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model13 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm13 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model14 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm14 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model15 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm15 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model16 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm16 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model17 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm17 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model18 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm18 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model19 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm19 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model20 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm20 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model21 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm21 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model22 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm22 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model23 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm23 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model24 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm24 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model25 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm25 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model26 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm26 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model27 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm27 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model28 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm28 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model29 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm29 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model30 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm30 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model31 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm31 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model32 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm32 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model33 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm33 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model34 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm34 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model35 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm35 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model36 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm36 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model37 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm37 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model38 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm38 = new bool[BNum];
            public G1_BossBlt_4_L_BltModel model39 = new G1_BossBlt_4_L_BltModel(BNum);
            public bool[] IsStorm39 = new bool[BNum];

            /// <summary>
            /// Resets the pattern to its start: the timer, each group's starting direction index,
            /// every slot's unspawned marker and every IsStorm flag. Per-slot rotation and
            /// direction values are left as they are because MovBlt overwrites them when a slot
            /// spawns.
            /// </summary>
            public void Init()
            {
                fTimes = 0;
                // Starting direction indices come in trios 10 steps apart, with trios 100 steps
                // apart. Models 34 to 39 start highest (2399 down to 2279), then model01 starts at
                // 2199 and the sequence runs down to model33 at 1179. All lie inside 0..3599, the
                // range RoTimeCheck maintains.
                model34.fRoTimes = 2399f;
                model35.fRoTimes = 2389f;
                model36.fRoTimes = 2379f;
                model37.fRoTimes = 2299f;
                model38.fRoTimes = 2289f;
                model39.fRoTimes = 2279f;
                model01.fRoTimes = 2199f;
                model02.fRoTimes = 2189f;
                model03.fRoTimes = 2179f;
                model04.fRoTimes = 2099f;
                model05.fRoTimes = 2089f;
                model06.fRoTimes = 2079f;
                model07.fRoTimes = 1999f;
                model08.fRoTimes = 1989f;
                model09.fRoTimes = 1979f;
                model10.fRoTimes = 1899f;
                model11.fRoTimes = 1889f;
                model12.fRoTimes = 1879f;
                model13.fRoTimes = 1799f;
                model14.fRoTimes = 1789f;
                model15.fRoTimes = 1779f;
                model16.fRoTimes = 1699f;
                model17.fRoTimes = 1689f;
                model18.fRoTimes = 1679f;
                model19.fRoTimes = 1599f;
                model20.fRoTimes = 1589f;
                model21.fRoTimes = 1579f;
                model22.fRoTimes = 1499f;
                model23.fRoTimes = 1489f;
                model24.fRoTimes = 1479f;
                model25.fRoTimes = 1399f;
                model26.fRoTimes = 1389f;
                model27.fRoTimes = 1379f;
                model28.fRoTimes = 1299f;
                model29.fRoTimes = 1289f;
                model30.fRoTimes = 1279f;
                model31.fRoTimes = 1199f;
                model32.fRoTimes = 1189f;
                model33.fRoTimes = 1179f;

                // X = 9999 is the unspawned marker that MovBlt tests. Only X is set, because
                // MovBlt overwrites the whole position with the spawn point anyway.
                for (int i = 0; i < BNum; i++)
                {
                    model01.v2Pos[i].X = 9999f;
                    model02.v2Pos[i].X = 9999f;
                    model03.v2Pos[i].X = 9999f;
                    model04.v2Pos[i].X = 9999f;
                    model05.v2Pos[i].X = 9999f;
                    model06.v2Pos[i].X = 9999f;
                    model07.v2Pos[i].X = 9999f;
                    model08.v2Pos[i].X = 9999f;
                    model09.v2Pos[i].X = 9999f;
                    model10.v2Pos[i].X = 9999f;
                    model11.v2Pos[i].X = 9999f;
                    model12.v2Pos[i].X = 9999f;
                    model13.v2Pos[i].X = 9999f;
                    model14.v2Pos[i].X = 9999f;
                    model15.v2Pos[i].X = 9999f;
                    model16.v2Pos[i].X = 9999f;
                    model17.v2Pos[i].X = 9999f;
                    model18.v2Pos[i].X = 9999f;
                    model19.v2Pos[i].X = 9999f;
                    model20.v2Pos[i].X = 9999f;
                    model21.v2Pos[i].X = 9999f;
                    model22.v2Pos[i].X = 9999f;
                    model23.v2Pos[i].X = 9999f;
                    model24.v2Pos[i].X = 9999f;
                    model25.v2Pos[i].X = 9999f;
                    model26.v2Pos[i].X = 9999f;
                    model27.v2Pos[i].X = 9999f;
                    model28.v2Pos[i].X = 9999f;
                    model29.v2Pos[i].X = 9999f;
                    model30.v2Pos[i].X = 9999f;
                    model31.v2Pos[i].X = 9999f;
                    model32.v2Pos[i].X = 9999f;
                    model33.v2Pos[i].X = 9999f;
                    model34.v2Pos[i].X = 9999f;
                    model35.v2Pos[i].X = 9999f;
                    model36.v2Pos[i].X = 9999f;
                    model37.v2Pos[i].X = 9999f;
                    model38.v2Pos[i].X = 9999f;
                    model39.v2Pos[i].X = 9999f;
                }

                // Fresh arrays replace the old ones rather than clearing them, so outside code
                // still holding an earlier array no longer affects Draw.
                IsStorm01 = new bool[BNum];
                IsStorm02 = new bool[BNum];
                IsStorm03 = new bool[BNum];
                IsStorm04 = new bool[BNum];
                IsStorm05 = new bool[BNum];
                IsStorm06 = new bool[BNum];
                IsStorm07 = new bool[BNum];
                IsStorm08 = new bool[BNum];
                IsStorm09 = new bool[BNum];
                IsStorm10 = new bool[BNum];
                IsStorm11 = new bool[BNum];
                IsStorm12 = new bool[BNum];
                IsStorm13 = new bool[BNum];
                IsStorm14 = new bool[BNum];
                IsStorm15 = new bool[BNum];
                IsStorm16 = new bool[BNum];
                IsStorm17 = new bool[BNum];
                IsStorm18 = new bool[BNum];
                IsStorm19 = new bool[BNum];
                IsStorm20 = new bool[BNum];
                IsStorm21 = new bool[BNum];
                IsStorm22 = new bool[BNum];
                IsStorm23 = new bool[BNum];
                IsStorm24 = new bool[BNum];
                IsStorm25 = new bool[BNum];
                IsStorm26 = new bool[BNum];
                IsStorm27 = new bool[BNum];
                IsStorm28 = new bool[BNum];
                IsStorm29 = new bool[BNum];
                IsStorm30 = new bool[BNum];
                IsStorm31 = new bool[BNum];
                IsStorm32 = new bool[BNum];
                IsStorm33 = new bool[BNum];
                IsStorm34 = new bool[BNum];
                IsStorm35 = new bool[BNum];
                IsStorm36 = new bool[BNum];
                IsStorm37 = new bool[BNum];
                IsStorm38 = new bool[BNum];
                IsStorm39 = new bool[BNum];
            }

            /// <summary>
            /// Advances the timer, then spawns or moves the bullet for every released slot index in
            /// every group whose flag for that slot is clear, and turns that group. _p is the spawn
            /// point only for slots that spawn on this call; bullets already moving ignore it. When
            /// _isHp0 is true the timer is frozen, so no new slots are released, but released
            /// bullets keep moving and drawing.
            /// </summary>
            public void Draw(Vector2 _p, bool _isHp0)
            {
                // The timer step is Cfg.ItvPlus scaled by 10 / AldeRen.Res.W. For example, if that
                // came to 0.05 per call, slot 1 (threshold 0.22) would be released on the fifth
                // call, when fTimes reaches 0.25.
                if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10;

                // The thresholds i * itv grow with i, so once one slot is not yet due, no later
                // slot is due either; the else break ends the loop at that point.
                for (int i = 0; i < BNum; i++)
                {
                    // The comparison is strict, so while fTimes is still 0 (for example, when
                    // _isHp0 has been true since Init), not even slot 0 is released.
                    if (fTimes > i * itv)
                    {
                        // Order matters for the angles. Groups are handled slot by slot, and each
                        // RoTimeCheck call turns a group before its next slot is handled, so if
                        // slot i+1 spawns on the same call as slot i, it leaves on a later
                        // direction.
                        if (!IsStorm01[i])
                        {
                            MovBlt(i, _p, model01);
                            // RoTimeCheck runs once for every released, unflagged slot, so a group
                            // with k such slots turns k steps per Draw. The turning only shows in
                            // slots that spawn afterwards, because moving bullets keep the
                            // direction they stored at spawn.
                            RoTimeCheck(model01);
                        }
                        if (!IsStorm02[i])
                        {
                            MovBlt(i, _p, model02);
                            RoTimeCheck(model02);
                        }
                        if (!IsStorm03[i])
                        {
                            MovBlt(i, _p, model03);
                            RoTimeCheck(model03);
                        }
                        if (!IsStorm04[i])
                        {
                            MovBlt(i, _p, model04);
                            RoTimeCheck(model04);
                        }
                        if (!IsStorm05[i])
                        {
                            MovBlt(i, _p, model05);
                            RoTimeCheck(model05);
                        }
                        if (!IsStorm06[i])
                        {
                            MovBlt(i, _p, model06);
                            RoTimeCheck(model06);
                        }
                        if (!IsStorm07[i])
                        {
                            MovBlt(i, _p, model07);
                            RoTimeCheck(model07);
                        }
                        if (!IsStorm08[i])
                        {
                            MovBlt(i, _p, model08);
                            RoTimeCheck(model08);
                        }
                        if (!IsStorm09[i])
                        {
                            MovBlt(i, _p, model09);
                            RoTimeCheck(model09);
                        }
                        if (!IsStorm10[i])
                        {
                            MovBlt(i, _p, model10);
                            RoTimeCheck(model10);
                        }
                        if (!IsStorm11[i])
                        {
                            MovBlt(i, _p, model11);
                            RoTimeCheck(model11);
                        }
                        if (!IsStorm12[i])
                        {
                            MovBlt(i, _p, model12);
                            RoTimeCheck(model12);
                        }
                        if (!IsStorm13[i])
                        {
                            MovBlt(i, _p, model13);
                            RoTimeCheck(model13);
                        }
                        if (!IsStorm14[i])
                        {
                            MovBlt(i, _p, model14);
                            RoTimeCheck(model14);
                        }
                        if (!IsStorm15[i])
                        {
                            MovBlt(i, _p, model15);
                            RoTimeCheck(model15);
                        }
                        if (!IsStorm16[i])
                        {
                            MovBlt(i, _p, model16);
                            RoTimeCheck(model16);
                        }
                        if (!IsStorm17[i])
                        {
                            MovBlt(i, _p, model17);
                            RoTimeCheck(model17);
                        }
                        if (!IsStorm18[i])
                        {
                            MovBlt(i, _p, model18);
                            RoTimeCheck(model18);
                        }
                        if (!IsStorm19[i])
                        {
                            MovBlt(i, _p, model19);
                            RoTimeCheck(model19);
                        }
                        if (!IsStorm20[i])
                        {
                            MovBlt(i, _p, model20);
                            RoTimeCheck(model20);
                        }
                        if (!IsStorm21[i])
                        {
                            MovBlt(i, _p, model21);
                            RoTimeCheck(model21);
                        }
                        if (!IsStorm22[i])
                        {
                            MovBlt(i, _p, model22);
                            RoTimeCheck(model22);
                        }
                        if (!IsStorm23[i])
                        {
                            MovBlt(i, _p, model23);
                            RoTimeCheck(model23);
                        }
                        if (!IsStorm24[i])
                        {
                            MovBlt(i, _p, model24);
                            RoTimeCheck(model24);
                        }
                        if (!IsStorm25[i])
                        {
                            MovBlt(i, _p, model25);
                            RoTimeCheck(model25);
                        }
                        if (!IsStorm26[i])
                        {
                            MovBlt(i, _p, model26);
                            RoTimeCheck(model26);
                        }
                        if (!IsStorm27[i])
                        {
                            MovBlt(i, _p, model27);
                            RoTimeCheck(model27);
                        }
                        if (!IsStorm28[i])
                        {
                            MovBlt(i, _p, model28);
                            RoTimeCheck(model28);
                        }
                        if (!IsStorm29[i])
                        {
                            MovBlt(i, _p, model29);
                            RoTimeCheck(model29);
                        }
                        if (!IsStorm30[i])
                        {
                            MovBlt(i, _p, model30);
                            RoTimeCheck(model30);
                        }
                        if (!IsStorm31[i])
                        {
                            MovBlt(i, _p, model31);
                            RoTimeCheck(model31);
                        }
                        if (!IsStorm32[i])
                        {
                            MovBlt(i, _p, model32);
                            RoTimeCheck(model32);
                        }
                        if (!IsStorm33[i])
                        {
                            MovBlt(i, _p, model33);
                            RoTimeCheck(model33);
                        }
                        if (!IsStorm34[i])
                        {
                            MovBlt(i, _p, model34);
                            RoTimeCheck(model34);
                        }
                        if (!IsStorm35[i])
                        {
                            MovBlt(i, _p, model35);
                            RoTimeCheck(model35);
                        }
                        if (!IsStorm36[i])
                        {
                            MovBlt(i, _p, model36);
                            RoTimeCheck(model36);
                        }
                        if (!IsStorm37[i])
                        {
                            MovBlt(i, _p, model37);
                            RoTimeCheck(model37);
                        }
                        if (!IsStorm38[i])
                        {
                            MovBlt(i, _p, model38);
                            RoTimeCheck(model38);
                        }
                        if (!IsStorm39[i])
                        {
                            MovBlt(i, _p, model39);
                            RoTimeCheck(model39);
                        }
                    }
                    else break;
                }
            }

            /// <summary>
            /// Spawns slot i of group _m at _p if it still carries the 9999 marker, then moves it
            /// one step along its stored direction, draws it and passes its position to the
            /// collision check.
            /// </summary>
            private void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
            {
                // Only a slot still carrying the 9999 marker takes this branch, where it is placed
                // at _p with the group's current direction.
                if (_m.v2Pos[i].X == 9999f)
                {
                    _m.v2Pos[i] = _p;
                    // The sprite rotation is fixed at spawn as the negated sum of two values: the
                    // direction-table rotation for the group's current index and the fixed entry
                    // 90 of the c0360 table. The float index is truncated, so 2199.7 reads entry
                    // 2199.
                    _m.fRo[i] = -(AldeRen.Cir.c3600.ro[(int)_m.fRoTimes] + AldeRen.Cir.c0360.ro[90]);
                    // The direction index is stored per slot, so later turning of the group does
                    // not bend this bullet's path.
                    _m.intRo[i] = (int)_m.fRoTimes;
                }
                // The displacement per call is the table's x and y values for the stored
                // direction, multiplied by Cfg.ItvPlus and spd. Because the direction never
                // changes after spawn, the bullet moves in a straight line.
                _m.v2Pos[i].X += AldeRen.Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
                _m.v2Pos[i].Y += AldeRen.Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;

                // The bullet is drawn on every call after it moves, into the Game1.sbBltA batch,
                // using the rotation fixed at spawn.
                Game1.Ctt.c.draw菱形紫(_m.v2Pos[i], _m.fRo[i], Game1.sbBltA);
                // The collision check comes after the draw and uses the updated position; flagged
                // slots skip both because Draw does not call MovBlt for them.
                Game1.coll._04x04_ForBraver(_m.v2Pos[i]);
            }

            /// <summary>
            /// Turns a group's direction index for its next spawn and keeps it inside 0..3599, so
            /// the table lookups in MovBlt stay within those indices.
            /// </summary>
            private void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
            {
                // The step is the factor returned by AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt,
                // given whether Game1.Braver.Bomb has begun and Cfg.eBombType, multiplied by
                // roSpd.
                _m.fRoTimes += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
                // An index past 3599 resets to 0 rather than wrapping: 3590 plus a step of 20
                // gives 3610, which becomes 0, not 10. This keeps the truncated index used in
                // MovBlt at 3599 or below.
                if (_m.fRoTimes > 3599f) _m.fRoTimes = 0;
            }
        }
    }
}
