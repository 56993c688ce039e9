/*
 * Drives an enemy bullet pattern made of two sets of five curving bullet streams plus a three-way
 * spread, and clears those bullets into storms and gems. BltMov013_Dynamic_L and
 * BltMov013_Dynamic_R each release twenty bullets per stream from the enemy position over time.
 * Each stream is steered by a shared table index that drifts toward a limit every frame, upward in
 * L and downward in R. Ctrl owns one of each plus a BltMov010_3Way, and Ctrl3Way runs a lone
 * three-way spread. When HP reaches zero or MovTimeHlp.IsBeginDefenseField fires for the player's
 * bomb, both turn bullets near a point into storm positions, then draw the storm until BltBase's
 * timers end the pattern. Init must run before Draw on every class, since Draw reads the arrays
 * Init allocates.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AldeRen;

namespace RalriNix._06_Eny._1B._组合._01_
{
    /// <summary>
    /// Five streams of twenty bullets, numbered 0 to 4 across parallel arrays. Bullet i of every
    /// stream spawns on the same frame. Each stream moves along the direction Cir.c3600.cir gives
    /// for its current radius value, so the whole stream bends as that value climbs.
    /// </summary>
    public class BltMov013_Dynamic_L
    {
        /// <summary>
        /// Release clock. It grows only while the enemy still has HP, and bullet i spawns once the
        /// clock exceeds i * itv.
        /// </summary>
        float fTimes;
        /// <summary>
        /// Change in every radius value per unit of MovTimeHlp.TElps.
        /// </summary>
        const float radiusSpdPrm = 900;
        /// <summary>
        /// Release spacing on the fTimes clock; with twenty bullets the last one (i = 19) waits
        /// until fTimes passes 1.33.
        /// </summary>
        const float itv = 0.07f;
        const int bltNum = 20;
        /// <summary>
        /// Per-stream index into the Cir.c3600 tables, read through Convert.ToInt32, which rounds
        /// to the nearest whole entry.
        /// </summary>
        float radius0, radius1, radius2, radius3, radius4;
        /// <summary>
        /// Value each radius stops at once reached.
        /// </summary>
        int radiusLmt0, radiusLmt1, radiusLmt2, radiusLmt3, radiusLmt4;
        /// <summary>
        /// Current bullet positions. (9999, 9999) marks a bullet not yet spawned; only listPos0 is
        /// tested for it, because all five streams spawn bullet i together. Ctrl also reads these
        /// arrays.
        /// </summary>
        public Vector2[] listPos0;
        public Vector2[] listPos1;
        public Vector2[] listPos2;
        public Vector2[] listPos3;
        public Vector2[] listPos4;
        /// <summary>
        /// Per-bullet spawn offsets fixed at Init, so each bullet leaves from a slightly different
        /// point around the enemy.
        /// </summary>
        public Vector2[] listPosAmend0;
        public Vector2[] listPosAmend1;
        public Vector2[] listPosAmend2;
        public Vector2[] listPosAmend3;
        public Vector2[] listPosAmend4;
        /// <summary>
        /// Set by Ctrl when a storm or bomb catches a bullet. A flagged bullet is no longer moved,
        /// drawn or tested against the player, and cannot be caught twice.
        /// </summary>
        public bool[] IsStorm0;
        public bool[] IsStorm1;
        public bool[] IsStorm2;
        public bool[] IsStorm3;
        public bool[] IsStorm4;
        public BltMov013_Dynamic_L()
        {
        }
        /// <summary>
        /// Resets the clock and the radius starts and limits, and allocates every array. Every
        /// stream here starts below its limit, e.g. stream 0 runs from 2600 to 3100 and stream 1
        /// from 2550 to 3450.
        /// </summary>
        public void Init()
        {
            fTimes = 0;
            radius0 = 1400 + 1200;
            radiusLmt0 = 1900 + 1200;
            radius1 = 1350 + 1200;
            radiusLmt1 = 2250 + 1200;
            radius2 = 1300 + 1200;
            radiusLmt2 = 2200 + 1200;
            radius3 = 1250 + 1200;
            radiusLmt3 = 2150 + 1200;
            radius4 = 1200 + 1200;
            radiusLmt4 = 2100 + 1200;
            IsStorm0 = new bool[bltNum];
            IsStorm1 = new bool[bltNum];
            IsStorm2 = new bool[bltNum];
            IsStorm3 = new bool[bltNum];
            IsStorm4 = new bool[bltNum];
            listPos0 = new Vector2[bltNum];
            listPos1 = new Vector2[bltNum];
            listPos2 = new Vector2[bltNum];
            listPos3 = new Vector2[bltNum];
            listPos4 = new Vector2[bltNum];
            listPosAmend0 = new Vector2[bltNum];
            listPosAmend1 = new Vector2[bltNum];
            listPosAmend2 = new Vector2[bltNum];
            listPosAmend3 = new Vector2[bltNum];
            listPosAmend4 = new Vector2[bltNum];
            for (int i = 0; i < bltNum; i++)
            {
                listPos0[i] = new Vector2(9999, 9999);
                listPos1[i] = new Vector2(9999, 9999);
                listPos2[i] = new Vector2(9999, 9999);
                listPos3[i] = new Vector2(9999, 9999);
                listPos4[i] = new Vector2(9999, 9999);
                // Each offset component is drawn from -6 to 6 and then scaled by Res.V2.
                listPosAmend0[i] = new Vector2(RanHlp.Flt(-6, 6), RanHlp.Flt(-6, 6)) * Res.V2;
                listPosAmend1[i] = new Vector2(RanHlp.Flt(-6, 6), RanHlp.Flt(-6, 6)) * Res.V2;
                listPosAmend2[i] = new Vector2(RanHlp.Flt(-6, 6), RanHlp.Flt(-6, 6)) * Res.V2;
                listPosAmend3[i] = new Vector2(RanHlp.Flt(-6, 6), RanHlp.Flt(-6, 6)) * Res.V2;
                listPosAmend4[i] = new Vector2(RanHlp.Flt(-6, 6), RanHlp.Flt(-6, 6)) * Res.V2;
            }
        }
        /// <summary>
        /// Steps the clock and the five radius values once per frame, then updates the spawned
        /// bullets in index order.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once HP is zero the clock stops, so no more bullets spawn while those already out
            // keep moving.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;
            // The test comes before the step, so a value can pass its limit by one step for a
            // frame before the else branch snaps it back. With a step of 15, 3099 becomes 3114 for
            // one frame, then 3100.
            if (radius0 < radiusLmt0) radius0 += radiusSpdPrm * MovTimeHlp.TElps; else radius0 = radiusLmt0;
            if (radius1 < radiusLmt1) radius1 += radiusSpdPrm * MovTimeHlp.TElps; else radius1 = radiusLmt1;
            if (radius2 < radiusLmt2) radius2 += radiusSpdPrm * MovTimeHlp.TElps; else radius2 = radiusLmt2;
            if (radius3 < radiusLmt3) radius3 += radiusSpdPrm * MovTimeHlp.TElps; else radius3 = radiusLmt3;
            if (radius4 < radiusLmt4) radius4 += radiusSpdPrm * MovTimeHlp.TElps; else radius4 = radiusLmt4;
            // Bullets spawn in index order, so the first bullet whose time has not come ends the
            // loop, skipping all later ones.
            for (int i = 0; i < bltNum; i++)
            {
                if (fTimes > i * itv)
                {
                    Draw_Sub(i, _enyPos);
                }
                else
                {
                    return;
                }
            }
        }
        /// <summary>
        /// Spawns bullet i on its first call and moves it on every later call.
        /// </summary>
        void Draw_Sub(int i, Vector2 _enyPos)
        {
            // First call for this bullet: it is placed in all five streams at the enemy position
            // plus its own offset. It is not drawn or tested until the next frame.
            if (listPos0[i].X == 9999)
            {
                listPos0[i] = _enyPos + listPosAmend0[i];
                listPos1[i] = _enyPos + listPosAmend1[i];
                listPos2[i] = _enyPos + listPosAmend2[i];
                listPos3[i] = _enyPos + listPosAmend3[i];
                listPos4[i] = _enyPos + listPosAmend4[i];
            }
            else
            {
                // Each live bullet steps along its stream's current heading, scaled by Cfg.ItvPlus
                // and Spd.B320. It is drawn rotated by the negated table angle and then tested
                // against the player.
                if (!IsStorm0[i])
                {
                    listPos0[i] += Cir.c3600.cir[Convert.ToInt32(radius0)] * Cfg.ItvPlus * Spd.B320;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos0[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c3600.ro[Convert.ToInt32(radius0)]);
                    Game1.coll._04x04_ForBraver(listPos0[i]);
                }
                if (!IsStorm1[i])
                {
                    listPos1[i] += Cir.c3600.cir[Convert.ToInt32(radius1)] * Cfg.ItvPlus * Spd.B320;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos1[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c3600.ro[Convert.ToInt32(radius1)]);
                    Game1.coll._04x04_ForBraver(listPos1[i]);
                }
                if (!IsStorm2[i])
                {
                    listPos2[i] += Cir.c3600.cir[Convert.ToInt32(radius2)] * Cfg.ItvPlus * Spd.B320;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos2[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c3600.ro[Convert.ToInt32(radius2)]);
                    Game1.coll._04x04_ForBraver(listPos2[i]);
                }
                if (!IsStorm3[i])
                {
                    listPos3[i] += Cir.c3600.cir[Convert.ToInt32(radius3)] * Cfg.ItvPlus * Spd.B320;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos3[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c3600.ro[Convert.ToInt32(radius3)]);
                    Game1.coll._04x04_ForBraver(listPos3[i]);
                }
                if (!IsStorm4[i])
                {
                    listPos4[i] += Cir.c3600.cir[Convert.ToInt32(radius4)] * Cfg.ItvPlus * Spd.B320;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos4[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c3600.ro[Convert.ToInt32(radius4)]);
                    Game1.coll._04x04_ForBraver(listPos4[i]);
                }
            }
        }
    }
    /// <summary>
    /// Same layout and flow as BltMov013_Dynamic_L, except every radius value starts high and falls
    /// toward a lower limit, so these streams turn through another range of the table.
    /// </summary>
    public class BltMov013_Dynamic_R
    {
        float fTimes;
        const float radiusSpdPrm = 900;
        const float itv = 0.07f;
        const int bltNum = 20;
        float radius0, radius1, radius2, radius3, radius4;
        int radiusLmt0, radiusLmt1, radiusLmt2, radiusLmt3, radiusLmt4;
        public Vector2[] listPos0;
        public Vector2[] listPos1;
        public Vector2[] listPos2;
        public Vector2[] listPos3;
        public Vector2[] listPos4;
        public Vector2[] listPosAmend0;
        public Vector2[] listPosAmend1;
        public Vector2[] listPosAmend2;
        public Vector2[] listPosAmend3;
        public Vector2[] listPosAmend4;
        public bool[] IsStorm0;
        public bool[] IsStorm1;
        public bool[] IsStorm2;
        public bool[] IsStorm3;
        public bool[] IsStorm4;
        public BltMov013_Dynamic_R()
        {
        }
        /// <summary>
        /// Starts run from 1000 to 1200 and limits are 500, 150, 200, 250 and 300. Stream 1 travels
        /// the farthest, 900 units of table index.
        /// </summary>
        public void Init()
        {
            fTimes = 0;
            radius0 = 1000;
            radiusLmt0 = 500;
            radius1 = 1050;
            radiusLmt1 = 150;
            radius2 = 1100;
            radiusLmt2 = 200;
            radius3 = 1150;
            radiusLmt3 = 250;
            radius4 = 1200;
            radiusLmt4 = 300;
            IsStorm0 = new bool[bltNum];
            IsStorm1 = new bool[bltNum];
            IsStorm2 = new bool[bltNum];
            IsStorm3 = new bool[bltNum];
            IsStorm4 = new bool[bltNum];
            listPos0 = new Vector2[bltNum];
            listPos1 = new Vector2[bltNum];
            listPos2 = new Vector2[bltNum];
            listPos3 = new Vector2[bltNum];
            listPos4 = new Vector2[bltNum];
            listPosAmend0 = new Vector2[bltNum];
            listPosAmend1 = new Vector2[bltNum];
            listPosAmend2 = new Vector2[bltNum];
            listPosAmend3 = new Vector2[bltNum];
            listPosAmend4 = new Vector2[bltNum];
            for (int i = 0; i < bltNum; i++)
            {
                listPos0[i] = new Vector2(9999, 9999);
                listPos1[i] = new Vector2(9999, 9999);
                listPos2[i] = new Vector2(9999, 9999);
                listPos3[i] = new Vector2(9999, 9999);
                listPos4[i] = new Vector2(9999, 9999);
                listPosAmend0[i] = new Vector2(RanHlp.Flt(-6, 6), RanHlp.Flt(-6, 6)) * Res.V2;
                listPosAmend1[i] = new Vector2(RanHlp.Flt(-6, 6), RanHlp.Flt(-6, 6)) * Res.V2;
                listPosAmend2[i] = new Vector2(RanHlp.Flt(-6, 6), RanHlp.Flt(-6, 6)) * Res.V2;
                listPosAmend3[i] = new Vector2(RanHlp.Flt(-6, 6), RanHlp.Flt(-6, 6)) * Res.V2;
                listPosAmend4[i] = new Vector2(RanHlp.Flt(-6, 6), RanHlp.Flt(-6, 6)) * Res.V2;
            }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;
            // All five rings shrink toward their limits. Each one clamps to its own limit.
            if (radius0 > radiusLmt0) radius0 -= radiusSpdPrm * MovTimeHlp.TElps; else radius0 = radiusLmt0;
            // As in the L class, a value can pass its limit by one step for a frame before being
            // set to it.
            if (radius1 > radiusLmt1) radius1 -= radiusSpdPrm * MovTimeHlp.TElps; else radius1 = radiusLmt1;
            if (radius2 > radiusLmt2) radius2 -= radiusSpdPrm * MovTimeHlp.TElps; else radius2 = radiusLmt2;
            if (radius3 > radiusLmt3) radius3 -= radiusSpdPrm * MovTimeHlp.TElps; else radius3 = radiusLmt3;
            if (radius4 > radiusLmt4) radius4 -= radiusSpdPrm * MovTimeHlp.TElps; else radius4 = radiusLmt4;
            // Same in-order release as the L class; the first unreleased bullet ends the loop.
            for (int i = 0; i < bltNum; i++)
            {
                if (fTimes > i * itv)
                {
                    Draw_Sub(i, _enyPos);
                }
                else
                {
                    return;
                }
            }
        }
        void Draw_Sub(int i, Vector2 _enyPos)
        {
            // Same sentinel test as the L class. Ctrl gives the L and R objects identical clock
            // steps, so both spawn bullet i on the same frame.
            if (listPos0[i].X == 9999)
            {
                listPos0[i] = _enyPos + listPosAmend0[i];
                listPos1[i] = _enyPos + listPosAmend1[i];
                listPos2[i] = _enyPos + listPosAmend2[i];
                listPos3[i] = _enyPos + listPosAmend3[i];
                listPos4[i] = _enyPos + listPosAmend4[i];
            }
            else
            {
                if (!IsStorm0[i])
                {
                    listPos0[i] += Cir.c3600.cir[Convert.ToInt32(radius0)] * Cfg.ItvPlus * Spd.B320;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos0[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c3600.ro[Convert.ToInt32(radius0)]);
                    Game1.coll._04x04_ForBraver(listPos0[i]);
                }
                if (!IsStorm1[i])
                {
                    listPos1[i] += Cir.c3600.cir[Convert.ToInt32(radius1)] * Cfg.ItvPlus * Spd.B320;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos1[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c3600.ro[Convert.ToInt32(radius1)]);
                    Game1.coll._04x04_ForBraver(listPos1[i]);
                }
                if (!IsStorm2[i])
                {
                    listPos2[i] += Cir.c3600.cir[Convert.ToInt32(radius2)] * Cfg.ItvPlus * Spd.B320;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos2[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c3600.ro[Convert.ToInt32(radius2)]);
                    Game1.coll._04x04_ForBraver(listPos2[i]);
                }
                if (!IsStorm3[i])
                {
                    listPos3[i] += Cir.c3600.cir[Convert.ToInt32(radius3)] * Cfg.ItvPlus * Spd.B320;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos3[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c3600.ro[Convert.ToInt32(radius3)]);
                    Game1.coll._04x04_ForBraver(listPos3[i]);
                }
                if (!IsStorm4[i])
                {
                    listPos4[i] += Cir.c3600.cir[Convert.ToInt32(radius4)] * Cfg.ItvPlus * Spd.B320;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos4[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c3600.ro[Convert.ToInt32(radius4)]);
                    Game1.coll._04x04_ForBraver(listPos4[i]);
                }
            }
        }
    }
    /// <summary>
    /// Runs the L and R streams plus a three-way spread as one pattern, and signals its end through
    /// IsOver.
    /// </summary>
    public class Ctrl : BltBase, IBlt
    {
        BltMov013_Dynamic_L bltL = new BltMov013_Dynamic_L();
        BltMov013_Dynamic_R bltR = new BltMov013_Dynamic_R();
        /// <summary>
        /// Three-way spread set up by Init(6, 0.57f); its bullets are cleared along with the
        /// streams.
        /// </summary>
        BltMov010_3Way blt = new BltMov010_3Way();
        public Ctrl()
        {
        }
        /// <summary>
        /// Resets the shared BltBase state and all three emitters; Draw and the storm check depend
        /// on the arrays allocated here.
        /// </summary>
        public void Init()
        {
            BaseInit();
            bltL.Init();
            bltR.Init();
            blt.Init(6, 0.57f);
        }
        /// <summary>
        /// Per-frame entry. While the enemy lives, the pattern ends once its last L bullet is
        /// judged off screen. After HP hits zero, nearby bullets are turned into storm positions
        /// once, then the storm plays while both timers count up.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            if (_isHp0)
            {
                // Only on the first zero-HP frame: bullets within Storm_Small of the enemy go into
                // storm.StormPos, which is shared with breakFA. IsLoadPos is then set so the
                // gathering is not repeated.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    // From the next frame on, storm and breakFA are drawn until the storm timer
                    // reaches its limit.
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                // Both timers advance by elapsed time and stop growing at their limits.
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
            // Independent of HP: when a bomb starts, bullets near the player's position are
            // flagged and added to storm.BombPos.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            // After HP hits zero the emitters keep drawing, with their release clocks frozen,
            // until the bullet timer runs out.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                bltL.Draw(_enyPos, _isHp0);
                bltR.Draw(_enyPos, _isHp0);
                blt.Draw(_enyPos, _isHp0);
            }
            // Either timer reaching its limit ends the pattern, and from then on Draw returns at
            // once.
            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        /// <summary>
        /// Flags each spawned, unflagged bullet for which IsOutScr.IsInStorm accepts the per-axis
        /// distances to _pos against _dist, and adds its position to _listP. Ring bullets also add
        /// one gem each. Flagged bullets are skipped, so no position is added twice.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (bltL == null) return;
            if (bltL.listPos0 == null) return;
            if (blt.listBltMov == null) return;
            int i;
            for (i = 0; i < bltL.listPos0.Length; i++)
            {
                // An unspawned index is skipped for both L and R, since the two spawn in step.
                if (bltL.listPos0[i].X == 9999) continue;
                Draw_Hp0_StormColl_Sub(bltL, i, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(bltR, i, _pos, _dist, _listP);
            }
            // Three-way bullets caught here are flagged and listed, but this loop adds no gem for
            // them.
            for (i = 0; i < blt.listBltMov.Length; i++)
                if (blt.listBltMov[i] != null)
                    if (blt.listBltMov[i].RealPos != null)
                        for (int j = 0; j < blt.listBltMov[i].RealPos.Count; j++)
                        {
                            // Unspawned three-way bullets also hold the 9999 sentinel and are
                            // skipped.
                            if (blt.listBltMov[i].RealPos[j].X == 9999) continue;
                            distX = MathHelper.Distance(blt.listBltMov[i].RealPos[j].X, _pos.X);
                            distY = MathHelper.Distance(blt.listBltMov[i].RealPos[j].Y, _pos.Y);
                            if (!blt.listBltMov[i].IsStorm[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.listBltMov[i].RealPos[j]);
                                blt.listBltMov[i].IsStorm[j] = true;
                            }
                        }
        }
        /// <summary>
        /// Tests all five streams of bullet i in an L object, one gem per newly caught bullet.
        /// </summary>
        void Draw_Hp0_StormColl_Sub(BltMov013_Dynamic_L _blt, int i, Vector2 _enyPos, float _dist, List<Vector2> _listP)
        {
            distX = MathHelper.Distance(_blt.listPos0[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.listPos0[i].Y, _enyPos.Y);
            if (!_blt.IsStorm0[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.listPos0[i]);
                _blt.IsStorm0[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(_blt.listPos1[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.listPos1[i].Y, _enyPos.Y);
            if (!_blt.IsStorm1[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.listPos1[i]);
                _blt.IsStorm1[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(_blt.listPos2[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.listPos2[i].Y, _enyPos.Y);
            if (!_blt.IsStorm2[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.listPos2[i]);
                _blt.IsStorm2[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(_blt.listPos3[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.listPos3[i].Y, _enyPos.Y);
            if (!_blt.IsStorm3[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.listPos3[i]);
                _blt.IsStorm3[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(_blt.listPos4[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.listPos4[i].Y, _enyPos.Y);
            if (!_blt.IsStorm4[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.listPos4[i]);
                _blt.IsStorm4[i] = true;
                Game1.score.AddGem(1);
            }
        }
        /// <summary>
        /// Same test for an R object. It needs its own overload because the two stream classes
        /// share no base type.
        /// </summary>
        void Draw_Hp0_StormColl_Sub(BltMov013_Dynamic_R _blt, int i, Vector2 _enyPos, float _dist, List<Vector2> _listP)
        {
            distX = MathHelper.Distance(_blt.listPos0[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.listPos0[i].Y, _enyPos.Y);
            if (!_blt.IsStorm0[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.listPos0[i]);
                _blt.IsStorm0[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(_blt.listPos1[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.listPos1[i].Y, _enyPos.Y);
            if (!_blt.IsStorm1[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.listPos1[i]);
                _blt.IsStorm1[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(_blt.listPos2[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.listPos2[i].Y, _enyPos.Y);
            if (!_blt.IsStorm2[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.listPos2[i]);
                _blt.IsStorm2[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(_blt.listPos3[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.listPos3[i].Y, _enyPos.Y);
            if (!_blt.IsStorm3[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.listPos3[i]);
                _blt.IsStorm3[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(_blt.listPos4[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.listPos4[i].Y, _enyPos.Y);
            if (!_blt.IsStorm4[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.listPos4[i]);
                _blt.IsStorm4[i] = true;
                Game1.score.AddGem(1);
            }
        }
        /// <summary>
        /// Judges the pattern over from bullet 19 of L stream 0, one of the last bullets to spawn.
        /// Until that bullet spawns it still holds (9999, 9999), so the result before then rests on
        /// ChkLastOutScreen.Chk500.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = bltL.listPos0[bltL.listPos0.Length - 1];
            IsOver = ChkLastOutScreen.Chk500(V2Temp);
        }
    }
    /// <summary>
    /// Runs a lone three-way spread with the same zero-HP storm, bomb clearing and end timers as
    /// Ctrl.
    /// </summary>
    public class Ctrl3Way : BltBase, IBlt
    {
        BltMov010_3Way blt;
        public Ctrl3Way()
        {
        }
        /// <summary>
        /// Resets BltBase state only; the emitter itself is built on the first Draw_Sub call.
        /// </summary>
        public void Init(float _spd)
        {
            BaseInit();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            if (_isHp0)
            {
                // Same one-time gathering into storm.StormPos, shared with breakFA, as in
                // Ctrl.Draw.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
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
            // Bomb clearing around the player runs whether or not the enemy has HP left.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            // The spread keeps updating until the bullet timer runs out.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) Draw_Sub(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        /// <summary>
        /// The first call only creates and initializes the emitter, and drawing starts on the next
        /// call. The spread therefore appears one frame after the pattern starts.
        /// </summary>
        void Draw_Sub(Vector2 _enyPos, bool _isHp0)
        {
            if (blt == null)
            {
                blt = new BltMov010_3Way();
                blt.Init();
            }
            else
            {
                blt.Draw(_enyPos, _isHp0);
            }
        }
        /// <summary>
        /// Returns at once while the emitter has not been created. Unlike Ctrl's version, each
        /// three-way bullet caught here adds one gem.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.listBltMov == null) return;
            for (int i = 0; i < blt.listBltMov.Length; i++)
                if (blt.listBltMov[i] != null)
                    if (blt.listBltMov[i].RealPos != null)
                        for (int j = 0; j < blt.listBltMov[i].RealPos.Count; j++)
                        {
                            if (blt.listBltMov[i].RealPos[j].X == 9999) continue;
                            distX = MathHelper.Distance(blt.listBltMov[i].RealPos[j].X, _pos.X);
                            distY = MathHelper.Distance(blt.listBltMov[i].RealPos[j].Y, _pos.Y);
                            if (!blt.listBltMov[i].IsStorm[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.listBltMov[i].RealPos[j]);
                                blt.listBltMov[i].IsStorm[j] = true;
                                Game1.score.AddGem(1);
                            }
                        }
        }
        /// <summary>
        /// Ends the pattern by Chk50 on the first position of the last three-way mover. Nothing is
        /// decided until the emitter and that mover exist.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.listBltMov[blt.listBltMov.Length - 1] == null) return;
            if (blt.listBltMov[blt.listBltMov.Length - 1].RealPos != null)
            {
                V2Temp = blt.listBltMov[blt.listBltMov.Length - 1].RealPos[0];
                IsOver = ChkLastOutScreen.Chk50(V2Temp);
            }
        }
    }
}
