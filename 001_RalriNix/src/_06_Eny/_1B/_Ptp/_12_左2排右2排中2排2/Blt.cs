/*
 * Launches six streams of elliptical bullets from a point; each stream holds GrpNum slots that
 * start one after another. Draw advances a shared clock and calls MovBlt for each slot whose start
 * time has passed. MovBlt's first call for a slot places all six bullets around the point, and
 * later calls move, draw and collision-check each one. The position, offset, rotation and IsStorm
 * arrays run in parallel, indexed by slot, with L1, L2, R1, R2, M1 and M2 naming the streams. Init
 * must run before Draw to pick the random values and set positions to the 9999 sentinel.
 */
using AldeRen;
using PathSys;
using Microsoft.Xna.Framework;
using ContentSys;

namespace RalriNix._06_Eny._1B._Ptp._12_左2排右2排中2排2
{
    public class Blt
    {
        /// <summary>
        /// Shared clock for all slots. It grows by Cfg.ItvPlus / Res.W per Draw call while _isHp0
        /// is false.
        /// </summary>
        float fTimes = 0;

        const float spdPrm = 0.03f;

        /// <summary>
        /// Range for each bullet's random rotation factor, drawn by RanHlp.Flt in Init.
        /// </summary>
        const float bltRoPrm_Min = 35f;
        const float bltRoPrm_Max = 45f;

        //=================================================

        static public int GrpNum = 2;

        /// <summary>
        /// These arrays get their size from GrpNum when the object is built, but Init reallocates
        /// only the IsStorm arrays. GrpNum must therefore keep its value from construction onward,
        /// or slot indices can run out of range.
        /// </summary>
        public Vector2[] listPos_L1 = new Vector2[GrpNum];
        public Vector2[] listPos_L2 = new Vector2[GrpNum];
        public Vector2[] listPos_R1 = new Vector2[GrpNum];
        public Vector2[] listPos_R2 = new Vector2[GrpNum];
        public Vector2[] listPos_M1 = new Vector2[GrpNum];
        public Vector2[] listPos_M2 = new Vector2[GrpNum];

        /// <summary>
        /// Outside code sets these to stop a bullet. A flagged bullet is no longer moved, drawn or
        /// checked for collision, and Init clears all flags.
        /// </summary>
        public bool[] IsStorm_L1 = new bool[GrpNum];
        public bool[] IsStorm_L2 = new bool[GrpNum];
        public bool[] IsStorm_R1 = new bool[GrpNum];
        public bool[] IsStorm_R2 = new bool[GrpNum];
        public bool[] IsStorm_M1 = new bool[GrpNum];
        public bool[] IsStorm_M2 = new bool[GrpNum];

        /// <summary>
        /// Random spawn offset per bullet: each axis is RanHlp.Flt(-5, 5) times Res.V2, picked in
        /// Init.
        /// </summary>
        Vector2[] ranPosAmend_L1 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_L2 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_R1 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_R2 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_M1 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_M2 = new Vector2[GrpNum];

        /// <summary>
        /// Rotation total per bullet. Each active frame it grows by
        /// MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt times the bullet's bltRoPrm factor, and Init resets
        /// it to zero.
        /// </summary>
        float[] bltRo_L1 = new float[GrpNum];
        float[] bltRo_L2 = new float[GrpNum];
        float[] bltRo_R1 = new float[GrpNum];
        float[] bltRo_R2 = new float[GrpNum];
        float[] bltRo_M1 = new float[GrpNum];
        float[] bltRo_M2 = new float[GrpNum];

        float[] bltRoPrm_L1 = new float[GrpNum];
        float[] bltRoPrm_L2 = new float[GrpNum];
        float[] bltRoPrm_R1 = new float[GrpNum];
        float[] bltRoPrm_R2 = new float[GrpNum];
        float[] bltRoPrm_M1 = new float[GrpNum];
        float[] bltRoPrm_M2 = new float[GrpNum];

        /// <summary>
        /// Default slot spacing and bullet speed; Init replaces both.
        /// </summary>
        float itv = 0.05f;
        float spd0 = 300;

