/*
 * Fires three rotating streams of 100 bullets from the enemy position, each bullet flying straight
 * along the direction its stream's counter had at launch. Draw_Boss advances the launch timer and
 * three angle counters (both only while hp is above zero) and stops at the first bullet not yet
 * due. Each MovBltN launches or moves, draws and collision-checks one bullet. Init allocates every
 * array from BNum and must run before Draw_Boss, and again after any change to BNum.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt2
{
    public class BltMov012_1
    {

        //*** Field宣告 ***

        private float fTimes;    //發射時間

        /// <summary>
        /// Arrays are sized from this in Init, so any new value only takes effect after Init.
        /// </summary>
        public int BNum = 100;   

        /// <summary>
        /// fTimes grows 10*ItvPlus/Res.W per frame, so bullet i launches when the accumulated
        /// ItvPlus/Res.W passes 0.0325*i. The last index, 99, launches at about 3.22.
        /// </summary>
        private float itv = 0.325F;  //發射砲彈時間間隔

        private float spd = 180F;    //砲彈速度

        /// <summary>
        /// A full 0..3599 sweep of a counter takes about 1.29 units of accumulated ItvPlus/Res.W.
        /// </summary>
        private float roSpd = 2800F;  //角度改變速度

        private float fRoTimes1;      //角度
        private float fRoTimes2;      //角度
        private float fRoTimes3;      //角度

        /// <summary>
        /// An X of 9999 marks a bullet not yet launched; Init sets every entry to that marker.
        /// </summary>
        public Vector2[] RealPos1;    //X,Y砲彈座標
        public Vector2[] RealPos2;    //X,Y砲彈座標
        public Vector2[] RealPos3;    //X,Y砲彈座標

        private float[] fRo1;         //角度陣列
        private float[] fRo2;         //角度陣列
        private float[] fRo3;         //角度陣列

        private int[] intRo1;         //角度陣列Int
        private int[] intRo2;         //角度陣列Int
        private int[] intRo3;         //角度陣列Int

        /// <summary>
        /// Draw_Boss skips bullets flagged here; Init gives all-false arrays.
        /// </summary>
        public bool[] IsStorm1;       //子彈是否超出螢幕
        public bool[] IsStorm2;       //子彈是否超出螢幕
        public bool[] IsStorm3;       //子彈是否超出螢幕


        //***** 音效播放常數數 *****

        private const int isPlaySEPrm = 9;
        private bool[] isPlaySE;  //音效只有播放一次

        /// <summary>
        /// 初始設定
        /// </summary>
        public void Init()
        {
            fTimes = 0F;

            isPlaySE = new bool[BNum];

            fRoTimes1 = 0F;    //角度
            // Offsets of 1200 are a third of the 0..3599 range, so the three streams launch with
            // evenly staggered indices.
            fRoTimes2 = 1200F; //角度
            fRoTimes3 = 2400F; //角度



            IsStorm1 = new bool[BNum];
            IsStorm2 = new bool[BNum];
            IsStorm3 = new bool[BNum];

            RealPos1 = new Vector2[BNum];
            RealPos2 = new Vector2[BNum];
            RealPos3 = new Vector2[BNum];

            fRo1 = new float[BNum];
            fRo2 = new float[BNum];
            fRo3 = new float[BNum];

            intRo1 = new int[BNum];
            intRo2 = new int[BNum];
            intRo3 = new int[BNum];

            for (int i = 0; i < BNum; i++)
            {
                RealPos1[i].X = 9999;
                RealPos2[i].X = 9999;
                RealPos3[i].X = 9999;
            }
        }
        //======================================================================≡
        /// <summary>
        /// 繪製Boss
        /// </summary>
        //======================================================================≡
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            // Unlike the rotation in BossBltMov1_1, these counters also freeze at zero hp, so the
            // pattern stops turning along with launching.
            if (!_isHp0)
            {
                fTimes += Cfg.ItvPlus / Res.W * 10F;
                fRoTimes1 += Cfg.ItvPlus / Res.W * roSpd;
                fRoTimes2 += Cfg.ItvPlus / Res.W * roSpd;
                fRoTimes3 += Cfg.ItvPlus / Res.W * roSpd;
            }
            // The resets run even when hp is zero, keeping each (int) counter within the 0..3599
            // table range.
            if (fRoTimes1 > 3599) fRoTimes1 = 0;
            if (fRoTimes2 > 3599) fRoTimes2 = 0;
            if (fRoTimes3 > 3599) fRoTimes3 = 0;

            // The early return relies on launch times growing with i: once one index is not due,
            // no later one is.
            for (int i = 0; i < BNum; i++)
                if (fTimes > i * itv)
                {
                    // isPlaySE is passed by reference so ChkSE can track which indices have
                    // already played.
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);

                    if (!IsStorm1[i]) MovBlt1(i, _p);
                    if (!IsStorm2[i]) MovBlt2(i, _p);
                    if (!IsStorm3[i]) MovBlt3(i, _p);
                }
                else
                    return;
        }
        //***************************************************
        /// <summary>
        /// 計算並移動砲彈1
        /// </summary>
        //***************************************************
        private void MovBlt1(int i, Vector2 _enyPos)
        {
            // The first call for an index places the bullet at the enemy position and freezes
            // stream 1's current counter as its direction and rotation.
            if (RealPos1[i].X == 9999)
            {
                RealPos1[i] = _enyPos;
                fRo1[i] = -(Cir.c3600.ro[(int)fRoTimes1] + Cir.c0360.ro[90]);
                intRo1[i] = (int)fRoTimes1;
            }

            // There is no bounds check here, so a launched bullet keeps moving and drawing every
            // frame until Init runs.
            RealPos1[i].X += Cir.c3600.x[intRo1[i]] * Cfg.ItvPlus * spd;
            RealPos1[i].Y += Cir.c3600.y[intRo1[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(RealPos1[i], fRo1[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(RealPos1[i]);
        }


        //***************************************************
        /// <summary>
        /// 計算並移動砲彈2
        /// </summary>
        //***************************************************
        private void MovBlt2(int i, Vector2 _enyPos)
        {
            // Stream 2 version of MovBlt1, taking its launch angle from fRoTimes2.
            if (RealPos2[i].X == 9999)
            {
                RealPos2[i] = _enyPos;
                fRo2[i] = -(Cir.c3600.ro[(int)fRoTimes2] + Cir.c0360.ro[90]);
                intRo2[i] = (int)fRoTimes2;
            }

            RealPos2[i].X += Cir.c3600.x[intRo2[i]] * Cfg.ItvPlus * spd;
            RealPos2[i].Y += Cir.c3600.y[intRo2[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(RealPos2[i], fRo2[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(RealPos2[i]);
        }

        //***************************************************
        /// <summary>
        /// 計算並移動砲彈3
        /// </summary>
        //***************************************************
        private void MovBlt3(int i, Vector2 _enyPos)
        {
            // Stream 3 version of MovBlt1, taking its launch angle from fRoTimes3.
            if (RealPos3[i].X == 9999)
            {
                RealPos3[i] = _enyPos;
                fRo3[i] = -(Cir.c3600.ro[(int)fRoTimes3] + Cir.c0360.ro[90]);
                intRo3[i] = (int)fRoTimes3;
            }

            RealPos3[i].X += Cir.c3600.x[intRo3[i]] * Cfg.ItvPlus * spd;
            RealPos3[i].Y += Cir.c3600.y[intRo3[i]] * Cfg.ItvPlus * spd;

            // Only stream 3 draws with sbNM; streams 1 and 2 use sbBltA.
            Game1.Ctt.c.draw菱形红(RealPos3[i], fRo3[i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(RealPos3[i]);
        }

    }

}
