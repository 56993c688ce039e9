/*
 * Holds the hit-point values for enemies and bosses as mutable static floats. Each field
 * initializer runs once and divides its literal by Adj_Res; boss values are also multiplied by
 * Adj_Boss_1. Both factors are 1, so the literals are the starting values. 根据分辨率调整Boss rescales
 * some boss values for a given factor, and SetBossLowHp divides every boss value when asked. Both
 * methods change the fields in place, so each call compounds on the values left by earlier calls.
 */
using System;

namespace AldeRen
{
    /// <summary>
    /// Hp
    /// </summary>
    public static class Hp
    {
        public static float _999999 = 9999999F;

        /// <summary>
        /// Static initializers run in textual order, so Adj_Res and Adj_Boss_1 must stay above
        /// every field that uses them. Assigning them later does not recompute those fields.
        /// </summary>
        public static float Adj_Res = 1;
        public static float Adj_Boss_1 = 1;

        /// <summary>
        /// 加速量
        /// </summary>
        public static float G1送Pow = 45 / Adj_Res;
        public static float G2送Pow = 45 / Adj_Res;
        public static float G4送Pow = 45 / Adj_Res;


        public static float G1_0 = 24.3f / Adj_Res;
        public static float G1_1 = 270 / Adj_Res;
        /// <summary>
        /// 540 / 1 * 0.9 gives 486.
        /// </summary>
        public static float G1_dragon = 540 / Adj_Res * 0.9f;
        public static float G1_ThreeWay = 45 / Adj_Res;
        public static float G1_wave1_蝙蝠 = 22.5f / Adj_Res;
        public static float G1_散射蝴蝶交替 = 31.5f / Adj_Res;
        public static float G1_散射蝴蝶交替_1 = 40.5f / Adj_Res;
        public static float G1_蝙蝠1发Type1 = 14.4f / Adj_Res;
        public static float G1_蝙蝠1发Type2 = 14.4f / Adj_Res;
        public static float G1_MidBoss = 450f / Adj_Res;

        public static float G1_360错位十字 = 1436.4f / Adj_Res;
        public static float G1_360错位正转 = 25.2f / Adj_Res;
        public static float G1_360错位反转 = 27f / Adj_Res;
        public static float G1_浮游炮 = 283.5f / Adj_Res;

        public static float G1_蝙蝠紫 = 28.8f / Adj_Res;
        public static float G1_青蛙红 = 44.1f / Adj_Res;

        /// <summary>
        /// Adj is read only in the 0.49 branch of 根据分辨率调整Boss.
        /// </summary>
        const float Adj = 0.9f;
        const float Adj_G4 = 0.45f;

        /// <summary>
        /// Boss values follow value * Adj_Boss_1 / Adj_Res; with both at 1, G1B1_S1 starts at
        /// 11000.
        /// </summary>
        public static float G1B1_S1 = 11000 * Adj_Boss_1 / Adj_Res / 1f;
        public static float G1B1_S2 = 2300 * Adj_Boss_1 / Adj_Res / 1f;
        public static float G1B1_S4 = 1750 * Adj_Boss_1 / Adj_Res / 1f;
        public static float G1B1_S4_L = 3500 * Adj_Boss_1 / Adj_Res / 1f;

        public static float G2_青蛙 = 36 / Adj_Res;
        public static float G2_最后一波蝙蝠 = 23.4f / Adj_Res;
        public static float G2_下2_左2_右2_左下2_右下2甩 = 227.7f / Adj_Res;
        public static float G2_蝴蝶圆球随机散射 = 369f / Adj_Res;
        public static float G2_360交叉菱形 = 378f / Adj_Res;
        public static float G2_蝴蝶左右同时 = 72f / Adj_Res;
        public static float G2_椭圆小怪 = 29.7f / Adj_Res;
        public static float G2_转圈 = 53.865f/ Adj_Res;
        public static float G2_转圈1 = 54f / Adj_Res;
        public static float G2_甩8束 = 45f / Adj_Res;
        public static float G2_甩24束 = 36f / Adj_Res;
        public static float G2_直线N排子弹 = 45f / Adj_Res;
        public static float G2_蝴蝶圆球随机散射2 = 72f / Adj_Res;
        public static float G2_从上向下发散 = 360f / Adj_Res;
        
        public static float G2B1 = 26000 * Adj_Boss_1 / Adj_Res / 1f;
        public static float G2B2_S1 = 13275 * Adj_Boss_1 / Adj_Res / 1f;
        public static float G2B2_S2 = 3476 * Adj_Boss_1 / Adj_Res / 1f;
        public static float G2B2_S3 = 3200 * Adj_Boss_1 / Adj_Res / 1f;
        public static float G2B2_S4_L = 3200 * Adj_Boss_1 / Adj_Res / 1f;


        public static float G3_050 = 45f / Adj_Res;
        public static float G3_690 = 585f / Adj_Res;
        public static float G3_171 = 153f / Adj_Res;
        public static float G3_043 = 38.7f / Adj_Res;
        public static float G3_085 = 76.5f / Adj_Res;
        public static float G3_070 = 63f / Adj_Res;
        public static float G3_080 = 72f / Adj_Res;
        public static float G3_055 = 49.5f / Adj_Res;
        public static float G3_053 = 47.7f / Adj_Res;
        public static float G3_150 = 135f / Adj_Res;

