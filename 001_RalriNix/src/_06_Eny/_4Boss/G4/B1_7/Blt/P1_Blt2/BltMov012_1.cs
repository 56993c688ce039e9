/*
 * Fires three rotating streams of up to one hundred bullets from a boss position. Each bullet
 * flies straight along the heading its stream's counter had when it launched. The counters start a
 * third of the 0–3599 index range apart and advance together, so the three streams sweep around
 * evenly spaced. Init must run before Draw_Boss, because it allocates every per-bullet array from
 * BNum and marks each bullet as not launched with an X of 9999. Draw_Boss then advances the
 * clocks, launches bullets in index order, and moves, draws and collision-tests them through
 * MovBlt1 to MovBlt3.
 */
using ContentSys;

using Microsoft.Xna.Framework;



namespace RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt2

{
    public class BltMov012_1

    {

        /// <summary>
        /// Arrays are sized from this value at Init, so it must not change between Init and
        /// Draw_Boss.
        /// </summary>
        public int BNum = 100;//子弹总数 2



        #region 间隔与速度参数

        private float fTimes = 0; float itv = 0.325f;//间隔

        private float spd = 180f;//实际速度参数 1



        private float fRoTimes1 = 0; //这个最大值是3599

        private float fRoTimes2 = 1200;

        private float fRoTimes3 = 2400;



        private float roSpd = 2800f;//转动速度



        #endregion



        #region 路径

        public Vector2[] RealPos1;

        public Vector2[] RealPos2;

        public Vector2[] RealPos3;



        private float[] fRo1;

        private float[] fRo2;

        private float[] fRo3;



        private int[] intRo1;

        private int[] intRo2;

        private int[] intRo3;

        #endregion



        #region IsStorm判定

        public bool[] IsStorm1; public bool[] IsStorm2; public bool[] IsStorm3;

        #endregion



        #region  播放SE



        private int isPlaySEPrm = 9;

        private bool[] isPlaySE;



        #endregion



        public void Init()

        {

            fTimes = 0;

            isPlaySE = new bool[BNum];//playse用



            fRoTimes1 = 0;

            fRoTimes2 = 1200;

            fRoTimes3 = 2400;



            IsStorm1 = new bool[BNum];IsStorm2 = new bool[BNum];IsStorm3 = new bool[BNum];



            RealPos1 = new Vector2[BNum];RealPos2 = new Vector2[BNum];RealPos3 = new Vector2[BNum];

            fRo1 = new float[BNum];fRo2 = new float[BNum];fRo3 = new float[BNum];



            intRo1 = new int[BNum]; intRo2 = new int[BNum]; intRo3 = new int[BNum];



            for (int i = 0; i < BNum; i++)

            {

                RealPos1[i].X = 9999;RealPos2[i].X = 9999;RealPos3[i].X = 9999;

            }

        }

        /// <summary>
        /// The release clock and all three counters advance only while the boss has HP. At zero HP
        /// no new bullet launches and the heading sweep stops, but launched bullets keep moving.
        /// </summary>
        public void Draw_Boss(Vector2 _p,bool _isHp0)

        {
            if (!_isHp0)
            {
                fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10f;

                fRoTimes1 += Cfg.ItvPlus / AldeRen.Res.W * roSpd;

                fRoTimes2 += Cfg.ItvPlus / AldeRen.Res.W * roSpd;

                fRoTimes3 += Cfg.ItvPlus / AldeRen.Res.W * roSpd;
            }
            // The wrap checks run on every call, after any increment, so the (int) counter read at
            // launch stays within 0–3599.
            if (fRoTimes1 > 3599) fRoTimes1 = 0;

            if (fRoTimes2 > 3599) fRoTimes2 = 0;

            if (fRoTimes3 > 3599) fRoTimes3 = 0;



            for (int i = 0; i < BNum; i++)

            {

                // Bullet i launches once fTimes passes i * 0.325, so bullet 4 launches after 1.3.
                // Launches happen in index order, so the first bullet not yet due ends the loop.
                if (fTimes > i * itv)
                {
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE, 0.2f);
                    if (!IsStorm1[i])         MovBlt1(i, _p);

                    if (!IsStorm2[i])         MovBlt2(i, _p);

                    if (!IsStorm3[i])         MovBlt3(i, _p);
                }
                else
                {
                    return;
                }

            }

        }

        /// <summary>
        /// On its first call this places the bullet at the boss position and fixes its heading
        /// index and draw rotation from counter 1. Every call then steps the bullet by the c3600
        /// x/y entries * Cfg.ItvPlus * spd, draws it through Game1.sbBltA, and tests collision.
        /// </summary>
        private void MovBlt1(int i, Vector2 _enyPos)

        {

            if (RealPos1[i].X == 9999)

            {

                RealPos1[i] = _enyPos;

                fRo1[i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes1] + AldeRen.Cir.c0360.ro[90]);

                intRo1[i] = (int)fRoTimes1;

            }
            RealPos1[i].X += AldeRen.Cir.c3600.x[intRo1[i]] * Cfg.ItvPlus * spd;

            RealPos1[i].Y += AldeRen.Cir.c3600.y[intRo1[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(RealPos1[i], fRo1[i],Game1.sbBltA);

            Game1.coll._04x04_ForBraver(RealPos1[i]);

        }

        /// <summary>
        /// Same as MovBlt1, for stream 2, whose counter starts at 1200; also drawn through
        /// Game1.sbBltA.
        /// </summary>
        private void MovBlt2(int i, Vector2 _enyPos)

        {

            if (RealPos2[i].X == 9999)

            {

                RealPos2[i] = _enyPos;

                fRo2[i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes2] + AldeRen.Cir.c0360.ro[90]);

                intRo2[i] = (int)fRoTimes2;
            }
            RealPos2[i].X += AldeRen.Cir.c3600.x[intRo2[i]] * Cfg.ItvPlus * spd;

            RealPos2[i].Y += AldeRen.Cir.c3600.y[intRo2[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(RealPos2[i], fRo2[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(RealPos2[i]);

        }

        /// <summary>
        /// Same as MovBlt1, for stream 3, whose counter starts at 2400, but drawn through
        /// Game1.sbNM.
        /// </summary>
        private void MovBlt3(int i, Vector2 _enyPos)

        {

            if (RealPos3[i].X == 9999)

            {

                RealPos3[i] = _enyPos;

                fRo3[i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes3] + AldeRen.Cir.c0360.ro[90]);

                intRo3[i] = (int)fRoTimes3;

            }
            RealPos3[i].X += AldeRen.Cir.c3600.x[intRo3[i]] * Cfg.ItvPlus * spd;

            RealPos3[i].Y += AldeRen.Cir.c3600.y[intRo3[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(RealPos3[i], fRo3[i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(RealPos3[i]);

        }

    }

}
