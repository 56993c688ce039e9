/*
 * Fires three spiral streams of bullets from the boss position, with up to 100 bullets in each
 * stream. Each frame, Draw_Boss advances a spawn clock and three rotation counters. It then walks
 * the bullet slots in order, and each due slot is moved, drawn and hit-tested in all three streams
 * by MovBlt1–3. A slot whose X is 9999 has not launched yet, so Init must run before the first
 * Draw_Boss to allocate the arrays and set that marker.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt2
{
    /// <summary>红菱旋流</summary>
    public class Blt1
    {
        float fTimes;//时长
        /// <summary>
        /// Rotation counters used as indices into the Cir.c3600 tables, kept in 0..3599. Init
        /// starts them at 0, 1200 and 2400, so the three streams stay a third of that range apart
        /// as they sweep.
        /// </summary>
        float fRoTimes1;
        float fRoTimes2;
        float fRoTimes3;
        public Vector2[] RealPos1;//位置
        public Vector2[] RealPos2;//位置
        public Vector2[] RealPos3;//位置

        float[] fRo1;//每一发旋转角
        float[] fRo2;//每一发旋转角
        float[] fRo3;//每一发旋转角
        /// <summary>
        /// Table index copied from the counter at launch; it fixes that bullet's direction for its
        /// whole flight.
        /// </summary>
        int[] intRo1;
        int[] intRo2;
        int[] intRo3;

        public bool[] IsStorm1;//是否风暴
        public bool[] IsStorm2;//是否风暴
        public bool[] IsStorm3;//是否风暴

        const int isPlaySEPrm = 9;
        bool[] isPlaySE;

        public int BNum = 100;
        float itv = 0.325f;
        float spd = 180;

        float roSpd = 2800;

        public void Init()
        {
            fTimes = 0;

            isPlaySE = new bool[BNum];

            fRoTimes1 = 0;
            fRoTimes2 = 1200;
            fRoTimes3 = 2400;
            IsStorm1 = new bool[BNum];
            IsStorm2 = new bool[BNum];
            IsStorm3 = new bool[BNum];
            RealPos1 = new Microsoft.Xna.Framework.Vector2[BNum];
            RealPos2 = new Microsoft.Xna.Framework.Vector2[BNum];
            RealPos3 = new Microsoft.Xna.Framework.Vector2[BNum];
            fRo1 = new float[BNum];
            fRo2 = new float[BNum];
            fRo3 = new float[BNum];
            intRo1 = new int[BNum];
            intRo2 = new int[BNum];
            intRo3 = new int[BNum];

            // Only X is set, because X == 9999 is the "not launched" marker that MovBlt1–3 test.
            for (int i = 0; i < BNum; i++)
            {
                RealPos1[i].X = 9999;
                RealPos2[i].X = 9999;
                RealPos3[i].X = 9999;
            }
        }

        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            // With HP at zero the clocks freeze, so no new slot launches, but bullets already
            // launched keep moving below.
            if (!_isHp0)
            {
                fTimes += Cfg.ItvPlus / Res.W * 10;//时长累加
                fRoTimes1 += Cfg.ItvPlus / Res.W * roSpd;//时长累加
                fRoTimes2 += Cfg.ItvPlus / Res.W * roSpd;//时长累加
                fRoTimes3 += Cfg.ItvPlus / Res.W * roSpd;//时长累加
            }

            // The wrap keeps (int)fRoTimes inside 0..3599 before it is used as a table index.
            if (fRoTimes1 > 3599) fRoTimes1 = 0;
            if (fRoTimes2 > 3599) fRoTimes2 = 0;
            if (fRoTimes3 > 3599) fRoTimes3 = 0;

            for (int i = 0; i < BNum; i++)
            {
                // Slot i launches once fTimes exceeds i * 0.325. With fTimes at 1.0, slots 0 to 3
                // are due (3 * 0.325 = 0.975) and slot 4 (1.3) waits. fTimes only grows and the
                // thresholds rise with i, so the first slot that isn't due means none after it is,
                // and the method returns.
                if (fTimes > i * itv)
                {
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);

                    // IsStorm flags are public and not set here; a true flag stops that bullet
                    // from being moved, drawn or hit-tested.
                    if (!IsStorm1[i]) MovBlt1(i, _p);
                    if (!IsStorm2[i]) MovBlt2(i, _p);
                    if (!IsStorm3[i]) MovBlt3(i, _p);
                }
                else
                { return; }
            }
        }

        void MovBlt1(int i, Vector2 _p)
        {
            // On a slot's first due frame, the bullet is placed at _p. Its sprite angle and travel
            // direction are both taken from the current counter value.
            if (RealPos1[i].X == 9999)
            {
                RealPos1[i] = _p;
                fRo1[i] = -(Cir.c3600.ro[(int)fRoTimes1] + Cir.c0360.ro[90]);
                intRo1[i] = (int)fRoTimes1;
            }
            // The per-frame step is the direction table value times Cfg.ItvPlus times spd (180),
            // so distance tracks the elapsed interval.
            RealPos1[i].X += Cir.c3600.x[intRo1[i]] * Cfg.ItvPlus * spd;
            RealPos1[i].Y += Cir.c3600.y[intRo1[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(RealPos1[i], fRo1[i], Game1.sbBltA);

            Game1.coll._04x04_ForBraver(RealPos1[i]);//碰撞
        }
        void MovBlt2(int i, Vector2 _p)
        {
            if (RealPos2[i].X == 9999)
            {
                RealPos2[i] = _p;
                fRo2[i] = -(Cir.c3600.ro[(int)fRoTimes2] + Cir.c0360.ro[90]);
                intRo2[i] = (int)fRoTimes2;
            }
            RealPos2[i].X += Cir.c3600.x[intRo2[i]] * Cfg.ItvPlus * spd;
            RealPos2[i].Y += Cir.c3600.y[intRo2[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(RealPos2[i], fRo2[i], Game1.sbBltA);

            Game1.coll._04x04_ForBraver(RealPos2[i]);//碰撞
        }
        void MovBlt3(int i, Vector2 _p)
        {
            if (RealPos3[i].X == 9999)
            {
                RealPos3[i] = _p;
                fRo3[i] = -(Cir.c3600.ro[(int)fRoTimes3] + Cir.c0360.ro[90]);
                intRo3[i] = (int)fRoTimes3;
            }
            RealPos3[i].X += Cir.c3600.x[intRo3[i]] * Cfg.ItvPlus * spd;
            RealPos3[i].Y += Cir.c3600.y[intRo3[i]] * Cfg.ItvPlus * spd;

            // The third stream draws into Game1.sbNM, while the other two use Game1.sbBltA.
            Game1.Ctt.c.draw菱形红(RealPos3[i], fRo3[i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(RealPos3[i]);//碰撞
        }
    }
}
