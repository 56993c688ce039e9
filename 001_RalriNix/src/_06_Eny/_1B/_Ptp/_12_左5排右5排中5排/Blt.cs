/*
 * Drives one enemy bullet pattern made of fifteen streams, five each labelled L, R and M, with 20
 * bullets per stream released in timed groups. Init must run before Draw. It stores the speed and
 * release interval, clears the storm flags, rolls a random spawn offset and spin factor for every
 * bullet, and parks every position at the 9999 sentinel. Each frame, Draw advances an elapsed-time
 * counter and calls MovBlt for every group whose release time has passed. On its first call for a
 * group, MovBlt places that group's fifteen bullets around the enemy. On later calls it moves,
 * draws, spins and collision-tests each bullet not flagged as storm.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;

namespace RalriNix._06_Eny._1B._Ptp._12_左5排右5排中5排
{
    public class Blt
    {
        // 开始偏移时间
        float fTimes;

        /// <summary>
        /// Groups per stream. Every per-bullet array below is allocated with this length when the
        /// object is created, and the loops in Init, Draw and MovBlt index 0 to GrpNum-1 into them.
        /// </summary>
        public static int GrpNum = 20;

        const float spdPrm = 0.03f;    // 子弹速度——倍率

        /// <summary>
        /// Bounds for the random spin factor Init rolls into the bltRoPrm arrays. Each bullet's
        /// spin per frame is the shared rate times a value between 35 and 45.
        /// </summary>
        const float bltRoPrm_Min = 35f;
        const float bltRoPrm_Max = 45f;

        /// <summary>
        /// Gap between group releases in fTimes units: group i is released once fTimes exceeds
        /// i*itv. Init overwrites this default.
        /// </summary>
        float itv = 0.05f;           // 射击频率（数值越大，频率越小）
        /// <summary>
        /// Multiplies each bullet's per-frame step in MovBlt. Init overwrites this default.
        /// </summary>
        float spd0 = 300f;            // 子弹速度值

        #region 各方向5组

        /// <summary>
        /// Current bullet positions, indexed by group. The value (9999, 9999) marks a group that
        /// has not spawned yet. MovBlt tests only listPos_L1[i].X against that value to decide
        /// whether to spawn group i in all fifteen streams.
        /// </summary>
        public Vector2[] listPos_L1 = new Vector2[GrpNum];
        public Vector2[] listPos_L2 = new Vector2[GrpNum];
        public Vector2[] listPos_L3 = new Vector2[GrpNum];
        public Vector2[] listPos_L4 = new Vector2[GrpNum];
        public Vector2[] listPos_L5 = new Vector2[GrpNum];

        public Vector2[] listPos_R1 = new Vector2[GrpNum];
        public Vector2[] listPos_R2 = new Vector2[GrpNum];
        public Vector2[] listPos_R3 = new Vector2[GrpNum];
        public Vector2[] listPos_R4 = new Vector2[GrpNum];
        public Vector2[] listPos_R5 = new Vector2[GrpNum];

        public Vector2[] listPos_M1 = new Vector2[GrpNum];
        public Vector2[] listPos_M2 = new Vector2[GrpNum];
        public Vector2[] listPos_M3 = new Vector2[GrpNum];
        public Vector2[] listPos_M4 = new Vector2[GrpNum];
        public Vector2[] listPos_M5 = new Vector2[GrpNum];
        #endregion

        #region 各方向5组——风暴
        /// <summary>
        /// While a bullet's flag is true, MovBlt skips it entirely, so it is neither moved, drawn
        /// nor collision-tested. Within this class only Init writes these flags, and it replaces
        /// all fifteen arrays with fresh all-false ones.
        /// </summary>
        public bool[] IsStorm_L1 = new bool[GrpNum];
        public bool[] IsStorm_L2 = new bool[GrpNum];
        public bool[] IsStorm_L3 = new bool[GrpNum];
        public bool[] IsStorm_L4 = new bool[GrpNum];
        public bool[] IsStorm_L5 = new bool[GrpNum];

        public bool[] IsStorm_R1 = new bool[GrpNum];
        public bool[] IsStorm_R2 = new bool[GrpNum];
        public bool[] IsStorm_R3 = new bool[GrpNum];
        public bool[] IsStorm_R4 = new bool[GrpNum];
        public bool[] IsStorm_R5 = new bool[GrpNum];

        public bool[] IsStorm_M1 = new bool[GrpNum];
        public bool[] IsStorm_M2 = new bool[GrpNum];
        public bool[] IsStorm_M3 = new bool[GrpNum];
        public bool[] IsStorm_M4 = new bool[GrpNum];
        public bool[] IsStorm_M5 = new bool[GrpNum];
        #endregion

        #region 各方向5组
        /// <summary>
        /// Random offsets added once to each bullet's start point, which scatters the bullets of a
        /// stream around the exact ring point. Each component is RanHlp.Flt(-5, 5) scaled by
        /// Res.V2.
        /// </summary>
        Vector2[] ranPosAmend_L1 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_L2 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_L3 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_L4 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_L5 = new Vector2[GrpNum];

        Vector2[] ranPosAmend_R1 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_R2 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_R3 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_R4 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_R5 = new Vector2[GrpNum];

        Vector2[] ranPosAmend_M1 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_M2 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_M3 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_M4 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_M5 = new Vector2[GrpNum];

        // 绘图角度
        float[] bltRo_L1 = new float[GrpNum];
        /// <summary>
        /// Rotation angles start at 0 in Init and grow every frame in MovBlt by the shared spin
        /// rate times the bullet's own bltRoPrm factor.
        /// </summary>
        float[] bltRo_L2 = new float[GrpNum];
        float[] bltRo_L3 = new float[GrpNum];
        float[] bltRo_L4 = new float[GrpNum];
        float[] bltRo_L5 = new float[GrpNum];

        float[] bltRo_R1 = new float[GrpNum];
        float[] bltRo_R2 = new float[GrpNum];
        float[] bltRo_R3 = new float[GrpNum];
        float[] bltRo_R4 = new float[GrpNum];
        float[] bltRo_R5 = new float[GrpNum];

        float[] bltRo_M1 = new float[GrpNum];
        float[] bltRo_M2 = new float[GrpNum];
        float[] bltRo_M3 = new float[GrpNum];
        float[] bltRo_M4 = new float[GrpNum];
        float[] bltRo_M5 = new float[GrpNum];

        // 角度系数
        float[] bltRoPrm_L1 = new float[GrpNum];
        /// <summary>
        /// Per-bullet spin multipliers, rolled in Init between bltRoPrm_Min and bltRoPrm_Max, so
        /// bullets in the same stream turn at slightly different rates.
        /// </summary>
        float[] bltRoPrm_L2 = new float[GrpNum];
        float[] bltRoPrm_L3 = new float[GrpNum];
        float[] bltRoPrm_L4 = new float[GrpNum];
        float[] bltRoPrm_L5 = new float[GrpNum];

        float[] bltRoPrm_R1 = new float[GrpNum];
        float[] bltRoPrm_R2 = new float[GrpNum];
        float[] bltRoPrm_R3 = new float[GrpNum];
        float[] bltRoPrm_R4 = new float[GrpNum];
        float[] bltRoPrm_R5 = new float[GrpNum];

        float[] bltRoPrm_M1 = new float[GrpNum];
        float[] bltRoPrm_M2 = new float[GrpNum];
        float[] bltRoPrm_M3 = new float[GrpNum];
        float[] bltRoPrm_M4 = new float[GrpNum];
        float[] bltRoPrm_M5 = new float[GrpNum];
        #endregion

        /// <summary>
        /// Resets the pattern for a new run. _spd becomes the step multiplier and _fItv the gap
        /// between group releases. The storm arrays are replaced with new ones, while the other
        /// per-bullet arrays are overwritten element by element in the loop. References held
        /// elsewhere to the listPos arrays therefore stay current, but old IsStorm references do
        /// not.
        /// </summary>
        public void Init(float _spd, float _fItv)
        {
            fTimes = 0;
            spd0 = _spd;
            itv = _fItv;

            // 风暴
            IsStorm_L1 = new bool[GrpNum];
            IsStorm_L2 = new bool[GrpNum];
            IsStorm_L3 = new bool[GrpNum];
            IsStorm_L4 = new bool[GrpNum];
            IsStorm_L5 = new bool[GrpNum];

            IsStorm_R1 = new bool[GrpNum];
            IsStorm_R2 = new bool[GrpNum];
            IsStorm_R3 = new bool[GrpNum];
            IsStorm_R4 = new bool[GrpNum];
            IsStorm_R5 = new bool[GrpNum];

            IsStorm_M1 = new bool[GrpNum];
            IsStorm_M2 = new bool[GrpNum];
            IsStorm_M3 = new bool[GrpNum];
            IsStorm_M4 = new bool[GrpNum];
            IsStorm_M5 = new bool[GrpNum];

            for (int i = 0; i < GrpNum; i++)
            {
                #region 各自偏离
                // Each component is rolled between -5 and 5 before scaling. For example, a roll of
                // (3, -2) stores (3, -2) * Res.V2, and MovBlt adds it to the start point only.
                ranPosAmend_L1[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_L2[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_L3[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_L4[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_L5[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;

                ranPosAmend_R1[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_R2[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_R3[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_R4[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_R5[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;

                ranPosAmend_M1[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_M2[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_M3[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_M4[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_M5[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                #endregion

                #region  绘图角度
                bltRo_L1[i] = 0;
                bltRo_L2[i] = 0;
                bltRo_L3[i] = 0;
                bltRo_L4[i] = 0;
                bltRo_L5[i] = 0;

                bltRo_R1[i] = 0;
                bltRo_R2[i] = 0;
                bltRo_R3[i] = 0;
                bltRo_R4[i] = 0;
                bltRo_R5[i] = 0;

                bltRo_M1[i] = 0;
                bltRo_M2[i] = 0;
                bltRo_M3[i] = 0;
                bltRo_M4[i] = 0;
                bltRo_M5[i] = 0;
                #endregion

                #region 角度系数
                // Each bullet gets its own multiplier. For example, a roll of 40 makes that bullet
                // turn 40 times the shared rate returned by MovTimeHlp in MovBlt.
                bltRoPrm_L1[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_L2[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_L3[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_L4[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_L5[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);

                bltRoPrm_R1[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_R2[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_R3[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_R4[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_R5[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);

                bltRoPrm_M1[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_M2[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_M3[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_M4[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_M5[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                #endregion

                // Parks every bullet at the sentinel. The next MovBlt call for each group then
                // respawns it at the enemy's current position instead of moving bullets left over
                // from a previous run.
                listPos_L1[i] = new Vector2(9999, 9999);
                listPos_L2[i] = new Vector2(9999, 9999);
                listPos_L3[i] = new Vector2(9999, 9999);
                listPos_L4[i] = new Vector2(9999, 9999);
                listPos_L5[i] = new Vector2(9999, 9999);

                listPos_R1[i] = new Vector2(9999, 9999);
                listPos_R2[i] = new Vector2(9999, 9999);
                listPos_R3[i] = new Vector2(9999, 9999);
                listPos_R4[i] = new Vector2(9999, 9999);
                listPos_R5[i] = new Vector2(9999, 9999);

                listPos_M1[i] = new Vector2(9999, 9999);
                listPos_M2[i] = new Vector2(9999, 9999);
                listPos_M3[i] = new Vector2(9999, 9999);
                listPos_M4[i] = new Vector2(9999, 9999);
                listPos_M5[i] = new Vector2(9999, 9999);
            }
        }

        /// <summary>
        /// Called once per frame with the enemy's position. While _isHp0 is false, fTimes grows by
        /// Cfg.ItvPlus / Res.W. Once _isHp0 is true, fTimes stops, so no further groups are
        /// released, but groups already out keep moving, drawing and colliding.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;
            for (int i = 0; i < GrpNum; i++)
            {
                // Release test: with itv = 0.05 and fTimes = 0.12, groups 0, 1 and 2 pass
                // (thresholds 0, 0.05 and 0.10 are below 0.12) and group 3 (0.15) does not. Group
                // 0 needs fTimes above 0, so nothing happens until fTimes has grown at least once
                // after Init.
                if (fTimes > i * itv)
                {
                    MovBlt(i, _enyPos);
                }
                else
                {
                    // For positive itv the threshold i*itv rises with i, so once one group fails,
                    // every later group would fail too. Returning here ends the frame's loop
                    // early.
                    return;
                }
            }
        }

        /// <summary>
        /// Handles group i in all fifteen streams at once. Each call either spawns the group or
        /// moves it, never both. A newly released group therefore sits at its start points on that
        /// frame, without being drawn or tested, and first moves on the following call.
        /// </summary>
        void MovBlt(int i, Vector2 _enyPos)
        {
            #region 开始所有方向只执行1次！！！

            // Only L1's X is checked, so all fifteen streams of group i spawn together, using the
            // enemy position passed in on that call.
            if (listPos_L1[i].X == 9999)
            {
                // Start point = enemy position + the ring entry at the stream's index × 20 + the
                // bullet's random offset. The left indices 90, 70, 60, 50 and 40 mirror the right
                // ones 270, 290, 300, 310 and 320, each being 360 minus its partner.
                listPos_L1[i].X = _enyPos.X + Cir.c0360.x[90] * 20 + ranPosAmend_L1[i].X;
                listPos_L1[i].Y = _enyPos.Y + Cir.c0360.y[90] * 20 + ranPosAmend_L1[i].Y;
                listPos_L2[i].X = _enyPos.X + Cir.c0360.x[70] * 20 + ranPosAmend_L2[i].X; 
                listPos_L2[i].Y = _enyPos.Y + Cir.c0360.y[70] * 20 + ranPosAmend_L2[i].Y;
                listPos_L3[i].X = _enyPos.X + Cir.c0360.x[60] * 20 + ranPosAmend_L3[i].X;
                listPos_L3[i].Y = _enyPos.Y + Cir.c0360.y[60] * 20 + ranPosAmend_L3[i].Y;
                listPos_L4[i].X = _enyPos.X + Cir.c0360.x[50] * 20 + ranPosAmend_L4[i].X;
                listPos_L4[i].Y = _enyPos.Y + Cir.c0360.y[50] * 20 + ranPosAmend_L4[i].Y;
                listPos_L5[i].X = _enyPos.X + Cir.c0360.x[40] * 20 + ranPosAmend_L5[i].X; 
                listPos_L5[i].Y = _enyPos.Y + Cir.c0360.y[40] * 20 + ranPosAmend_L5[i].Y;

                listPos_R1[i].X = _enyPos.X + Cir.c0360.x[270] * 20 + ranPosAmend_R1[i].X;
                listPos_R1[i].Y = _enyPos.Y + Cir.c0360.y[270] * 20 + ranPosAmend_R1[i].Y;
                listPos_R2[i].X = _enyPos.X + Cir.c0360.x[290] * 20 + ranPosAmend_R2[i].X;
                listPos_R2[i].Y = _enyPos.Y + Cir.c0360.y[290] * 20 + ranPosAmend_R2[i].Y;
                listPos_R3[i].X = _enyPos.X + Cir.c0360.x[300] * 20 + ranPosAmend_R3[i].X;
                listPos_R3[i].Y = _enyPos.Y + Cir.c0360.y[300] * 20 + ranPosAmend_R3[i].Y;
                listPos_R4[i].X = _enyPos.X + Cir.c0360.x[310] * 20 + ranPosAmend_R4[i].X;
                listPos_R4[i].Y = _enyPos.Y + Cir.c0360.y[310] * 20 + ranPosAmend_R4[i].Y;
                listPos_R5[i].X = _enyPos.X + Cir.c0360.x[320] * 20 + ranPosAmend_R5[i].X;
                listPos_R5[i].Y = _enyPos.Y + Cir.c0360.y[320] * 20 + ranPosAmend_R5[i].Y;

                // The middle streams start at index 0 and at pairs of indices on either side of
                // it: 353 and 6, then 347 and 12.
                listPos_M1[i].X = _enyPos.X + Cir.c0360.x[0] * 20 + ranPosAmend_M1[i].X;
                listPos_M1[i].Y = _enyPos.Y + Cir.c0360.y[0] * 20 + ranPosAmend_M1[i].Y;
                listPos_M2[i].X = _enyPos.X + Cir.c0360.x[353] * 20 + ranPosAmend_M2[i].X;
                listPos_M2[i].Y = _enyPos.Y + Cir.c0360.y[353] * 20 + ranPosAmend_M2[i].Y;
                listPos_M3[i].X = _enyPos.X + Cir.c0360.x[6] * 20 + ranPosAmend_M3[i].X;
                listPos_M3[i].Y = _enyPos.Y + Cir.c0360.y[6] * 20 + ranPosAmend_M3[i].Y;
                listPos_M4[i].X = _enyPos.X + Cir.c0360.x[347] * 20 + ranPosAmend_M4[i].X;
                listPos_M4[i].Y = _enyPos.Y + Cir.c0360.y[347] * 20 + ranPosAmend_M4[i].Y;
                listPos_M5[i].X = _enyPos.X + Cir.c0360.x[12] * 20 + ranPosAmend_M5[i].X;
                listPos_M5[i].Y = _enyPos.Y + Cir.c0360.y[12] * 20 + ranPosAmend_M5[i].Y;
            }
            #endregion
            else
            {
                #region enyblt command
                // Each live bullet steps along its stream's ring vector × Cfg.ItvPlus × spd0, is
                // drawn at the new position, has its angle advanced, and is then tested with
                // _04x04_ForBraver. For example, with spd0 = 300 and Cfg.ItvPlus = 0.016, the step
                // is 4.8 times the ring vector.
                if (!IsStorm_L1[i])
                {
                    listPos_L1[i] += Cir.c0360.cir[90] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_L1[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_L1[i]);
                    // Drawing uses the angle from before this increment, so a bullet's first drawn
                    // frame is at angle 0.
                    bltRo_L1[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_L1[i];
                    // Collision is tested at the position just moved to and drawn, not at the
                    // previous frame's position.
                    Game1.coll._04x04_ForBraver(listPos_L1[i]);
                }
                if (!IsStorm_L2[i])
                {
                    listPos_L2[i] += Cir.c0360.cir[70] * Cfg.ItvPlus * spd0;
                    // This stream draws with DrawBig红, which is given no angle, so bltRo_L2 keeps
                    // advancing without changing what is drawn. L4, R2 and R4 behave the same way.
                    Game1.Ctt.cShot.DrawBig红(listPos_L2[i], Game1.sbBltA);
                    bltRo_L2[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_L2[i];
                    Game1.coll._04x04_ForBraver(listPos_L2[i]);
                }
                if (!IsStorm_L3[i])
                {
                    listPos_L3[i] += Cir.c0360.cir[60] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_L3[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_L3[i]);
                    bltRo_L3[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_L3[i];
                    Game1.coll._04x04_ForBraver(listPos_L3[i]);
                }
                if (!IsStorm_L4[i])
                {
                    listPos_L4[i] += Cir.c0360.cir[50] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.cShot.DrawBig红(listPos_L4[i], Game1.sbBltA);
                    bltRo_L4[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_L4[i];
                    Game1.coll._04x04_ForBraver(listPos_L4[i]);
                }
                if (!IsStorm_L5[i])
                {
                    listPos_L5[i] += Cir.c0360.cir[40] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_L5[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_L5[i]);
                    bltRo_L5[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_L5[i];
                    Game1.coll._04x04_ForBraver(listPos_L5[i]);
                }

                if (!IsStorm_R1[i])
                {
                    // The right streams, like the left streams and M1, move along the same ring
                    // index they spawned at.
                    listPos_R1[i] += Cir.c0360.cir[270] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_R1[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_R1[i]);
                    bltRo_R1[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_R1[i];
                    Game1.coll._04x04_ForBraver(listPos_R1[i]);
                }
                if (!IsStorm_R2[i])
                {
                    listPos_R2[i] += Cir.c0360.cir[290] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.cShot.DrawBig红(listPos_R2[i], Game1.sbBltA);
                    bltRo_R2[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_R2[i];
                    Game1.coll._04x04_ForBraver(listPos_R2[i]);
                }
                if (!IsStorm_R3[i])
                {
                    listPos_R3[i] += Cir.c0360.cir[300] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_R3[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_R3[i]);
                    bltRo_R3[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_R3[i];
                    Game1.coll._04x04_ForBraver(listPos_R3[i]);
                }
                if (!IsStorm_R4[i])
                {
                    listPos_R4[i] += Cir.c0360.cir[310] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.cShot.DrawBig红(listPos_R4[i], Game1.sbBltA);
                    bltRo_R4[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_R4[i];
                    Game1.coll._04x04_ForBraver(listPos_R4[i]);
                }
                if (!IsStorm_R5[i])
                {
                    listPos_R5[i] += Cir.c0360.cir[320] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_R5[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_R5[i]);
                    bltRo_R5[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_R5[i];
                    Game1.coll._04x04_ForBraver(listPos_R5[i]);
                }

                if (!IsStorm_M1[i])
                {
                    listPos_M1[i] += Cir.c0360.cir[0] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_M1[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_M1[i]);
                    bltRo_M1[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_M1[i];
                    Game1.coll._04x04_ForBraver(listPos_M1[i]);
                }
                if (!IsStorm_M2[i])
                {
                    // Movement indices for M2 to M5 (356, 3, 353, 6) are set separately from their
                    // spawn indices (353, 6, 347, 12). Changing a middle stream's path means
                    // editing both the spawn block and this one.
                    listPos_M2[i] += Cir.c0360.cir[356] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_M2[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_M2[i]);
                    bltRo_M2[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_M2[i];
                    Game1.coll._04x04_ForBraver(listPos_M2[i]);
                }
                if (!IsStorm_M3[i])
                {
                    listPos_M3[i] += Cir.c0360.cir[3] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_M3[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_M3[i]);
                    bltRo_M3[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_M3[i];
                    Game1.coll._04x04_ForBraver(listPos_M3[i]);
                }
                if (!IsStorm_M4[i])
                {
                    listPos_M4[i] += Cir.c0360.cir[353] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_M4[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_M4[i]);
                    bltRo_M4[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_M4[i];
                    Game1.coll._04x04_ForBraver(listPos_M4[i]);
                }
                if (!IsStorm_M5[i])
                {
                    // M5 is the last stream handled for the group, so all fifteen streams are
                    // moved and tested in a fixed order, L1 to L5, then R1 to R5, then M1 to M5.
                    listPos_M5[i] += Cir.c0360.cir[6] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_M5[i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo_M5[i]);
                    bltRo_M5[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_M5[i];
                    Game1.coll._04x04_ForBraver(listPos_M5[i]);
                }
                #endregion
            }


        }




    }//c.E

}