        #region Init ------------------------
        public void Init(float _spd, float _fItv)
        {
            fTimes = 0;

            spd0 = _spd;
            itv = _fItv;

            IsStorm_L1 = new bool[GrpNum];
            IsStorm_L2 = new bool[GrpNum];
            IsStorm_R1 = new bool[GrpNum];
            IsStorm_R2 = new bool[GrpNum];
            IsStorm_M1 = new bool[GrpNum];
            IsStorm_M2 = new bool[GrpNum];

            // Each slot gets fresh offsets and factors, plus the 9999 sentinel that tells MovBlt
            // the slot is not yet placed.
            for (int i = 0; i < GrpNum; i++)
            {
                ranPosAmend_L1[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_L2[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;

                ranPosAmend_R1[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_R2[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;

                ranPosAmend_M1[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_M2[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;

                bltRo_L1[i] = 0;
                bltRo_L2[i] = 0;
                bltRo_R1[i] = 0;
                bltRo_R2[i] = 0;
                bltRo_M1[i] = 0;
                bltRo_M2[i] = 0;

                bltRoPrm_L1[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_L2[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_R1[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_R2[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_M1[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_M2[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);

                listPos_L1[i] = new Vector2(9999, 9999);
                listPos_L2[i] = new Vector2(9999, 9999);
                listPos_R1[i] = new Vector2(9999, 9999);
                listPos_R2[i] = new Vector2(9999, 9999);
                listPos_M1[i] = new Vector2(9999, 9999);
                listPos_M2[i] = new Vector2(9999, 9999);
            }
        }
        #endregion

        #region Draw ------------------------

        /// <summary>
        /// With itv 0.05, slot 0 starts on the first call with fTimes above zero, and slot 1 once
        /// fTimes passes 0.05. Slots start in order, so the loop returns at the first slot not yet
        /// due. Once _isHp0 holds, the clock stops: a slot not started by then never starts, while
        /// started ones keep moving.
        /// </summary>
        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            for (int c = 0; c < GrpNum; c++)
            {
                if (fTimes > c * itv)
                    MovBlt(c, _p);
                else
                    return;
            }
        }

        void MovBlt(int i, Vector2 _p)
        {
            // Only L1's X is checked because all six positions of a slot are set together. The
            // placing call moves and draws nothing, so the bullets first appear on the next call.
            if (listPos_L1[i].X == 9999)
            {
                // Each bullet starts at _p, plus 20 times the Cir.c0360 entry at its index (40,
                // 35, 320, 325, 3, 357), plus its random offset.
                listPos_L1[i].X = _p.X + Cir.c0360.x[40] * 20 + ranPosAmend_L1[i].X;
                listPos_L1[i].Y = _p.Y + Cir.c0360.y[40] * 20 + ranPosAmend_L1[i].Y;

                listPos_L2[i].X = _p.X + Cir.c0360.x[35] * 20 + ranPosAmend_L2[i].X;
                listPos_L2[i].Y = _p.Y + Cir.c0360.y[35] * 20 + ranPosAmend_L2[i].Y;

                listPos_R1[i].X = _p.X + Cir.c0360.x[320] * 20 + ranPosAmend_R1[i].X;
                listPos_R1[i].Y = _p.Y + Cir.c0360.y[320] * 20 + ranPosAmend_R1[i].Y;

                listPos_R2[i].X = _p.X + Cir.c0360.x[320 + 5] * 20 + ranPosAmend_R2[i].X;
                listPos_R2[i].Y = _p.Y + Cir.c0360.y[320 + 5] * 20 + ranPosAmend_R2[i].Y;

                listPos_M1[i].X = _p.X + Cir.c0360.x[3] * 20 + ranPosAmend_M1[i].X;
                listPos_M1[i].Y = _p.Y + Cir.c0360.y[3] * 20 + ranPosAmend_M1[i].Y;

                listPos_M2[i].X = _p.X + Cir.c0360.x[360 - 3] * 20 + ranPosAmend_M2[i].X;
                listPos_M2[i].Y = _p.Y + Cir.c0360.y[360 - 3] * 20 + ranPosAmend_M2[i].Y;
            }
            else
            {
                if (!IsStorm_L1[i])
                {
                    // Each bullet moves along the cir entry 180 indices from its spawn index (40
                    // to 220, 35 to 215, 320 to 140, 325 to 145, 3 to 183, 357 to 177), scaled by
                    // Cfg.ItvPlus and spd0. The sprite angle is the negated ro entry at the spawn
                    // index, so it stays fixed in flight.
                    listPos_L1[i] += Cir.c0360.cir[220] * Cfg.ItvPlus * spd0;

                    Game1.Ctt.c.drawpicModel(
                    Game1.sbBltA, listPos_L1[i],
                    Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c0360.ro[40]);

                    bltRo_L1[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_L1[i];

                    // The collision test runs at the new position on every call in which the
                    // bullet is active.
                    Game1.coll._04x04_ForBraver(listPos_L1[i]);
                }

                if (!IsStorm_L2[i])
                {
                    listPos_L2[i] += Cir.c0360.cir[220-5] * Cfg.ItvPlus * spd0;

                    Game1.Ctt.c.drawpicModel(
                    Game1.sbBltA, listPos_L2[i],
                    Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c0360.ro[35]);

                    bltRo_L2[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_L2[i];

                    Game1.coll._04x04_ForBraver(listPos_L2[i]);
                }

                //_____________________________________________

                if (!IsStorm_R1[i])
                {
                    listPos_R1[i] += Cir.c0360.cir[360-220] * Cfg.ItvPlus * spd0;

                    Game1.Ctt.c.drawpicModel(
                    Game1.sbBltA, listPos_R1[i],
                    Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c0360.ro[320]);

                    bltRo_R1[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_R1[i];

                    Game1.coll._04x04_ForBraver(listPos_R1[i]);
                }

                if (!IsStorm_R2[i])
                {
                    listPos_R2[i] += Cir.c0360.cir[360 - 220 + 5] * Cfg.ItvPlus * spd0;

                    Game1.Ctt.c.drawpicModel(
                    Game1.sbBltA, listPos_R2[i],
                    Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c0360.ro[320 + 5]);

                    bltRo_R2[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_R2[i];

                    Game1.coll._04x04_ForBraver(listPos_R2[i]);
                }

                //_____________________________________________

                if (!IsStorm_M1[i])
                {
                    listPos_M1[i] += Cir.c0360.cir[180 + 3] * Cfg.ItvPlus * spd0;

                    Game1.Ctt.c.drawpicModel(
                    Game1.sbBltA, listPos_M1[i],
                    Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c0360.ro[3]);

                    bltRo_M1[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_M1[i];

                    Game1.coll._04x04_ForBraver(listPos_M1[i]);
                }

                if (!IsStorm_M2[i])
                {
                    listPos_M2[i] += Cir.c0360.cir[180-3] * Cfg.ItvPlus * spd0;

                    Game1.Ctt.c.drawpicModel(
                    Game1.sbBltA, listPos_M2[i],
                    Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c0360.ro[360 - 3]);

                    bltRo_M2[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_M2[i];

                    Game1.coll._04x04_ForBraver(listPos_M2[i]);
                }
            }
        }
        #endregion
    }
}
