/*
 * Three streams of up to 100 bullets leave the enemy position, one slot at a time, each aimed by a
 * turning angle counter; the counters start 1200 steps apart. Init allocates every array and must
 * run before Draw_Boss. Draw_Boss advances the spawn clock and counters, then walks the slots in
 * order, moving, drawing and colliding each open, unhit slot through MovBlt1–MovBlt3. No end state
 * is tracked, so bullets are processed for as long as Draw_Boss is called.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P1_Blt2
{
    public class BltMov012_1
    {
        //生成弹池间隔时间
        float itv = itvPrm * itvPrm2; const float itvPrm = 0.65f; const float itvPrm2 = 0.5f;
        //弹速
        float spd = spdPrm; const float spdPrm = 180f;
        //总数
        public int BNum = BNumPrm; const int BNumPrm = 100;

        //***时间变量设定
        float fTimes;
        /// <summary>
        /// Init starts them at 0, 1200 and 2400, a third of the 0–3599 index range apart.
        /// </summary>
        float fRoTimes1, fRoTimes2, fRoTimes3;//子弹自身角度偏转变量

        //***核心数据
        //各子弹初始化坐标
        public Vector2[] RealPos1;
        public Vector2[] RealPos2;
        public Vector2[] RealPos3;
        //子弹自身偏转角度
        private float[] fRo1;
        private float[] fRo2;
        private float[] fRo3;
        //角度偏转量
        private const float roSpd = 2800f;//子弹自身
        private int[] intRo1, intRo2, intRo3;//Series(3600)圆周上的位置 取值

        public bool[] IsStorm1;
        public bool[] IsStorm2;
        public bool[] IsStorm3;

        //播放音效间隔
        private const int isPlaySEPrm = 9;
        private bool[] isPlaySE;

        #region **************初始化 计算初始值
        /// <summary>
        /// Reallocates every array from BNum, so a BNum set before Init resizes the pattern;
        /// positions and hit flags from an earlier run are dropped.
        /// </summary>
        public void Init()
        {
            fTimes = 0;

            isPlaySE = new bool[this.BNum];

            this.fRoTimes1 = 0;
            this.fRoTimes2 = 1200;
            this.fRoTimes3 = 2400;

            IsStorm1 = new bool[this.BNum];
            IsStorm2 = new bool[this.BNum];
            IsStorm3 = new bool[this.BNum];


            this.RealPos1 = new Vector2[this.BNum];
            this.RealPos2 = new Vector2[this.BNum];
            this.RealPos3 = new Vector2[this.BNum];

            this.fRo1 = new float[this.BNum];
            this.fRo2 = new float[this.BNum];
            this.fRo3 = new float[this.BNum];

            this.intRo1 = new int[this.BNum];
            this.intRo2 = new int[this.BNum];
            this.intRo3 = new int[this.BNum];
            for (int i = 0; i < this.BNum; i++)
            {
                this.RealPos1[i].X = 9999f;
                this.RealPos2[i].X = 9999f;
                this.RealPos3[i].X = 9999f;
            }
        }
        #endregion

        #region **************绘图 计算运动轨迹
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            if (!_isHp0)
            {
                // The clock and counters all stop while _isHp0 is true. The counters gain
                // Cfg.ItvPlus / Res.W * 2800, and fTimes gains the same ratio * 10; with itv 0.65
                // * 0.5 = 0.325, slot 99 opens after fTimes passes 32.175.
                fTimes += (Cfg.ItvPlus / AldeRen.Res.W) * 10;

                this.fRoTimes1 += (Cfg.ItvPlus / AldeRen.Res.W) * roSpd;
                this.fRoTimes2 += (Cfg.ItvPlus / AldeRen.Res.W) * roSpd;
                this.fRoTimes3 += (Cfg.ItvPlus / AldeRen.Res.W) * roSpd;
            }
            // Snapping back to 0 past 3599 keeps the (int) casts used as c3600 indices within
            // 0–3599.
            if (this.fRoTimes1 > 3599) this.fRoTimes1 = 0;
            if (this.fRoTimes2 > 3599) this.fRoTimes2 = 0;
            if (this.fRoTimes3 > 3599) this.fRoTimes3 = 0;

            for (int i = 0; i < this.BNum; i++)
            {
                // Slots open in index order, so the first closed slot means every later one is
                // closed too, and the method can return early.
                if (fTimes > i * itv)
                {
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);

                    if (!IsStorm1[i]) this.MovBlt1(i, _p);
                    if (!IsStorm2[i]) this.MovBlt2(i, _p);
                    if (!IsStorm3[i]) this.MovBlt3(i, _p);
                }
                else return;//比较费时，判断一下
            }
        }
        #endregion

        /// <summary>
        /// The first call copies _enyPos and fixes the direction index and sprite rotation from
        /// fRoTimes1. Every call then steps by table entry * Cfg.ItvPlus * 180, draws and collides,
        /// until the slot is flagged in IsStorm1.
        /// </summary>
        private void MovBlt1(int i, Vector2 _enyPos)
        {
            if (this.RealPos1[i].X == 9999f)
            {
                this.RealPos1[i] = _enyPos;
                this.fRo1[i] = -(AldeRen.Cir.c3600.ro[(int)this.fRoTimes1] + AldeRen.Cir.c0360.ro[90]);
                this.intRo1[i] = (int)this.fRoTimes1;
            }

            this.RealPos1[i].X += AldeRen.Cir.c3600.x[this.intRo1[i]] * Cfg.ItvPlus * spd;
            this.RealPos1[i].Y += AldeRen.Cir.c3600.y[this.intRo1[i]] * Cfg.ItvPlus * spd;

            // Streams 1 and 2 draw on Game1.sbBltA and stream 3 on Game1.sbNM.
            Game1.Ctt.c.draw菱形红(this.RealPos1[i], this.fRo1[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(this.RealPos1[i]);
        }
        /// <summary>
        /// MovBlt2 and MovBlt3 repeat MovBlt1 on their own arrays and counters.
        /// </summary>
        private void MovBlt2(int i, Vector2 _enyPos)
        {
            if (this.RealPos2[i].X == 9999f)
            {
                this.RealPos2[i] = _enyPos;
                this.fRo2[i] = -(AldeRen.Cir.c3600.ro[(int)this.fRoTimes2] + AldeRen.Cir.c0360.ro[90]);
                this.intRo2[i] = (int)this.fRoTimes2;
            }
            this.RealPos2[i].X += AldeRen.Cir.c3600.x[this.intRo2[i]] * Cfg.ItvPlus * spd;
            this.RealPos2[i].Y += AldeRen.Cir.c3600.y[this.intRo2[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(this.RealPos2[i], this.fRo2[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(this.RealPos2[i]);
        }
        private void MovBlt3(int i, Vector2 _enyPos)
        {
            if (this.RealPos3[i].X == 9999f)
            {
                this.RealPos3[i] = _enyPos;
                this.fRo3[i] = -(AldeRen.Cir.c3600.ro[(int)this.fRoTimes3] + AldeRen.Cir.c0360.ro[90]);
                this.intRo3[i] = (int)this.fRoTimes3;
            }
            this.RealPos3[i].X += AldeRen.Cir.c3600.x[this.intRo3[i]] * Cfg.ItvPlus * spd;
            this.RealPos3[i].Y += AldeRen.Cir.c3600.y[this.intRo3[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(this.RealPos3[i], this.fRo3[i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(this.RealPos3[i]);
        }
    }
}
