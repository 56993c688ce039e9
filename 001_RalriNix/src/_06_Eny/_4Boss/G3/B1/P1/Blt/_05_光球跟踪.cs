/*
 * Launches Count1 orbs from the boss one after another, and each drops a trail of 75 bullets that
 * stay where they were placed. Each orb first re-aims at Game1.Braver.PReal on every call while it
 * speeds up, then follows a single PtpOneTime toward where the player stood. Each orb passes its
 * position to its own _05_光球跟踪_Blt2, which places the trail bullets there. Once the last orb's
 * trail is complete, isBegin发散 is raised and passed to every trail. Init must run before Draw,
 * because Blt2.RealPos is only allocated there.
 */
using System.Collections.Generic;
using RalriNix._06_Eny._2Path;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G3.B1.P1.Blt
{
    public class _05_光球跟踪
    {
        public bool IsLast = false;
        public bool IsOver = false;

        float fTimes = 0;
        /// <summary>
        /// Orb c starts once fTimes passes c * 0.4, so with 3 orbs the starts come after 0, 0.4 and
        /// 0.8.
        /// </summary>
        const float itv = 0.4f;

        /// <summary>
        /// An X of 9999 marks an orb that has not spawned yet; its first active Draw copies the
        /// boss position in.
        /// </summary>
        Microsoft.Xna.Framework.Vector2[] pBg;
        /// <summary>
        /// These are created per orb only when it reaches top speed; the chk methods treat a
        /// non-null last entry as that orb having locked on.
        /// </summary>
        public Ptp.PtpOneTime[] ptp;
        /// <summary>
        /// Speed grows by enySpdAddPrm * Cfg.ItvPlus per call. Homing ends once it reaches
        /// enySpdMax, after (200 - 100) / 100 = 1 unit of summed Cfg.ItvPlus.
        /// </summary>
        float[] enySpd;
        const float enySpdMin = 100;
        const float enySpdMax = 200;
        const float enySpdAddPrm = 100;

        List<_05_光球跟踪_Blt2> listBlt2 = new List<_05_光球跟踪_Blt2>();

        /// <summary>
        /// Must be at least 1, because the chk methods index Count1 - 1.
        /// </summary>
        int Count1 = 1;

        bool isBegin发散 = false;

        public _05_光球跟踪(int _count)
        {
            Count1 = _count;
            pBg = new Microsoft.Xna.Framework.Vector2[Count1]; ptp = new Ptp.PtpOneTime[Count1];
            enySpd = new float[Count1]; listBlt2.Clear();
            for (int c = 0; c < Count1; c++)
            {
                pBg[c] = Microsoft.Xna.Framework.Vector2.Zero;

                listBlt2.Add(new _05_光球跟踪_Blt2());
            }
        }

        /// <summary>
        /// Marks every orb unspawned at minimum speed and re-arms each trail; call this before the
        /// first Draw and before reusing the pattern.
        /// </summary>
        public void Init()
        {
            IsLast = false;
            IsOver = false;

            fTimes = 0;
            isBegin发散 = false;

            for (int c = 0; c < Count1; c++)
            {
                ptp[c] = null;
                pBg[c].X = 9999;
                enySpd[c] = enySpdMin;
                listBlt2[c].Init();
            }
        }

        int tmp1;

        /// <summary>
        /// Advances and renders in the same call. The status checks run first, so IsOver raised
        /// here still lets this call's loop run.
        /// </summary>
        public void Draw(Microsoft.Xna.Framework.Vector2 _pEny,bool _isHp0)
        {
            if (IsOver) return;

            chkIsLast();
            chkIsOver();
            chkIsBegin发散();

            // While the boss HP is zero the clock freezes, so no new orb starts, but orbs already
            // active keep moving.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            for (int c = 0; c < Count1; c++)
                if (fTimes > c * itv)
                {
                    if (pBg[c].X == 9999) pBg[c] = _pEny;

                    if (enySpd[c] < enySpdMax)
                    {
                        enySpd[c] += enySpdAddPrm * Cfg.ItvPlus;

                        pBg[c] = Ptp.PtpEachTime.Update(pBg[c], Game1.Braver.PReal, enySpd[c], Cfg.ItvPlus);

                        DarkBlt(pBg[c]);
                        listBlt2[c].Draw(pBg[c],_isHp0,isBegin发散);
                    }
                    else
                    {
                        // At top speed the orb locks onto the player's position at that moment. It
                        // then moves at 0.9 times its final speed, roughly 0.9 * 200 = 180.
                        if (ptp[c] == null) ptp[c] = new Ptp.PtpOneTime(pBg[c], Game1.Braver.PReal);

                        ptp[c].Update_always(enySpd[c] * 0.9f, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);

                        DarkBlt(ptp[c].RealPos);
                        listBlt2[c].Draw(ptp[c].RealPos, _isHp0,isBegin发散);
                    }
                }
        }

        /// <summary>
        /// The orb is four dark particles stacked at one point, and that point is registered with
        /// Game1.coll for player collision.
        /// </summary>
        private void DarkBlt(Microsoft.Xna.Framework.Vector2 _p)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, 1, Microsoft.Xna.Framework.Color.White);
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, 1, Microsoft.Xna.Framework.Color.White);
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, 1, Microsoft.Xna.Framework.Color.White);
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, 1, Microsoft.Xna.Framework.Color.White);

            Game1.coll._04x04_ForBraver(_p);
        }

        /// <summary>
        /// IsLast latches from the last orb's trail, and only after that orb has locked on.
        /// </summary>
        private void chkIsLast()
        {
            if (!IsLast)
                if (ptp != null)
                    if (ptp[this.Count1 - 1] != null)
                        if (listBlt2[this.Count1 - 1] != null)
                            IsLast = listBlt2[this.Count1 - 1].IsLast;
        }

        private void chkIsOver()
        {
            if (!IsOver)
                if (ptp != null)
                    if (ptp[this.Count1 - 1] != null)
                        if (listBlt2[this.Count1 - 1] != null)
                            IsOver = listBlt2[this.Count1 - 1].IsOver;
        }


        /// <summary>
        /// Latches once the last orb's trail has placed its final bullet, and it takes effect in
        /// this same call's loop.
        /// </summary>
        private void chkIsBegin发散()
        {
            if (!isBegin发散)
                if (!IsOver)
                    if (ptp != null)
                        if (listBlt2[this.Count1 - 1] != null)
                            if (listBlt2[this.Count1 - 1].RealPos != null)
                            {
                                tmp1 = listBlt2[this.Count1 - 1].RealPos.Length;

                                var tmp = listBlt2[this.Count1 - 1].RealPos[tmp1 - 1];

                                if (listBlt2[this.Count1 - 1].RealPos[tmp1 - 1].X != 9999)
                                    isBegin发散 = true;
                            }
        }
    }

    public class _05_光球跟踪_Blt2
    {
        public bool IsLast = false;
        public bool IsOver = false;



        const int BCount = 75;
        /// <summary>
        /// Bullet c is released once the previous counter passes c * itv, e.g. bullet 10 once
        /// fBltTimes[9] &gt; 0.0064.
        /// </summary>
        const float itv = 0.00064f;
        const float spd2 = 90;

        float[] fBltTimes;
        /// <summary>
        /// One random index per bullet into the Cir.c0360 tables, picked at each Init, that sets
        /// both the scatter direction and the sprite rotation.
        /// </summary>
        int[] RanBRo;
        public Microsoft.Xna.Framework.Vector2[] RealPos;
        public bool[] IsStorm;

        bool isLastInit = false;

        public _05_光球跟踪_Blt2()
        {
            fBltTimes = new float[BCount];
            RanBRo = new int[BCount];
        }


        public void Init()
        {
            IsLast = false;
            IsOver = false;

            RealPos = new Microsoft.Xna.Framework.Vector2[BCount];
            IsStorm = new bool[BCount];

            for (int c = 0; c < BCount; c++)
            {
                fBltTimes[c] = 0;
                RealPos[c].X = 9999;
                RanBRo[c] = RanHlp.Int(359);
            }

            isLastInit = false;
        }


        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos,bool _isHp0,bool _isBegin发散)
        {
            if (IsOver) return;

            chkIsLast(); chkLastInit(); chkIsOver();

            // fBltTimes[0] always advances, and each later counter starts only once its
            // predecessor passes c * itv. The loop stops at the first counter still waiting, since
            // none after it can have started.
            if (!_isHp0)
            {
                fBltTimes[0] += Cfg.ItvPlus / Res.W;
                for (int c = 1; c < BCount; c++)
                {
                    if (fBltTimes[c - 1] > c * itv) fBltTimes[c] += Cfg.ItvPlus / Res.W;
                    else break;
                }
            }

            // Each bullet drifts along its own random direction at spd2 * Cfg.ItvPlus per call.
            if (_isBegin发散)
            {
                for (int c = 0; c < BCount; c++)
                {
                    RealPos[c].X += Cir.c0360.x[RanBRo[c]] * spd2 * Cfg.ItvPlus;
                    RealPos[c].Y += Cir.c0360.y[RanBRo[c]] * spd2 * Cfg.ItvPlus;
                }
            }

            for (int c = 1; c < BCount; c++)
                if (fBltTimes[c - 1] > c * itv)
                    DrawBlt不动(c, _enyPos);
        }

        #region DrawBlt移动
        /// <summary>
        /// The first draw pins the bullet to the orb's current position through the 9999 marker,
        /// and after that only the scatter moves it.
        /// </summary>
        private void DrawBlt不动(int _BNum, Microsoft.Xna.Framework.Vector2 _enyPos)
        {
            if (RealPos[_BNum].X == 9999) RealPos[_BNum] = _enyPos;

            Game1.Ctt.c.draw菱形红(RealPos[_BNum], -Cir.c0360.ro[RanBRo[_BNum]] - Cir.c0360.ro[90], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(RealPos[_BNum]);
        }
        #endregion

        #region 按钮
        private void chkIsLast()
        {
            if (!IsLast)
            {
                var tmp = RealPos[BCount - 1];

                if (RealPos[BCount - 1].X != 9999) IsLast = true;
            }
        }

        /// <summary>
        /// Once the final bullet is placed and Chk3000 reports it, Draw returns at once, so no
        /// bullet in this trail draws or collides again.
        /// </summary>
        private void chkIsOver()
        {
            if (!IsOver)
            {
                var tmp = RealPos[BCount - 1];

                if (RealPos[BCount - 1].X != 9999)
                    if (AldeRen.IsOutScr.Chk3000(RealPos[BCount - 1])) IsOver = true;
            }
        }

        private void chkLastInit()
        {
            if (!isLastInit)
            {
                var tmp = RealPos[BCount - 1];

                if (RealPos[BCount - 1].X != 9999) isLastInit = true;
            }
        }
        #endregion
    }
}
