/*
 * Fires three streams of up to 100 bullets each from the enemy, each stream aimed by its own
 * rotating index into Cir.c3000. Draw advances a shared release clock and the three spin indexes,
 * then walks bullets in order: bullet i of each stream spawns at the enemy on its first active
 * frame, keeps the direction index it had then, and flies straight out at a fixed speed while
 * being drawn and collision-checked. Init must run before Draw, since it creates the IsStorm and
 * type arrays and marks every bullet unspawned.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using static RalriNix.Game1;

namespace RalriNix._06_Eny._4Boss.G3.B1.P4.Blt
{
    /// <summary>
    /// 三相圆
    /// </summary>
    public class Blt_1_三相圆
    {
        private const int BNum = 100;
        private float fTimes;
        /// <summary>
        /// Bullet i unlocks once fTimes exceeds i * itv; with itv 0.1, bullets 0 to 3 are active
        /// when fTimes is 0.35.
        /// </summary>
        private const float itv = 0.1f;

        private const float ratio = 1;

        private const float spd = 54*ratio;
        private const int fRoSpdPrm = 2800;

        /// <summary>
        /// Direction indexes of the three streams; Init starts them at 0, 1200 and 2400 in the 0 to
        /// 2999 cycle that UpdateRo keeps them in.
        /// </summary>
        private float fRoTimes1 = 0, fRoTimes2 = 0, fRoTimes3 = 0;

        public Vector2[] Pos1, Pos2, Pos3;
        /// <summary>
        /// Public per-bullet flags; a true entry stops that bullet from moving, drawing and
        /// colliding. Init replaces these arrays, so every flag restarts false.
        /// </summary>
        public bool[] IsStorm1, IsStorm2, IsStorm3;

        private float[] fRo1, fRo2, fRo3;
        private int[] intRo1, intRo2, intRo3;

        public Blt_1_三相圆()
        {
            Pos1 = new Vector2[BNum]; fRo1 = new float[BNum]; intRo1 = new int[BNum];
            Pos2 = new Vector2[BNum]; fRo2 = new float[BNum]; intRo2 = new int[BNum];
            Pos3 = new Vector2[BNum]; fRo3 = new float[BNum]; intRo3 = new int[BNum];
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            IsStorm1 = new bool[BNum]; IsStorm2 = new bool[BNum]; IsStorm3 = new bool[BNum];

            fTimes = 0;
            fRoTimes1 = 0; fRoTimes2 = 1200; fRoTimes3 = 2400;
            for (int i = 0; i < BNum; i++)
            {
                // X = 9999 marks a bullet as unspawned; Mov1 to Mov3 place it at the enemy on its
                // first active frame.
                Pos1[i].X = 9999; Pos2[i].X = 9999; Pos3[i].X = 9999;
            }

            Init_NewBltType1();
            Init_NewBltType2();
            Init_NewBltType3();
        }

        #region 类型

        private int[] bltType1;
        private float[] bltRo1;
        private float[] bltRoPrm1;
        private const float bltRoPrm_Min1 = 0.3f;
        private const float bltRoPrm_Max1 = 0.6f;
        private void Init_NewBltType1()
        {
            bltType1 = new int[BNum];
            bltRo1 = new float[BNum];
            bltRoPrm1 = new float[BNum];
            for (int i = 0; i < BNum; i++)
            {
                // Each bullet gets a random type index from RanHlp.Int with Ctt.Blt2.T2_Blue.Count
                // - 1, plus a rotation rate between 0.3 and 0.6.
                bltType1[i] = RanHlp.Int(Ctt.Blt2.T2_Blue.Count - 1);
                bltRo1[i] = 0;
                bltRoPrm1[i] = RanHlp.Flt(bltRoPrm_Min1, bltRoPrm_Max1);
            }
        }
        private int[] bltType2;
        private float[] bltRo2;
        private float[] bltRoPrm2;
        private const float bltRoPrm_Min2 = 0.3f;
        private const float bltRoPrm_Max2 = 0.6f;
        private void Init_NewBltType2()
        {
            bltType2 = new int[BNum];
            bltRo2 = new float[BNum];
            bltRoPrm2 = new float[BNum];
            for (int i = 0; i < BNum; i++)
            {
                bltType2[i] = RanHlp.Int(Ctt.Blt2.T2_Blue.Count - 1);
                bltRo2[i] = 0;
                bltRoPrm2[i] = RanHlp.Flt(bltRoPrm_Min2, bltRoPrm_Max2);
            }
        }
        private int[] bltType3;
        private float[] bltRo3;
        private float[] bltRoPrm3;
        private const float bltRoPrm_Min3 = 0.3f;
        private const float bltRoPrm_Max3 = 0.6f;
        private void Init_NewBltType3()
        {
            bltType3 = new int[BNum];
            bltRo3 = new float[BNum];
            bltRoPrm3 = new float[BNum];
            for (int i = 0; i < BNum; i++)
            {
                bltType3[i] = RanHlp.Int(Ctt.Blt2.T2_Blue.Count - 1);
                bltRo3[i] = 0;
                bltRoPrm3[i] = RanHlp.Flt(bltRoPrm_Min3, bltRoPrm_Max3);
            }
        }

        #endregion




        #region 要用的函数

        /// <summary>
        /// 暂停时同样暂停
        /// </summary>
        /// <param name="_enyPos"></param>
        /// <param name="_isHp0"></param>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // 暂停时不更新角度
            if (!_isHp0) UpdateRo();
            // Release thresholds rise with i, so the first unreleased bullet ends the loop because
            // every later one is unreleased too. Released bullets keep moving while _isHp0 is
            // true, since only the clock and spin indexes are frozen.
            for (int i = 0; i < BNum; i++)
            {
                if (fTimes > i * itv)
                {
                    if (!IsStorm1[i]) Mov1(i, _enyPos, _isHp0);
                    if (!IsStorm2[i]) Mov2(i, _enyPos, _isHp0);
                    if (!IsStorm3[i]) Mov3(i, _enyPos, _isHp0);
                }
                else return;
            }
        }


        /// <summary>
        /// 用来执行弹幕
        /// 每次 +10f
        /// </summary>
        private void UpdateRo()
        {
            // The release clock runs at ten times the elapsed time, so one more bullet per stream
            // unlocks for every 0.01 of TElps.
            fTimes += MovTimeHlp.TElps * 10;

            // All three indexes advance by the same step, ItvPlus / Res.W * 2800, so the streams
            // keep their spacing until one wraps; resetting to 0 past 2999 keeps (int)fRoTimes
            // between 0 and 2999.
            fRoTimes1 += Cfg.ItvPlus / Res.W * fRoSpdPrm;
            if (fRoTimes1 > 2999) fRoTimes1 = 0;

            fRoTimes2 += Cfg.ItvPlus / Res.W * fRoSpdPrm;
            if (fRoTimes2 > 2999) fRoTimes2 = 0;

            fRoTimes3 += Cfg.ItvPlus / Res.W * fRoSpdPrm;
            if (fRoTimes3 > 2999) fRoTimes3 = 0;
        }

        private void Mov1(int i, Vector2 _enyPos, bool _isHp0)
        {
            // On first activation the bullet copies the enemy position and freezes its direction
            // index, so later spin does not bend its path.
            if (Pos1[i].X == 9999)
            {
                Pos1[i] = _enyPos;
                fRo1[i] = -(Cir.c3000.ro[(int)fRoTimes1] + Cir.c0360.ro[90]);
                intRo1[i] = (int)fRoTimes1;
            }
            
            // Each frame moves the bullet spd (54) times ItvPlus along the stored Cir.c3000
            // direction.
            Pos1[i].X += Cir.c3000.x[intRo1[i]] * Cfg.ItvPlus * spd;
            Pos1[i].Y += Cir.c3000.y[intRo1[i]] * Cfg.ItvPlus * spd;

            MovBlt_DrawAndColl(Pos1[i], bltType1[i], bltRo1[i]);
        }

        private void Mov2(int i, Vector2 _enyPos, bool _isHp0)
        {
            if (Pos2[i].X == 9999)
            {
                Pos2[i] = _enyPos;
                fRo2[i] = -(Cir.c3000.ro[(int)fRoTimes2] + Cir.c0360.ro[90]);
                intRo2[i] = (int)fRoTimes2;
            }
            
            Pos2[i].X += Cir.c3000.x[intRo2[i]] * Cfg.ItvPlus * spd;
            Pos2[i].Y += Cir.c3000.y[intRo2[i]] * Cfg.ItvPlus * spd;

            MovBlt_DrawAndColl(Pos2[i], bltType2[i], bltRo2[i]);
        }

        private void Mov3(int i, Vector2 _enyPos, bool _isHp0)
        {
            if (Pos3[i].X == 9999)
            {
                Pos3[i] = _enyPos;
                fRo3[i] = -(Cir.c3000.ro[(int)fRoTimes3] + Cir.c0360.ro[90]);
                intRo3[i] = (int)fRoTimes3;
            }
            
            Pos3[i].X += Cir.c3000.x[intRo3[i]] * Cfg.ItvPlus * spd;
            Pos3[i].Y += Cir.c3000.y[intRo3[i]] * Cfg.ItvPlus * spd;

            MovBlt_DrawAndColl(Pos3[i], bltType3[i], bltRo3[i]);

        }

        private void MovBlt_DrawAndColl(Vector2 _pos, int _bltType, float _ro)
        {
            // Every bullet is drawn as the small red shot on the sbBltA batch, then passed to
            // coll._04x04_ForBraver.
            Ctt.cShot.DrawSmall红(_pos, Game1.sbBltA);
            coll._04x04_ForBraver(_pos);
        }


        #endregion


    }
}
