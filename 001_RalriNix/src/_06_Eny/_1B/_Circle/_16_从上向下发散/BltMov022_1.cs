/*
 * Fires fifteen waves of nine bullets from the enemy, each wave a fan whose bullets fly straight
 * outward and spin as they go. Draw advances a clock on every call and releases wave i once it
 * exceeds i × itv. A released wave is placed on its first call, then moved, spun, drawn and
 * collision-tested on every later call. Each of the nine directions has its own parallel arrays
 * indexed by wave: position, freeze flag, spawn offset, spin angle and spin rate. Init must run
 * before Draw to set speed, spacing and the 9999 sentinels.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._16_从上向下发散
{
    /// <summary>
    /// 弧线
    /// </summary>
    public class BltMov022_1
    {

        #region 参数


        /// <summary>
        /// Time since Init, in steps of ItvPlus / Res.W, compared against i × itv to release waves.
        /// </summary>
        private float fTimes;

        /// <summary>
        /// Fifteen waves, and every per-direction array is sized by this count.
        /// </summary>
        private const int grpNum = 15;

        private const float spdPrm = 0.03f;


        public int GrpNum { get { return grpNum; } }

        /// <summary>
        /// Spacing between waves on the fTimes clock, overwritten by Init.
        /// </summary>
        private float itv = 0.05f;

        /// <summary>
        /// Travel speed, multiplied by ItvPlus on each call and overwritten by Init.
        /// </summary>
        private float spd0 = 300;

        /// <summary>
        /// Range for each bullet's random spin rate, which is multiplied into the per-call rotation
        /// step.
        /// </summary>
        private const float bltRoPrm_Min = 35;
        private const float bltRoPrm_Max = 45;
        #endregion


        #region lits


        /// <summary>
        /// Nine position arrays, one per direction and all indexed by wave. M uses table index 0,
        /// L1–L4 use indices 350, 340, 330 and 320, and R1–R4 use 10, 20, 30 and 40.
        /// </summary>
        public Vector2[]

            listPos_M = new Vector2[grpNum],

            listPos_L1 = new Vector2[grpNum],
            listPos_L2 = new Vector2[grpNum],
            listPos_L3 = new Vector2[grpNum],
            listPos_L4 = new Vector2[grpNum],

            listPos_R1 = new Vector2[grpNum],
            listPos_R2 = new Vector2[grpNum],
            listPos_R3 = new Vector2[grpNum],
            listPos_R4 = new Vector2[grpNum];


        /// <summary>
        /// A true entry freezes that bullet, so it is no longer moved, drawn or collision-tested.
        /// </summary>
        public bool[]

            IsStorm_M = new bool[grpNum],

            IsStorm_L1 = new bool[grpNum],
            IsStorm_L2 = new bool[grpNum],
            IsStorm_L3 = new bool[grpNum],
            IsStorm_L4 = new bool[grpNum],

            IsStorm_R1 = new bool[grpNum],
            IsStorm_R2 = new bool[grpNum],
            IsStorm_R3 = new bool[grpNum],
            IsStorm_R4 = new bool[grpNum];


        /// <summary>
        /// Random spawn offsets of up to ±5 on each axis, scaled by Res.V2 and rerolled by Init.
        /// </summary>
        private Vector2[]

            ranPosAmend_M = new Vector2[grpNum],

            ranPosAmend_L1 = new Vector2[grpNum],
            ranPosAmend_L2 = new Vector2[grpNum],
            ranPosAmend_L3 = new Vector2[grpNum],
            ranPosAmend_L4 = new Vector2[grpNum],

            ranPosAmend_R1 = new Vector2[grpNum],
            ranPosAmend_R2 = new Vector2[grpNum],
            ranPosAmend_R3 = new Vector2[grpNum],
            ranPosAmend_R4 = new Vector2[grpNum];


        /// <summary>
        /// The current spin angle per bullet, which Init resets to 0, and the spin rate per bullet,
        /// which Init rolls in 35–45.
        /// </summary>
        private float[]

            bltRo_M = new float[grpNum],

            bltRo_L1 = new float[grpNum],
            bltRo_L2 = new float[grpNum],
            bltRo_L3 = new float[grpNum],
            bltRo_L4 = new float[grpNum],

            bltRo_R1 = new float[grpNum],
            bltRo_R2 = new float[grpNum],
            bltRo_R3 = new float[grpNum],
            bltRo_R4 = new float[grpNum],

            bltRoPrm_M = new float[grpNum],

            bltRoPrm_L1 = new float[grpNum],
            bltRoPrm_L2 = new float[grpNum],
            bltRoPrm_L3 = new float[grpNum],
            bltRoPrm_L4 = new float[grpNum],

            bltRoPrm_R1 = new float[grpNum],
            bltRoPrm_R2 = new float[grpNum],
            bltRoPrm_R3 = new float[grpNum],
            bltRoPrm_R4 = new float[grpNum];


        #endregion

        #region 构造

        public BltMov022_1()
        {



        }
        #endregion


        #region Init

        /// <summary>
        /// _spd becomes the travel speed and _fItv the wave spacing. For example, _fItv 0.05
        /// releases the last wave (i = 14) once fTimes exceeds 0.7.
        /// </summary>
        public void Init(float _spd, float _fItv)
        {
            // The clock restarts at 0, and since Draw adds its step before comparing, wave 0 is
            // released on the first call whenever that step is positive.
            fTimes = 0;
            spd0 = _spd;
            itv = _fItv;





            // Fresh all-false arrays ensure no bullet from a previous run stays frozen.
            IsStorm_M = new bool[grpNum];
            IsStorm_L1 = new bool[grpNum];
            IsStorm_L2 = new bool[grpNum];
            IsStorm_L3 = new bool[grpNum];
            IsStorm_L4 = new bool[grpNum];
            IsStorm_R1 = new bool[grpNum];
            IsStorm_R2 = new bool[grpNum];
            IsStorm_R3 = new bool[grpNum];
            IsStorm_R4 = new bool[grpNum];

            for (int i = 0; i < grpNum; i++)
            {
                // Offsets are rerolled per wave and per direction on each Init, so every run
                // scatters the spawn points differently.
                ranPosAmend_M[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_L1[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_L2[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_L3[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_L4[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_R1[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_R2[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_R3[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_R4[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;

                bltRo_M[i] = 0;
                bltRo_L1[i] = 0;
                bltRo_L2[i] = 0;
                bltRo_L3[i] = 0;
                bltRo_L4[i] = 0;
                bltRo_R1[i] = 0;
                bltRo_R2[i] = 0;
                bltRo_R3[i] = 0;
                bltRo_R4[i] = 0;

                // Spin rates stay fixed for the whole run once they are rolled here.
                bltRoPrm_M[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_L1[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_L2[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_L3[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_L4[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_R1[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_R2[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_R3[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_R4[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);



                // An X of 9999 marks a wave not yet placed. MovBlt checks only listPos_M, so all
                // nine arrays must be reset together.
                listPos_M[i] = new Vector2(9999, 9999);
                listPos_L1[i] = new Vector2(9999, 9999);
                listPos_L2[i] = new Vector2(9999, 9999);
                listPos_L3[i] = new Vector2(9999, 9999);
                listPos_L4[i] = new Vector2(9999, 9999);
                listPos_R1[i] = new Vector2(9999, 9999);
                listPos_R2[i] = new Vector2(9999, 9999);
                listPos_R3[i] = new Vector2(9999, 9999);
                listPos_R4[i] = new Vector2(9999, 9999);
            }

        }

        #endregion


        #region Draw       
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // This advances on every call regardless of _isHp0, so waves keep releasing after the
            // enemy's HP flag turns true.
            fTimes += Cfg.ItvPlus / Res.W;


            for (int i = 0; i < grpNum; i++)
            {

                // Waves are released in order, and the first wave not yet due ends the loop
                // because later thresholds are larger.
                if (fTimes > i * itv)
                {
                    MovBlt(i, _enyPos);
                }
                else
                {
                    return;
                }
            }
        }




        /// <summary>
        /// Handles one wave: it places all nine bullets on the wave's first call, then moves each
        /// unfrozen one on later calls.
        /// </summary>
        private void MovBlt(int i, Vector2 _enyPos)
        {



            // Only M is tested because all nine positions are written together in this branch.
            if (listPos_M[i].X == 9999)
            {
                // Spawn position = enemy position + table entry × 20 + random offset. (360 / 36) ×
                // k is 10k, so M uses index 0.
                listPos_M[i].X = _enyPos.X + Cir.c0360.x[(360 / 36) * 0] * 20 + ranPosAmend_M[i].X;
                listPos_M[i].Y = _enyPos.Y + Cir.c0360.y[(360 / 36) * 0] * 20 + ranPosAmend_M[i].Y;

                // L1 takes index 350, and each further L step goes 10 lower.
                listPos_L1[i].X = _enyPos.X + Cir.c0360.x[(360 / 36) * 35] * 20 + ranPosAmend_L1[i].X;
                listPos_L1[i].Y = _enyPos.Y + Cir.c0360.y[(360 / 36) * 35] * 20 + ranPosAmend_L1[i].Y;

                listPos_L2[i].X = _enyPos.X + Cir.c0360.x[(360 / 36) * 34] * 20 + ranPosAmend_L2[i].X;
                listPos_L2[i].Y = _enyPos.Y + Cir.c0360.y[(360 / 36) * 34] * 20 + ranPosAmend_L2[i].Y;

                listPos_L3[i].X = _enyPos.X + Cir.c0360.x[(360 / 36) * 33] * 20 + ranPosAmend_L3[i].X;
                listPos_L3[i].Y = _enyPos.Y + Cir.c0360.y[(360 / 36) * 33] * 20 + ranPosAmend_L3[i].Y;

                listPos_L4[i].X = _enyPos.X + Cir.c0360.x[(360 / 36) * 32] * 20 + ranPosAmend_L4[i].X;
                listPos_L4[i].Y = _enyPos.Y + Cir.c0360.y[(360 / 36) * 32] * 20 + ranPosAmend_L4[i].Y;


                // R1 takes index 10, and each further R step goes 10 higher. No bullet is drawn on
                // this placement call.
                listPos_R1[i].X = _enyPos.X + Cir.c0360.x[(360 / 36) * 1] * 20 + ranPosAmend_R1[i].X;
                listPos_R1[i].Y = _enyPos.Y + Cir.c0360.y[(360 / 36) * 1] * 20 + ranPosAmend_R1[i].Y;

                listPos_R2[i].X = _enyPos.X + Cir.c0360.x[(360 / 36) * 2] * 20 + ranPosAmend_R2[i].X;
                listPos_R2[i].Y = _enyPos.Y + Cir.c0360.y[(360 / 36) * 2] * 20 + ranPosAmend_R2[i].Y;

                listPos_R3[i].X = _enyPos.X + Cir.c0360.x[(360 / 36) * 3] * 20 + ranPosAmend_R3[i].X;
                listPos_R3[i].Y = _enyPos.Y + Cir.c0360.y[(360 / 36) * 3] * 20 + ranPosAmend_R3[i].Y;

                listPos_R4[i].X = _enyPos.X + Cir.c0360.x[(360 / 36) * 4] * 20 + ranPosAmend_R4[i].X;
                listPos_R4[i].Y = _enyPos.Y + Cir.c0360.y[(360 / 36) * 4] * 20 + ranPosAmend_R4[i].Y;



            }
            else
            {


                // Each bullet moves along the same table entry it spawned on, by ItvPlus × spd0
                // per call, so its path is a straight line outward.
                if (!IsStorm_M[i])
                {
                    listPos_M[i] += Cir.c0360.cir[(360 / 36) * 0] * Cfg.ItvPlus * spd0;
                    // The spin step is the game's rotation-speed factor, which depends on the bomb
                    // state, times this bullet's 35–45 rate.
                    bltRo_M[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_M[i];
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_M[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_M[i]);
                    // Collision is tested on the position just updated this call.
                    Game1.coll._04x04_ForBraver(listPos_M[i]);
                }


                // The remaining eight blocks repeat the M block with their own arrays and table
                // index, so keep them in step when editing.
                if (!IsStorm_L1[i])
                {
                    listPos_L1[i] += Cir.c0360.cir[(360 / 36) * 35] * Cfg.ItvPlus * spd0;
                    bltRo_L1[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_L1[i];
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_L1[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_L1[i]);
                    Game1.coll._04x04_ForBraver(listPos_L1[i]);
                }

                if (!IsStorm_L2[i])
                {
                    listPos_L2[i] += Cir.c0360.cir[(360 / 36) * 34] * Cfg.ItvPlus * spd0;
                    bltRo_L2[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_L2[i];
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_L2[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_L2[i]);
                    Game1.coll._04x04_ForBraver(listPos_L2[i]);
                }

                if (!IsStorm_L3[i])
                {
                    listPos_L3[i] += Cir.c0360.cir[(360 / 36) * 33] * Cfg.ItvPlus * spd0;
                    bltRo_L3[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_L3[i];
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_L3[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_L3[i]);
                    Game1.coll._04x04_ForBraver(listPos_L3[i]);
                }

                if (!IsStorm_L4[i])
                {
                    listPos_L4[i] += Cir.c0360.cir[(360 / 36) * 32] * Cfg.ItvPlus * spd0;
                    bltRo_L4[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_L4[i];
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_L4[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_L4[i]);
                    Game1.coll._04x04_ForBraver(listPos_L4[i]);
                }




                // The R blocks mirror the L blocks, moving along indices 10 to 40.
                if (!IsStorm_R1[i])
                {
                    listPos_R1[i] += Cir.c0360.cir[(360 / 36) * 1] * Cfg.ItvPlus * spd0;
                    bltRo_R1[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_R1[i];
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_R1[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_R1[i]);
                    Game1.coll._04x04_ForBraver(listPos_R1[i]);
                }

                if (!IsStorm_R2[i])
                {
                    listPos_R2[i] += Cir.c0360.cir[(360 / 36) * 2] * Cfg.ItvPlus * spd0;
                    bltRo_R2[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_R2[i];
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_R2[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_R2[i]);
                    Game1.coll._04x04_ForBraver(listPos_R2[i]);
                }

                if (!IsStorm_R3[i])
                {
                    listPos_R3[i] += Cir.c0360.cir[(360 / 36) * 3] * Cfg.ItvPlus * spd0;
                    bltRo_R3[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_R3[i];
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_R3[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_R3[i]);
                    Game1.coll._04x04_ForBraver(listPos_R3[i]);
                }

                if (!IsStorm_R4[i])
                {
                    listPos_R4[i] += Cir.c0360.cir[(360 / 36) * 4] * Cfg.ItvPlus * spd0;
                    bltRo_R4[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_R4[i];
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_R4[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_R4[i]);
                    Game1.coll._04x04_ForBraver(listPos_R4[i]);
                }



            }
        }


        #endregion

    }
}
