/*
 * Fires three streams of red diamond bullets from a given point, one bullet per stream at each
 * index. All three bullets at index i are released together once the shared timer passes i times
 * the interval. Each stream takes its launch direction from its own rotation counter. The counters
 * start 1200 steps apart in a 3600-step table and advance at the same rate, so the launch
 * directions keep turning over time. Init must run before either Draw method; the Draw methods
 * move, draw and test every released bullet against the player each frame.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G2Ctrl003.Blt {
    public class BltMov013 {
        bool IsOver;

        int bNum = 50;
        float itv = 0.6f;
        float spd = 150 * AldeRen.Res.W;

        /// <summary>
        /// An X of 9999 marks a bullet that has not fired; on its first move MovBlt* replaces it
        /// with the emitter position.
        /// </summary>
        public Vector2[] RealPos1, RealPos2, RealPos3;
        float fTimes;
        const float roSpd = 800;
        /// <summary>
        /// fRo* is the drawing rotation and intRo* the table index of the flight direction. Both
        /// are fixed at launch, so each bullet flies in a straight line.
        /// </summary>
        float[] fRo1, fRo2, fRo3;
        float fRoTimes1, fRoTimes2, fRoTimes3;
        int[] intRo1, intRo2, intRo3;

        /// <summary>
        /// One flag per index covers all three streams: once it is set, none of that index's
        /// bullets is moved or drawn.
        /// </summary>
        public bool[] IsStorm;

        public int BNum {
            get {
                return bNum;
            }
        }
        public void Init(int _bNum) {
            IsOver = false;
            fTimes = 0;
            // Offsets of 1200 and 2400 keep the three streams' directions apart from the first
            // shot onwards.
            fRoTimes1 = 0; fRoTimes2 = 1200; fRoTimes3 = 2400;
            bNum = _bNum;
            IsStorm = new bool[bNum];
            RealPos1 = new Vector2[bNum]; RealPos2 = new Vector2[bNum]; RealPos3 = new Vector2[bNum];
            fRo1 = new float[bNum]; fRo2 = new float[bNum]; fRo3 = new float[bNum];
            intRo1 = new int[bNum]; intRo2 = new int[bNum]; intRo3 = new int[bNum];
            for (int i = 0; i < bNum; i++) {
                RealPos1[i].X = 9999; RealPos2[i].X = 9999; RealPos3[i].X = 9999;
            }
        }
        public void Draw_Eny(Vector2 _enyPos, bool _isHp0) {
            if (!IsOver) {
                // The release timer pauses while the owner is at zero HP or the player is in the
                // collided state, but the rotation counters keep turning.
                if (!_isHp0 && !Cfg.IsStatus_BraverCollided) fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10;
                fRoTimes1 += Cfg.ItvPlus / AldeRen.Res.W * roSpd;
                // Wrapping right after each step keeps the counter at or below 3599, so the int
                // cast in MovBlt* stays inside a 3600-entry table. Any overshoot past 3599 is
                // dropped, not carried over.
                if (fRoTimes1 > 3599) fRoTimes1 = 0;
                fRoTimes2 += Cfg.ItvPlus / AldeRen.Res.W * roSpd;
                if (fRoTimes2 > 3599) fRoTimes2 = 0;
                fRoTimes3 += Cfg.ItvPlus / AldeRen.Res.W * roSpd;
                if (fRoTimes3 > 3599) fRoTimes3 = 0;
            }
            for (int i = 0; i < bNum; i++) {
                // Example: with itv 0.6, index 3 starts once fTimes exceeds 1.8. The first index
                // still waiting ends the loop, because every later index waits longer.
                if (fTimes > i * itv) {
                    if (!IsStorm[i]) {
                        MovBlt1(i, _enyPos); MovBlt2(i, _enyPos); MovBlt3(i, _enyPos);
                    }/*Storm*/
                } else {
                    return;
                }
            }
        }
        public void Draw_Boss(Vector2 _p, bool _isHp0) {
            if (!IsOver) {
                if (!_isHp0 && !Cfg.IsStatus_BraverCollided) fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10;
                // Same as Draw_Eny, except the rotation counters advance by TElps.
                fRoTimes1 += AldeRen.MovTimeHlp.TElps * roSpd;
                if (fRoTimes1 > 3599) fRoTimes1 = 0;
                fRoTimes2 += AldeRen.MovTimeHlp.TElps * roSpd;
                if (fRoTimes2 > 3599) fRoTimes2 = 0;
                fRoTimes3 += AldeRen.MovTimeHlp.TElps * roSpd;
                if (fRoTimes3 > 3599) fRoTimes3 = 0;
            }
            for (int i = 0; i < bNum; i++) {
                if (fTimes > i * itv) {
                    if (!IsStorm[i]) {
                        MovBlt1(i, _p); MovBlt2(i, _p); MovBlt3(i, _p);
                    }/*Storm*/
                } else {
                    return;
                }
            }
        }
        private void MovBlt1(int i, Vector2 _enyPos) {
            // On the first move the bullet takes the emitter position and freezes the current
            // counter as its direction.
            if (RealPos1[i].X == 9999) {
                RealPos1[i] = _enyPos; fRo1[i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes1] + AldeRen.Cir.c0360.ro[90]); intRo1[i] = (int)fRoTimes1;
            }
            RealPos1[i].X += AldeRen.Cir.c3600.x[intRo1[i]] * Cfg.ItvPlus * spd;
            RealPos1[i].Y += AldeRen.Cir.c3600.y[intRo1[i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形红(RealPos1[i], fRo1[i], Game1.sbBltA); Game1.coll._04x04_ForBraver(RealPos1[i]);
        }
        private void MovBlt2(int i, Vector2 _enyPos) {
            if (RealPos2[i].X == 9999) {
                RealPos2[i] = _enyPos; fRo2[i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes2] + AldeRen.Cir.c0360.ro[90]); intRo2[i] = (int)fRoTimes2;
            }
            RealPos2[i].X += AldeRen.Cir.c3600.x[intRo2[i]] * AldeRen.MovTimeHlp.TElps * spd;
            RealPos2[i].Y += AldeRen.Cir.c3600.y[intRo2[i]] * AldeRen.MovTimeHlp.TElps * spd;
            Game1.Ctt.c.draw菱形红(RealPos2[i], fRo2[i], Game1.sbBltA); Game1.coll._04x04_ForBraver(RealPos2[i]);
        }
        private void MovBlt3(int i, Vector2 _enyPos) {
            if (RealPos3[i].X == 9999) {
                RealPos3[i] = _enyPos; fRo3[i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes3] + AldeRen.Cir.c0360.ro[90]); intRo3[i] = (int)fRoTimes3;
            }
            RealPos3[i].X += AldeRen.Cir.c3600.x[intRo3[i]] * AldeRen.MovTimeHlp.TElps * spd;
            RealPos3[i].Y += AldeRen.Cir.c3600.y[intRo3[i]] * AldeRen.MovTimeHlp.TElps * spd;
            Game1.Ctt.c.draw菱形红(RealPos3[i], fRo3[i], Game1.sbNM); Game1.coll._04x04_ForBraver(RealPos3[i]);
        }
    }
}
