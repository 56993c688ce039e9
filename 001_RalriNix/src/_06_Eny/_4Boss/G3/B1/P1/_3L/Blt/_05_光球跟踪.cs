/*
 * Fires a set of orbs from an enemy position, each trailing 75 diamond bullets, and draws them.
 * The outer class launches orb i once its clock passes i*0.4. Each orb first homes on
 * Game1.Braver.PReal with rising speed. At the cap it switches to a PtpOneTime mover aimed once.
 * Each orb hands its position every frame to its own _05_光球跟踪_Blt2, which drops diamonds there.
 * When the last orb's last diamond is placed, the outer class tells every trail to spread. Init
 * must run before Draw, and Draw both moves and renders, once per frame.
 */
using RalriNix;
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G3.B1.P1._3L.Blt {
    public class _05_光球跟踪 {

        public bool IsLast;
        public bool IsOver;

        float fTimes;
        /// <summary>
        /// Launch spacing in fTimes units: with three orbs they start once fTimes passes 0, 0.4 and
        /// 0.8.
        /// </summary>
        const float itv = 0.4f;
        Vector2[] pBg;
        public PtpOneTime[] ptp;
        /// <summary>
        /// Per-orb speed: starts at enySpdMin in Init and rises each frame until it reaches
        /// enySpdMax, which ends the homing phase.
        /// </summary>
        float[] enySpd;
        const float enySpdMin = 100f;
        const float enySpdMax = 200f;
        const float enySpdAddPrm = 100f;

        bool isBegin发散;


        int Count1 = 1;
        List<_05_光球跟踪_Blt2> listBlt2 = new List<_05_光球跟踪_Blt2>();
        public _05_光球跟踪(int _count) {

            Count1 = _count;
            pBg = new Vector2[Count1];
            ptp = new PtpOneTime[Count1];
            enySpd = new float[Count1];

            listBlt2.Clear();
            for (int i = 0; i < Count1; i++) {
                pBg[i] = Vector2.Zero;

                listBlt2.Add(new _05_光球跟踪_Blt2());
            }
        }

        /// <summary>
        /// Sets the X = 9999 sentinel that marks an orb as not yet placed, clears the one-shot
        /// movers and allocates each trail's arrays through listBlt2[i].Init, so it must precede
        /// the first Draw.
        /// </summary>
        public void Init() {
            IsLast = false;
            IsOver = false;
            fTimes = 0;
            isBegin发散 = false;

            for (int i = 0; i < Count1; i++) {
                ptp[i] = null;
                pBg[i].X = 9999;
                enySpd[i] = enySpdMin;
                listBlt2[i].Init();
            }
        }

        public void Draw(Vector2 _pEny, bool _isHp0) {

            if (IsOver) return;

            chkIsLast();
            chkIsOver();
            chkIsBegin发散();

            // The launch clock stops while the enemy has zero HP, so no further orbs start, but
            // orbs already out keep moving and drawing.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < Count1; i++) if (fTimes > i * itv) {

                // On its first active frame an orb is placed at the enemy position passed in.
                if (pBg[i].X == 9999) pBg[i] = _pEny;
                // Below the cap the orb re-aims at Braver.PReal every frame; starting at 100 and
                // adding 100*ItvPlus per frame, an ItvPlus of 0.02 reaches 200 after 50 frames.
                if (enySpd[i] < enySpdMax) {
                    enySpd[i] += enySpdAddPrm * Cfg.ItvPlus;
                    pBg[i] = PtpEachTime.Update(pBg[i], Game1.Braver.PReal, enySpd[i], Cfg.ItvPlus);
                    DarkBlt(pBg[i]);
                    listBlt2[i].Draw(pBg[i], _isHp0, isBegin发散);
                } else {

                    // At the cap a PtpOneTime is created once, from the orb's current position
                    // toward where Braver is on that frame. From then on the orb moves at 0.9
                    // times its speed, 180 at the cap, without re-aiming.
                    if (ptp[i] == null) ptp[i] = new PtpOneTime(pBg[i], Game1.Braver.PReal);
                    ptp[i].Update_always(enySpd[i]*0.9f, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);
                    DarkBlt(ptp[i].RealPos);
                    listBlt2[i].Draw(ptp[i].RealPos, _isHp0, isBegin发散);
                }
            }        
        }

        /// <summary>
        /// Stacks four dark particles on the same point and passes that point to
        /// Game1.coll._04x04_ForBraver.
        /// </summary>
        void DarkBlt(Vector2 _p) {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, 1f, Color.White);
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, 1f, Color.White);
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, 1f, Color.White);
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, 1f, Color.White);
            Game1.coll._04x04_ForBraver(_p);
        }

        /// <summary>
        /// IsLast and IsOver copy the last orb's trail flags. They only do so once that orb has
        /// reached the cap and owns a PtpOneTime, and both latch once true.
        /// </summary>
        void chkIsLast() {
            if (IsLast) return;

            if (ptp == null) return;
            if (ptp[Count1-1] == null) return;
            if (listBlt2[Count1 - 1] == null) return;
            IsLast = listBlt2[Count1-1].IsLast;
        }
        void chkIsOver() {
            if (IsOver) return;

            if (ptp == null) return;
            if (ptp[Count1 - 1] == null) return;
            if (listBlt2[Count1 - 1] == null) return;
            IsOver = listBlt2[Count1-1].IsOver;
        }
        /// <summary>
        /// Spreading starts once the final diamond of the last orb's trail is placed; the flag then
        /// reaches every trail through its Draw call.
        /// </summary>
        void chkIsBegin发散() {
            if (isBegin发散) return;
            if (IsOver) return;
            if (ptp == null) return;
            if (listBlt2[Count1 - 1] == null) return;
            if (listBlt2[Count1 - 1].RealPos == null) return;

            int lenStrue = listBlt2[Count1 - 1].RealPos.Length;
            if(listBlt2[Count1 - 1].RealPos[lenStrue - 1].X != 9999) isBegin发散 = true;
        }
    }

    /// <summary>
    /// Trail of diamonds dropped one after another at the position it is given, each staying where
    /// it fell until spreading begins.
    /// </summary>
    public class _05_光球跟踪_Blt2 {

        public bool IsLast;
        public bool IsOver;

        const int BCount = 75;
        float[] fBltTimes;
        /// <summary>
        /// Diamond 1 appears once fBltTimes[0] exceeds 0.00064, and diamond 2 once fBltTimes[1]
        /// exceeds 0.00128. fBltTimes[1] only began counting after the first threshold, so the
        /// delays add up along the chain.
        /// </summary>
        const float itv = 0.00064f;

        int[] RanBRo;

        bool isLastInit;

        public Vector2[] RealPos;
        public bool[] IsStorm;

        public _05_光球跟踪_Blt2() {
            fBltTimes = new float[BCount];
            RanBRo = new int[BCount];
        }

        public void Init() {
            IsLast = false;
            IsOver = false;
            RealPos = new Vector2[BCount];
            IsStorm = new bool[BCount];
            for (int i=0; i<BCount; i++) {
                fBltTimes[i] = 0;
                RealPos[i].X = 9999;
                // Random index into the c0360 tables, drawn once per Init for each diamond; it
                // sets both the diamond's spreading direction and its sprite rotation.
                RanBRo[i] = RanHlp.Int(359);
            }
            isLastInit = false;
        }

        const float spd2 = 90f;

        public void Draw(Vector2 _enyPos, bool _isHp0, bool _isBegin发散) {
            if (IsOver) return;

            chkIsLast();
            chkLastInit();
            chkIsOver();

            if (!_isHp0) {

                // fBltTimes[0] always advances. Each later counter advances only once the one
                // before it passes i*itv, and the break stops the scan at the first counter that
                // has not.
                fBltTimes[0] += Cfg.ItvPlus / Res.W;
                for (int i = 1; i < BCount; i++) {
                    if (fBltTimes[i - 1] > i * itv) {
                        fBltTimes[i] += Cfg.ItvPlus / Res.W;
                    } else {
                        break;
                    }
                }
            }

            // During spreading every diamond moves each frame by spd2*ItvPlus along its own random
            // direction.
            if (_isBegin发散) {
                for (int i = 0; i < BCount; i++) {
                    RealPos[i].X += (Cir.c0360.x[RanBRo[i]] * spd2 * Cfg.ItvPlus);
                    RealPos[i].Y += (Cir.c0360.y[RanBRo[i]] * spd2 * Cfg.ItvPlus);
                }
            }

            for (int i = 1; i < BCount; i++) if (fBltTimes[i - 1] > i * itv) DrawBlt不动(i, _enyPos);

        }

        void DrawBlt不动(int _BNum, Vector2 _enyPos) {
            // A diamond takes the position given on its first drawn frame and keeps it, so the orb
            // moving on does not drag it along.
            if (RealPos[_BNum].X == 9999) RealPos[_BNum] = _enyPos;
            
            Game1.Ctt.c.draw菱形红(RealPos[_BNum], -Cir.c0360.ro[RanBRo[_BNum]] - Cir.c0360.ro[90], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(RealPos[_BNum]);
        }

        void chkIsLast() {
            if (IsLast) return;
            if (RealPos[BCount - 1].X == 9999) return;
            IsLast = true;
        }

        /// <summary>
        /// Latches once the last diamond has been placed and IsOutScr.Chk3000 returns true for its
        /// position.
        /// </summary>
        void chkIsOver() {
            if (IsOver) return;
            if (RealPos[BCount - 1].X == 9999) return;
            if (AldeRen.IsOutScr.Chk3000(RealPos[BCount - 1])) IsOver = true;
        }

        void chkLastInit() {
            if (isLastInit) return;
            if (RealPos[BCount - 1].X == 9999) return;
            isLastInit = true;
        }
    }
}
