/*
 * Fires enemy bullets in GrpNum groups of six: two on the left, two on the right and two in the
 * middle. Init returns every group to an unplaced state and rolls per-bullet random jitter. Draw
 * is called each frame; it advances a shared timer and releases groups one after another as the
 * timer passes multiples of itv. MovBlt places a group beside the enemy on its first call, and on
 * later calls moves, draws and collision-tests each bullet not yet flagged in the IsStorm arrays.
 * Those flags and the position arrays are public, so the owning controller can clear bullets and
 * read where they are.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Ptp._12_左2排右2排中2排
{
    public class Blt
    {
        /// <summary>
        /// Time accumulated since Init; it grows only while the enemy is alive, and it decides
        /// which groups have been released.
        /// </summary>
        float fTimes;
        /// <summary>
        /// Delay between group releases in timer units; group i starts once fTimes exceeds i * itv.
        /// </summary>
        float itv = 0.05f;
        /// <summary>
        /// Scales each bullet's per-frame step; Init overwrites it.
        /// </summary>
        float spd0 = 300f;
        const float spdPrm = 0.03f;

        /// <summary>
        /// Positions of the first-left bullet, one per group; the five arrays below hold the other
        /// bullets the same way. An X of 9999 marks a group not yet placed.
        /// </summary>
        public Vector2[] listPos_L1 = new Vector2[GrpNum];
        public Vector2[] listPos_L2 = new Vector2[GrpNum];
        public Vector2[] listPos_R1 = new Vector2[GrpNum];
        public Vector2[] listPos_R2 = new Vector2[GrpNum];
        public Vector2[] listPos_M1 = new Vector2[GrpNum];
        public Vector2[] listPos_M2 = new Vector2[GrpNum];
        /// <summary>
        /// Set true when a bullet has been cleared; a flagged bullet is no longer moved, drawn or
        /// tested against the player, and its position stays where it was.
        /// </summary>
        public bool[] IsStorm_L1 = new bool[GrpNum];
        public bool[] IsStorm_L2 = new bool[GrpNum];
        public bool[] IsStorm_R1 = new bool[GrpNum];
        public bool[] IsStorm_R2 = new bool[GrpNum];
        public bool[] IsStorm_M1 = new bool[GrpNum];
        public bool[] IsStorm_M2 = new bool[GrpNum];
        Vector2[] ranPosAmend_L1 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_L2 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_R1 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_R2 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_M1 = new Vector2[GrpNum];
        Vector2[] ranPosAmend_M2 = new Vector2[GrpNum];

        const float bltRoPrm_Min = 35f;
        const float bltRoPrm_Max = 45f;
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
        /// Length of every per-group array. The arrays are sized from it once, at construction, and
        /// Init and Draw loop up to it.
        /// </summary>
        public static int GrpNum = 2;

        public Blt() {}

        public void Init(float _spd, float _fItv)
        {
            // Restarting the timer at zero holds back every group until the next Draw with a
            // living enemy.
            fTimes = 0f;
            spd0 = _spd;
            itv = _fItv;
            // Fresh all-false arrays bring back bullets cleared in an earlier run; the remaining
            // arrays are overwritten element by element in the loop below.
            IsStorm_L1 = new bool[GrpNum];
            IsStorm_L2 = new bool[GrpNum];
            IsStorm_R1 = new bool[GrpNum];
            IsStorm_R2 = new bool[GrpNum];
            IsStorm_M1 = new bool[GrpNum];
            IsStorm_M2 = new bool[GrpNum];

            for (int i = 0; i < GrpNum; i++)
            {
                // Each axis is drawn from [-5, 5] and then scaled componentwise by Res.V2, because
                // multiplying two Vector2 values multiplies X by X and Y by Y.
                ranPosAmend_L1[i] = new Vector2(AldeRen.RanHlp.Flt(-5f, 5f), AldeRen.RanHlp.Flt(-5f, 5f)) * AldeRen.Res.V2;
                ranPosAmend_L2[i] = new Vector2(AldeRen.RanHlp.Flt(-5f, 5f), AldeRen.RanHlp.Flt(-5f, 5f)) * AldeRen.Res.V2;
                ranPosAmend_R1[i] = new Vector2(AldeRen.RanHlp.Flt(-5f, 5f), AldeRen.RanHlp.Flt(-5f, 5f)) * AldeRen.Res.V2;
                ranPosAmend_R2[i] = new Vector2(AldeRen.RanHlp.Flt(-5f, 5f), AldeRen.RanHlp.Flt(-5f, 5f)) * AldeRen.Res.V2;
                ranPosAmend_M1[i] = new Vector2(AldeRen.RanHlp.Flt(-5f, 5f), AldeRen.RanHlp.Flt(-5f, 5f)) * AldeRen.Res.V2;
                ranPosAmend_M2[i] = new Vector2(AldeRen.RanHlp.Flt(-5f, 5f), AldeRen.RanHlp.Flt(-5f, 5f)) * AldeRen.Res.V2;

                bltRo_L1[i] = 0f;
                bltRo_L2[i] = 0f;
                bltRo_R1[i] = 0f;
                bltRo_R2[i] = 0f;
                bltRo_M1[i] = 0f;
                bltRo_M2[i] = 0f;
                bltRoPrm_L1[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_L2[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_R1[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_R2[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_M1[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_M2[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);

                // This sentinel makes MovBlt place the group afresh on its next first call instead
                // of moving a stale position.
                listPos_L1[i] = new Vector2(9999f, 9999f);
                listPos_L2[i] = new Vector2(9999f, 9999f);
                listPos_R1[i] = new Vector2(9999f, 9999f);
                listPos_R2[i] = new Vector2(9999f, 9999f);
                listPos_M1[i] = new Vector2(9999f, 9999f);
                listPos_M2[i] = new Vector2(9999f, 9999f);
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // The timer freezes once HP is zero, so groups not yet released never start, while
            // released groups keep moving. If HP is zero from the very first call, fTimes stays 0
            // and not even group 0 passes the strict test.
            if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < GrpNum; i++)
            {
                // Thresholds rise with i, so once one group is not due no later group is, which is
                // why the loop can return. With W at 1, ItvPlus at 0.01 and itv at 0.02, the first
                // call gives 0.01 and releases group 0. The second gives 0.02, which is not above
                // 0.02. The third gives 0.03 and releases group 1.
                if (fTimes > i * itv) MovBlt(i, _enyPos);
                else return;
            }
        }

        private void MovBlt(int i, Vector2 _enyPos)
        {
            // Only L1 is checked because all six bullets of a group are placed together in this
            // branch. On this first call the bullets are only placed, not moved or drawn.
            if (listPos_L1[i].X == 9999f)
            {
                // Each bullet starts at the enemy position plus the x and y table entries at its
                // index times 20, plus its jitter; left uses 40 and 35, right 320 and 325, middle
                // 3 and 357.
                listPos_L1[i].X = _enyPos.X + AldeRen.Cir.c0360.x[40] * 20f + ranPosAmend_L1[i].X;
                listPos_L1[i].Y = _enyPos.Y + AldeRen.Cir.c0360.y[40] * 20f + ranPosAmend_L1[i].Y;
                listPos_L2[i].X = _enyPos.X + AldeRen.Cir.c0360.x[35] * 20f + ranPosAmend_L2[i].X;
                listPos_L2[i].Y = _enyPos.Y + AldeRen.Cir.c0360.y[35] * 20f + ranPosAmend_L2[i].Y;
                listPos_R1[i].X = _enyPos.X + AldeRen.Cir.c0360.x[320] * 20f + ranPosAmend_R1[i].X;
                listPos_R1[i].Y = _enyPos.Y + AldeRen.Cir.c0360.y[320] * 20f + ranPosAmend_R1[i].Y;
                listPos_R2[i].X = _enyPos.X + AldeRen.Cir.c0360.x[325] * 20f + ranPosAmend_R2[i].X;
                listPos_R2[i].Y = _enyPos.Y + AldeRen.Cir.c0360.y[325] * 20f + ranPosAmend_R2[i].Y;
                listPos_M1[i].X = _enyPos.X + AldeRen.Cir.c0360.x[3] * 20f + ranPosAmend_M1[i].X;
                listPos_M1[i].Y = _enyPos.Y + AldeRen.Cir.c0360.y[3] * 20f + ranPosAmend_M1[i].Y;
                listPos_M2[i].X = _enyPos.X + AldeRen.Cir.c0360.x[357] * 20f + ranPosAmend_M2[i].X;
                listPos_M2[i].Y = _enyPos.Y + AldeRen.Cir.c0360.y[357] * 20f + ranPosAmend_M2[i].Y;
            }
            else
            {
                // Each of the six blocks uses its spawn index again for its step (cir) and its
                // drawn rotation (ro). The step is cir times ItvPlus times spd0; with spd0 at 500
                // and ItvPlus at 0.01, a bullet moves 5 times its cir vector per frame.
                if (IsStorm_L1[i] == false)
                {
                    listPos_L1[i] += AldeRen.Cir.c0360.cir[40] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_L1[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -AldeRen.Cir.c0360.ro[40]);
                    bltRo_L1[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_L1[i];
                    // The collision test follows the move, so it checks the position just drawn.
                    Game1.coll._04x04_ForBraver(listPos_L1[i]);
                }
                if (IsStorm_L2[i] == false)
                {
                    listPos_L2[i] += AldeRen.Cir.c0360.cir[35] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_L2[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -AldeRen.Cir.c0360.ro[35]);
                    bltRo_L2[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_L2[i];
                    Game1.coll._04x04_ForBraver(listPos_L2[i]);
                }
                if (IsStorm_R1[i] == false)
                {
                    listPos_R1[i] += AldeRen.Cir.c0360.cir[320] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_R1[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -AldeRen.Cir.c0360.ro[320]);
                    bltRo_R1[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_R1[i];
                    Game1.coll._04x04_ForBraver(listPos_R1[i]);
                }
                if (IsStorm_R2[i] == false)
                {
                    listPos_R2[i] += AldeRen.Cir.c0360.cir[325] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_R2[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -AldeRen.Cir.c0360.ro[325]);
                    bltRo_R2[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_R2[i];
                    Game1.coll._04x04_ForBraver(listPos_R2[i]);
                }
                if (IsStorm_M1[i] == false)
                {
                    listPos_M1[i] += AldeRen.Cir.c0360.cir[3] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_M1[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -AldeRen.Cir.c0360.ro[3]);
                    bltRo_M1[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_M1[i];
                    Game1.coll._04x04_ForBraver(listPos_M1[i]);
                }
                if (IsStorm_M2[i] == false)
                {
                    listPos_M2[i] += AldeRen.Cir.c0360.cir[357] * Cfg.ItvPlus * spd0;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_M2[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -AldeRen.Cir.c0360.ro[357]);
                    bltRo_M2[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_M2[i];
                    Game1.coll._04x04_ForBraver(listPos_M2[i]);
                }
            }
        }
    }
}
