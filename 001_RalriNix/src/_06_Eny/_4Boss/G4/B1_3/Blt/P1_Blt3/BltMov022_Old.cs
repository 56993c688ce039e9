/*
 * Fires three streams of up to 352 purple bullets each from the given position. Each bullet flies
 * in a straight line at the angle its stream's counter held when it launched. Draw advances the
 * launch clock fTimes, calls UpdateBlt to turn all three counters, then launches and moves the
 * bullets in index order through MovBlt1, MovBlt2 and MovBlt3. The counters start 1200 apart in
 * the 0–3599 index range of the AldeRen.Cir.c3600 tables. Init must run before Draw, because it
 * allocates every array and marks every position unset.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P1_Blt3
{
    /// <summary>
    /// 舊版攻擊行為：三組子彈由發射點依旋轉角度射出。
    /// </summary>
    public class BltMov022_Old
    {
        private float fTimes;
        /// <summary>
        /// Bullet i launches once fTimes exceeds i * 0.0551, so bullet 351 waits until fTimes
        /// passes about 19.3.
        /// </summary>
        const float itv = 0.055099998f;
        /// <summary>
        /// Counter steps per unit of TElps: if TElps were 0.02, each counter would move 64 steps
        /// per frame.
        /// </summary>
        const int RoSpdPrm = 3200;

        public Vector2[] Pos1;
        /// <summary>
        /// Public and not const; Init sizes every array from it, so any change must come before
        /// Init.
        /// </summary>
        public int BNum = 352;
        public bool[] IsStorm1;
        float[] Ro1;
        int[] intRo1;
        float RoTimes1;
        float SpdPrm = 110;

        public Vector2[] Pos2;
        public bool[] IsStorm2;
        float[] Ro2;
        int[] intRo2;
        float RoTimes2;

        public Vector2[] Pos3;
        public bool[] IsStorm3;
        float[] Ro3;
        int[] intRo3;
        float RoTimes3;

        public void Init()
        {
            fTimes = 0;
            RoTimes1 = 0;
            RoTimes2 = 1200;
            RoTimes3 = 2400;

            Pos1 = new Vector2[BNum];
            IsStorm1 = new bool[BNum];
            Ro1 = new float[BNum];
            intRo1 = new int[BNum];

            Pos2 = new Vector2[BNum];
            IsStorm2 = new bool[BNum];
            Ro2 = new float[BNum];
            intRo2 = new int[BNum];

            Pos3 = new Vector2[BNum];
            IsStorm3 = new bool[BNum];
            Ro3 = new float[BNum];
            intRo3 = new int[BNum];

            for (int i = 0; i < BNum; i++)
            {
                Pos1[i].X = 9999;
                Pos2[i].X = 9999;
                Pos3[i].X = 9999;
            }
        }

        public void Draw(Vector2 _pos, bool _isHp0)                 // boss
        {
            // While _isHp0 holds, no new bullets launch, but UpdateBlt keeps turning the counters
            // and launched bullets keep moving.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10;

            // The counters turn before the loop, so bullets that launch this frame take the
            // updated angle.
            UpdateBlt();

            for (int i = 0; i < BNum; i++)
            {
                // Bullet i of all three streams launches in the same frame.
                if (fTimes > i * itv)
                {
                    MovBlt1(i, _pos);
                    MovBlt2(i, _pos);
                    MovBlt3(i, _pos);
                }
                else
                {
                    break;
                }
            }
        }

        private void UpdateBlt()
        {
            RoTimes1 += AldeRen.MovTimeHlp.TElps * RoSpdPrm;
            // Resetting to 0 keeps (int)RoTimes a valid index into the c3600 tables. Any overshoot
            // is dropped: 3620 becomes 0, not 20.
            if (RoTimes1 > 3599) RoTimes1 = 0;

            RoTimes2 += AldeRen.MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes2 > 3599) RoTimes2 = 0;

            RoTimes3 += AldeRen.MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes3 > 3599) RoTimes3 = 0;
        }

        private void MovBlt1(int i, Vector2 _pos)
        {
            if (!IsStorm1[i])                                                       // 倉庫區外，
            {
                // The launch fixes the heading. The draw rotation is the negated table angle plus
                // c0360.ro[90], and the index is truncated (1234.7 becomes 1234), so later frames
                // reuse the same direction.
                if (Pos1[i].X == 9999)
                {                                           // 初始位置
                    Pos1[i] = _pos;
                    Ro1[i] = -(AldeRen.Cir.c3600.ro[(int)RoTimes1] + AldeRen.Cir.c0360.ro[90]);           // 初始位置

                    intRo1[i] = (int)RoTimes1;              // 取整數
                }
                // The move runs in the same call as the launch, so a new bullet is first drawn one
                // step away from _pos, at SpdPrm times Cfg.ItvPlus.
                Pos1[i].X += AldeRen.Cir.c3600.x[intRo1[i]] * SpdPrm * Cfg.ItvPlus;
                Pos1[i].Y += AldeRen.Cir.c3600.y[intRo1[i]] * SpdPrm * Cfg.ItvPlus;
                Game1.Ctt.c.draw菱形紫(Pos1[i], Ro1[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos1[i]);               // 碰到玩家就消失
            }
        }

        private void MovBlt2(int i, Vector2 _pos)
        {
            // Same steps as MovBlt1, using the second stream's arrays and counter.
            if (!IsStorm2[i])                                                       // 倉庫區外，
            {
                if (Pos2[i].X == 9999)
                {                                           // 初始位置
                    Pos2[i] = _pos;
                    Ro2[i] = -(AldeRen.Cir.c3600.ro[(int)RoTimes2] + AldeRen.Cir.c0360.ro[90]);           // 初始位置

                    intRo2[i] = (int)RoTimes2;              // 取整數
                }
                Pos2[i].X += AldeRen.Cir.c3600.x[intRo2[i]] * SpdPrm * Cfg.ItvPlus;
                Pos2[i].Y += AldeRen.Cir.c3600.y[intRo2[i]] * SpdPrm * Cfg.ItvPlus;
                Game1.Ctt.c.draw菱形紫(Pos2[i], Ro2[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos2[i]);               // 碰到玩家就消失
            }
        }

        private void MovBlt3(int i, Vector2 _pos)
        {
            // Same steps as MovBlt1, using the third stream's arrays and counter.
            if (!IsStorm3[i])                                                       // 倉庫區外，
            {
                if (Pos3[i].X == 9999)
                {                                           // 初始位置
                    Pos3[i] = _pos;
                    Ro3[i] = -(AldeRen.Cir.c3600.ro[(int)RoTimes3] + AldeRen.Cir.c0360.ro[90]);           // 初始位置

                    intRo3[i] = (int)RoTimes3;              // 取整數
                }
                Pos3[i].X += AldeRen.Cir.c3600.x[intRo3[i]] * SpdPrm * Cfg.ItvPlus;
                Pos3[i].Y += AldeRen.Cir.c3600.y[intRo3[i]] * SpdPrm * Cfg.ItvPlus;
                Game1.Ctt.c.draw菱形紫(Pos3[i], Ro3[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos3[i]);               // 碰到玩家就消失
            }
        }
    }
}