        public static float G3B1_P2到达指定位置后300 = 2800 * Adj_Boss_1 / Adj_Res / 1f;
        public static float G3B1_P3到达指定位置后600 = 3800 * Adj_Boss_1 / Adj_Res / 1f;


        public static float G4_720 = 453.6f / Adj_Res;
        public static float G4_110 = 44.55f / Adj_Res;
        public static float G4_031 = 9.9225f / Adj_Res;
        public static float G4_magic1 = 28.35f / Adj_Res;
        public static float G4_033 = 13.365f / Adj_Res;
        public static float G4_050 = 22.275f / Adj_Res;
        public static float G4_040 = 14.985f / Adj_Res;
        public static float G4_浮游炮 = 202.5f / Adj_Res;

        public static float G4B1 = 12500 * Adj_Boss_1 / Adj_Res / 1f;
        public static float G4B2 = 9500 * Adj_Boss_1 / Adj_Res / 1f;
        public static float G4B2_L = 6250 * Adj_Boss_1 / Adj_Res / 1f;

        public static float G4LB1 = 11063 * Adj_Boss_1 / Adj_Res;




        static float fTmp;
        /// <summary>
        /// Scales G2B1 and the two G3B1 values by fixed ratios chosen by exact float equality on
        /// _adj. Only 1.6, 1.512, 1, 0.67 and 0.49 match, and any other _adj leaves those three
        /// unchanged. G4LB1 is multiplied by Res.W on every call, whatever _adj is.
        /// </summary>
        public static void 根据分辨率调整Boss(float _adj)
        {
            // The G2B1 ratios are measured against 46. At 1.6, 26000 minus 26000 * 16.5 / 46
            // leaves 26000 * 29.5 / 46, about 16674.
            fTmp = 46;
            if (_adj == 1.6f)
            {
                G2B1 -= G2B1 * Math.Abs(29.5f - fTmp) / fTmp;
            }
            else if (_adj == 1.512f)
            {
                G2B1 -= G2B1 * Math.Abs(30 - fTmp) / fTmp;
            }
            else if (_adj == 1)
            {
                // 不变
            }
            else if (_adj == 0.67f)
            {
                // Here the value grows: 26000 plus 26000 * 22 / 46 gives 26000 * 68 / 46, about
                // 38435.
                G2B1 += G2B1 * Math.Abs(68 - fTmp) / fTmp;
            }
            else if (_adj == 0.49f)
            {
                G2B1 += G2B1 * Math.Abs(88 - fTmp) / fTmp;
            }

            // G3B1_P2到达指定位置后300
            // G3B1_P3到达指定位置后600
            if (_adj == 1.6f)
            {
                // 4.5 / 10 * 1.7 is a factor of 0.765, so 2800 becomes 2142 and 3800 becomes 2907.
                G3B1_P2到达指定位置后300 = G3B1_P2到达指定位置后300 * 4.5f / 10 * 1.7f;
                G3B1_P3到达指定位置后600 = G3B1_P3到达指定位置后600 * 4.5f / 10 * 1.7f;
            }
            else if (_adj == 1.512f)
            {
                G3B1_P2到达指定位置后300 = G3B1_P2到达指定位置后300 * 3.5f / 10 * 1.85f;
                G3B1_P3到达指定位置后600 = G3B1_P3到达指定位置后600 * 3.5f / 10 * 1.85f;
            }
            else if (_adj == 1)
            {
                // 不变
            }
            else if (_adj == 0.67f)
            {
                // 16.5 / 10 * 0.8 is 1.32, so 2800 becomes 3696.
                G3B1_P2到达指定位置后300 = G3B1_P2到达指定位置后300 * 16.5f / 10 * 0.8f;
                G3B1_P3到达指定位置后600 = G3B1_P3到达指定位置后600 * 16.5f / 10 * 0.8f;
            }
            else if (_adj == 0.49f)
            {
                // With Adj at 0.9 the factor is 1.62, so 2800 becomes 4536.
                G3B1_P2到达指定位置后300 = G3B1_P2到达指定位置后300 * 18f / 10 * Adj;
                G3B1_P3到达指定位置后600 = G3B1_P3到达指定位置后600 * 18f / 10 * Adj;
            }


            G4LB1 *= Res.W;



        }



        /// <summary>
        /// When _is is false nothing changes. When true, each boss value is divided: by 30 for the
        /// G1 and G3 values and G4LB1, by 40 for the G2 ones, and by 50 for G4B1, G4B2 and G4B2_L.
        /// For example, G1B1_S1 becomes 11000 / 30, about 366.7. This method and 根据分辨率调整Boss only
        /// multiply or divide, so their order does not change the result beyond float rounding.
        /// </summary>
        public static void SetBossLowHp(bool _is)
        {
            if (!_is)
            {
                return;
            }

            G1B1_S1 /= 30f;
            G1B1_S2 /= 30f;
            G1B1_S4 /= 30f;
            G1B1_S4_L /= 30f;


            G2B1 /= 40f;
            G2B2_S1 /= 40f;
            G2B2_S2 /= 40f;
            G2B2_S3 /= 40f;
            G2B2_S4_L /= 40f;


            G3B1_P2到达指定位置后300 /= 30f;
            G3B1_P3到达指定位置后600 /= 30f;

            G4B1 /= 50f;
            G4B2 /= 50f;
            G4B2_L /= 50f;

            G4LB1 /= 30f;


        }
    }
}
