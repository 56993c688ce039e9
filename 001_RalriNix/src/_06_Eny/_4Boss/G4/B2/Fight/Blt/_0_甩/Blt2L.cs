/*
 * Drives a rotating bullet pattern around the boss. Init gives each of the 39 Model streams a
 * start direction, marks its 32 bullet slots unspawned and clears the IsStorm flags; after that,
 * Draw is called each frame with the boss position. Draw advances a shared release clock and walks
 * the bullet indices in order. For each released slot of each stream, it calls MovBlt to spawn,
 * move, draw and collision-check the bullet, then RoTimeCheck to turn that stream's direction. A
 * bullet keeps the stream direction it had at spawn, so a stream's successive bullets fan out as
 * its direction turns.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._0_甩
{
    /// <summary>
    /// Sweep pattern: 39 streams of 32 bullets, each stream's direction turning steadily around the
    /// 3600-step circle.
    /// </summary>
    public class Blt2L
    {
        /// <summary>
        /// Grows ten times faster than real time, so bullet i is released after i * 0.022 real
        /// seconds.
        /// </summary>
        public float fTimes;

        /// <summary>
        /// Number of bullets per stream and the bound of each per-bullet loop here. The field
        /// initializers hard-code 32 for the Model and IsStorm sizes, while Init reallocates
        /// IsStorm with BNum, so the two values must stay equal or the loops and arrays disagree.
        /// </summary>
        private const int BNum = 32;
        /// <summary>
        /// Release spacing measured on fTimes. Bullet i is due once fTimes exceeds i * 0.22, so the
        /// last bullet, i = 31, needs fTimes above 6.82.
        /// </summary>
        private const float itv = 0.22f;
        /// <summary>
        /// Scaled by AldeRen.Res.W here, while the clocks divide by it; bullet speed and timing
        /// therefore scale differently with resolution.
        /// </summary>
        private float spd = 800 * AldeRen.Res.W;
        /// <summary>
        /// Turn step added to a stream's fRoTimes on each RoTimeCheck call, scaled by Cfg.ItvPlus /
        /// AldeRen.Res.W. For example, with a step of 0.01 one active bullet adds 1.3 per frame,
        /// while 32 active bullets add 41.6.
        /// </summary>
        private const float roSpd = 130f;

        /// <summary>
        /// Each Model goes with its own IsStorm array of the same 32-slot size, and both are
        /// indexed by bullet number.
        /// </summary>
        public Model m01 = new Model(32); public bool[] IsStorm01 = new bool[32];
        public Model m02 = new Model(32); public bool[] IsStorm02 = new bool[32];
        public Model m03 = new Model(32); public bool[] IsStorm03 = new bool[32];
        public Model m04 = new Model(32); public bool[] IsStorm04 = new bool[32];
        public Model m05 = new Model(32); public bool[] IsStorm05 = new bool[32];
        public Model m06 = new Model(32); public bool[] IsStorm06 = new bool[32];
        public Model m07 = new Model(32); public bool[] IsStorm07 = new bool[32];
        public Model m08 = new Model(32); public bool[] IsStorm08 = new bool[32];
        public Model m09 = new Model(32); public bool[] IsStorm09 = new bool[32];

        public Model m10 = new Model(32); public bool[] IsStorm10 = new bool[32];
        public Model m11 = new Model(32); public bool[] IsStorm11 = new bool[32];
        public Model m12 = new Model(32); public bool[] IsStorm12 = new bool[32];
        public Model m13 = new Model(32); public bool[] IsStorm13 = new bool[32];
        public Model m14 = new Model(32); public bool[] IsStorm14 = new bool[32];
        public Model m15 = new Model(32); public bool[] IsStorm15 = new bool[32];
        public Model m16 = new Model(32); public bool[] IsStorm16 = new bool[32];
        public Model m17 = new Model(32); public bool[] IsStorm17 = new bool[32];
        public Model m18 = new Model(32); public bool[] IsStorm18 = new bool[32];

        public Model m19 = new Model(32); public bool[] IsStorm19 = new bool[32];
        public Model m20 = new Model(32); public bool[] IsStorm20 = new bool[32];
        public Model m21 = new Model(32); public bool[] IsStorm21 = new bool[32];
        public Model m22 = new Model(32); public bool[] IsStorm22 = new bool[32];
        public Model m23 = new Model(32); public bool[] IsStorm23 = new bool[32];
        public Model m24 = new Model(32); public bool[] IsStorm24 = new bool[32];
        public Model m25 = new Model(32); public bool[] IsStorm25 = new bool[32];
        public Model m26 = new Model(32); public bool[] IsStorm26 = new bool[32];
        public Model m27 = new Model(32); public bool[] IsStorm27 = new bool[32];

        public Model m28 = new Model(32); public bool[] IsStorm28 = new bool[32];
        public Model m29 = new Model(32); public bool[] IsStorm29 = new bool[32];
        public Model m30 = new Model(32); public bool[] IsStorm30 = new bool[32];
        public Model m31 = new Model(32); public bool[] IsStorm31 = new bool[32];
        public Model m32 = new Model(32); public bool[] IsStorm32 = new bool[32];
        public Model m33 = new Model(32); public bool[] IsStorm33 = new bool[32];
        public Model m34 = new Model(32); public bool[] IsStorm34 = new bool[32];
        public Model m35 = new Model(32); public bool[] IsStorm35 = new bool[32];
        public Model m36 = new Model(32); public bool[] IsStorm36 = new bool[32];

        public Model m37 = new Model(32); public bool[] IsStorm37 = new bool[32];
        public Model m38 = new Model(32); public bool[] IsStorm38 = new bool[32];
        public Model m39 = new Model(32); public bool[] IsStorm39 = new bool[32];

        /// <summary>
        /// Leaves setup to Init. Start directions and the 9999 spawn marker are assigned only
        /// there, so Draw depends on Init having run.
        /// </summary>
        public Blt2L() { }

        /// <summary>
        /// BNum：32
        /// itv：0.22f
        /// spd：800
        /// </summary>
        public void Init()
        {
            // Zeroing the clock restarts the release schedule from bullet 0. Bullets already out
            // are not removed here, but when released again they are placed back at the boss
            // because of the marker set below.
            this.fTimes = 0;

            // The streams form thirteen groups of three spaced 10 steps apart, with the groups 100
            // steps apart and starting at 1179..2399. Only the start values differ, since every
            // stream turns at the same rate.
            this.m34.fRoTimes = 2399;
            this.m35.fRoTimes = 2389;
            this.m36.fRoTimes = 2379;

            this.m37.fRoTimes = 2299;
            this.m38.fRoTimes = 2289;
            this.m39.fRoTimes = 2279;

            // m01 to m03 form the third group from the top, so field order does not follow
            // direction order: m34 to m36 lead and m31 to m33 trail.
            this.m01.fRoTimes = 2199;
            this.m02.fRoTimes = 2189;
            this.m03.fRoTimes = 2179;

            this.m04.fRoTimes = 2099;
            this.m05.fRoTimes = 2089;
            this.m06.fRoTimes = 2079;

            this.m07.fRoTimes = 1999;
            this.m08.fRoTimes = 1989;
            this.m09.fRoTimes = 1979;

            this.m10.fRoTimes = 1899;
            this.m11.fRoTimes = 1889;
            this.m12.fRoTimes = 1879;

            this.m13.fRoTimes = 1799;
            this.m14.fRoTimes = 1789;
            this.m15.fRoTimes = 1779;

            this.m16.fRoTimes = 1699;
            this.m17.fRoTimes = 1689;
            this.m18.fRoTimes = 1679;

            this.m19.fRoTimes = 1599;
            this.m20.fRoTimes = 1589;
            this.m21.fRoTimes = 1579;

            this.m22.fRoTimes = 1499;
            this.m23.fRoTimes = 1489;
            this.m24.fRoTimes = 1479;

            this.m25.fRoTimes = 1399;
            this.m26.fRoTimes = 1389;
            this.m27.fRoTimes = 1379;

            this.m28.fRoTimes = 1299;
            this.m29.fRoTimes = 1289;
            this.m30.fRoTimes = 1279;

            // Lowest group, 1179 to 1199, so at the start the streams cover a 1220-step arc from
            // 1179 to 2399.
            this.m31.fRoTimes = 1199;
            this.m32.fRoTimes = 1189;
            this.m33.fRoTimes = 1179;

            // Marks every bullet unspawned so MovBlt places it at the boss on its next release.
            for (int i = 0; i < BNum; i++)
            {
                // Only X is reset. That is enough because MovBlt tests X alone and then overwrites
                // the whole vector with the boss position.
                this.m01.p[i].X = 9999;
                this.m02.p[i].X = 9999;
                this.m03.p[i].X = 9999;
                this.m04.p[i].X = 9999;
                this.m05.p[i].X = 9999;
                this.m06.p[i].X = 9999;
                this.m07.p[i].X = 9999;
                this.m08.p[i].X = 9999;
                this.m09.p[i].X = 9999;
                this.m10.p[i].X = 9999;
                this.m11.p[i].X = 9999;
                this.m12.p[i].X = 9999;
                this.m13.p[i].X = 9999;
                this.m14.p[i].X = 9999;
                this.m15.p[i].X = 9999;
                this.m16.p[i].X = 9999;
                this.m17.p[i].X = 9999;
                this.m18.p[i].X = 9999;
                this.m19.p[i].X = 9999;
                this.m20.p[i].X = 9999;
                this.m21.p[i].X = 9999;
                this.m22.p[i].X = 9999;
                this.m23.p[i].X = 9999;
                this.m24.p[i].X = 9999;
                this.m25.p[i].X = 9999;
                this.m26.p[i].X = 9999;
                this.m27.p[i].X = 9999;
                this.m28.p[i].X = 9999;
                this.m29.p[i].X = 9999;
                this.m30.p[i].X = 9999;
                this.m31.p[i].X = 9999;
                this.m32.p[i].X = 9999;
                this.m33.p[i].X = 9999;
                this.m34.p[i].X = 9999;
                this.m35.p[i].X = 9999;
                this.m36.p[i].X = 9999;
                this.m37.p[i].X = 9999;
                this.m38.p[i].X = 9999;
                this.m39.p[i].X = 9999;
            }
            // Arrays are reallocated rather than cleared, which also restores the all-false state.
            this.IsStorm01 = new bool[BNum];
            this.IsStorm02 = new bool[BNum];
            this.IsStorm03 = new bool[BNum];
            this.IsStorm04 = new bool[BNum];
            this.IsStorm05 = new bool[BNum];
            this.IsStorm06 = new bool[BNum];
            this.IsStorm07 = new bool[BNum];
            this.IsStorm08 = new bool[BNum];
            this.IsStorm09 = new bool[BNum];
            this.IsStorm10 = new bool[BNum];
            this.IsStorm11 = new bool[BNum];
            this.IsStorm12 = new bool[BNum];
            this.IsStorm13 = new bool[BNum];
            this.IsStorm14 = new bool[BNum];
            this.IsStorm15 = new bool[BNum];
            this.IsStorm16 = new bool[BNum];
            this.IsStorm17 = new bool[BNum];
            this.IsStorm18 = new bool[BNum];
            this.IsStorm19 = new bool[BNum];
            this.IsStorm20 = new bool[BNum];
            this.IsStorm21 = new bool[BNum];
            this.IsStorm22 = new bool[BNum];
            this.IsStorm23 = new bool[BNum];
            this.IsStorm24 = new bool[BNum];
            this.IsStorm25 = new bool[BNum];
            this.IsStorm26 = new bool[BNum];
            this.IsStorm27 = new bool[BNum];
            this.IsStorm28 = new bool[BNum];
            this.IsStorm29 = new bool[BNum];
            this.IsStorm30 = new bool[BNum];
            this.IsStorm31 = new bool[BNum];
            this.IsStorm32 = new bool[BNum];
            this.IsStorm33 = new bool[BNum];
            this.IsStorm34 = new bool[BNum];
            this.IsStorm35 = new bool[BNum];
            this.IsStorm36 = new bool[BNum];
            this.IsStorm37 = new bool[BNum];
            this.IsStorm38 = new bool[BNum];
            this.IsStorm39 = new bool[BNum];
        }

        /// <summary>
        /// Bullet i of every stream is released together once fTimes passes i * itv; the first
        /// bullet not yet due ends the loop.
        /// </summary>
        public void Draw(Vector2 _p, bool _isHp0)
        {
            
            // While _isHp0 is true the clock pauses and no new bullets are released, yet the loop
            // below still moves, draws and checks every bullet already out. Example: a step of
            // 0.016 adds 0.16, so a new bullet index becomes due about every 1.4 frames.
            if (!_isHp0) this.fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10f;
            // Bullet index is the outer loop and stream the inner one, so in each frame bullet 0
            // of all 39 streams is handled before bullet 1 of any stream.
            for (int i = 0; i < BNum; i++)
            {
                // Strict comparison. With fTimes at 0.3, bullets 0 and 1 are due but bullet 2,
                // whose threshold is 0.44, is not.
                if (this.fTimes > i * itv)
                {
                    // A set IsStorm flag skips the bullet entirely. It is not moved, drawn or
                    // collision-checked, and it no longer turns its stream.
                    if (!this.IsStorm01[i])
                    {
                        // MovBlt runs before RoTimeCheck, so a bullet spawned this frame takes the
                        // direction as it stood before this bullet's own turn step.
                        this.MovBlt(i, _p, m01);
                        // Each stream's direction advances once for each active bullet this frame,
                        // so the more bullets are out, the faster the stream turns.
                        this.RoTimeCheck(m01);
                    }
                    if (!this.IsStorm02[i])
                    {
                        this.MovBlt(i, _p, m02);
                        this.RoTimeCheck(m02);
                    }
                    if (!this.IsStorm03[i])
                    {
                        this.MovBlt(i, _p, m03);
                        this.RoTimeCheck(m03);
                    }
                    if (!this.IsStorm04[i])
                    {
                        this.MovBlt(i, _p, m04);
                        this.RoTimeCheck(m04);
                    }
                    if (!this.IsStorm05[i])
                    {
                        this.MovBlt(i, _p, m05);
                        this.RoTimeCheck(m05);
                    }
                    if (!this.IsStorm06[i])
                    {
                        this.MovBlt(i, _p, m06);
                        this.RoTimeCheck(m06);
                    }
                    if (!this.IsStorm07[i])
                    {
                        this.MovBlt(i, _p, m07);
                        this.RoTimeCheck(m07);
                    }
                    if (!this.IsStorm08[i])
                    {
                        this.MovBlt(i, _p, m08);
                        this.RoTimeCheck(m08);
                    }
                    if (!this.IsStorm09[i])
                    {
                        this.MovBlt(i, _p, m09);
                        this.RoTimeCheck(m09);
                    }
                    if (!this.IsStorm10[i])
                    {
                        this.MovBlt(i, _p, m10);
                        this.RoTimeCheck(m10);
                    }
                    if (!this.IsStorm11[i])
                    {
                        this.MovBlt(i, _p, m11);
                        this.RoTimeCheck(m11);
                    }
                    if (!this.IsStorm12[i])
                    {
                        this.MovBlt(i, _p, m12);
                        this.RoTimeCheck(m12);
                    }
                    if (!this.IsStorm13[i])
                    {
                        this.MovBlt(i, _p, m13);
                        this.RoTimeCheck(m13);
                    }
                    if (!this.IsStorm14[i])
                    {
                        this.MovBlt(i, _p, m14);
                        this.RoTimeCheck(m14);
                    }
                    if (!this.IsStorm15[i])
                    {
                        this.MovBlt(i, _p, m15);
                        this.RoTimeCheck(m15);
                    }
                    if (!this.IsStorm16[i])
                    {
                        this.MovBlt(i, _p, m16);
                        this.RoTimeCheck(m16);
                    }
                    if (!this.IsStorm17[i])
                    {
                        this.MovBlt(i, _p, m17);
                        this.RoTimeCheck(m17);
                    }
                    if (!this.IsStorm18[i])
                    {
                        this.MovBlt(i, _p, m18);
                        this.RoTimeCheck(m18);
                    }
                    if (!this.IsStorm19[i])
                    {
                        this.MovBlt(i, _p, m19);
                        this.RoTimeCheck(m19);
                    }
                    if (!this.IsStorm20[i])
                    {
                        this.MovBlt(i, _p, m20);
                        this.RoTimeCheck(m20);
                    }
                    if (!this.IsStorm21[i])
                    {
                        this.MovBlt(i, _p, m21);
                        this.RoTimeCheck(m21);
                    }
                    if (!this.IsStorm22[i])
                    {
                        this.MovBlt(i, _p, m22);
                        this.RoTimeCheck(m22);
                    }
                    if (!this.IsStorm23[i])
                    {
                        this.MovBlt(i, _p, m23);
                        this.RoTimeCheck(m23);
                    }
                    if (!this.IsStorm24[i])
                    {
                        this.MovBlt(i, _p, m24);
                        this.RoTimeCheck(m24);
                    }
                    if (!this.IsStorm25[i])
                    {
                        this.MovBlt(i, _p, m25);
                        this.RoTimeCheck(m25);
                    }
                    if (!this.IsStorm26[i])
                    {
                        this.MovBlt(i, _p, m26);
                        this.RoTimeCheck(m26);
                    }
                    if (!this.IsStorm27[i])
                    {
                        this.MovBlt(i, _p, m27);
                        this.RoTimeCheck(m27);
                    }
                    if (!this.IsStorm28[i])
                    {
                        this.MovBlt(i, _p, m28);
                        this.RoTimeCheck(m28);
                    }
                    if (!this.IsStorm29[i])
                    {
                        this.MovBlt(i, _p, m29);
                        this.RoTimeCheck(m29);
                    }
                    if (!this.IsStorm30[i])
                    {
                        this.MovBlt(i, _p, m30);
                        this.RoTimeCheck(m30);
                    }
                    if (!this.IsStorm31[i])
                    {
                        this.MovBlt(i, _p, m31);
                        this.RoTimeCheck(m31);
                    }
                    if (!this.IsStorm32[i])
                    {
                        this.MovBlt(i, _p, m32);
                        this.RoTimeCheck(m32);
                    }
                    if (!this.IsStorm33[i])
                    {
                        this.MovBlt(i, _p, m33);
                        this.RoTimeCheck(m33);
                    }
                    if (!this.IsStorm34[i])
                    {
                        this.MovBlt(i, _p, m34);
                        this.RoTimeCheck(m34);
                    }
                    if (!this.IsStorm35[i])
                    {
                        this.MovBlt(i, _p, m35);
                        this.RoTimeCheck(m35);
                    }
                    if (!this.IsStorm36[i])
                    {
                        this.MovBlt(i, _p, m36);
                        this.RoTimeCheck(m36);
                    }
                    if (!this.IsStorm37[i])
                    {
                        this.MovBlt(i, _p, m37);
                        this.RoTimeCheck(m37);
                    }
                    if (!this.IsStorm38[i])
                    {
                        this.MovBlt(i, _p, m38);
                        this.RoTimeCheck(m38);
                    }
                    if (!this.IsStorm39[i])
                    {
                        this.MovBlt(i, _p, m39);
                        this.RoTimeCheck(m39);
                    }
                }
                else break;
            }
        }

        /// <summary>
        /// On its first frame a bullet fixes its heading from the stream's current direction. The
        /// sprite rotation is that angle plus a 90-step offset, negated, to match the sprite's
        /// orientation.
        /// </summary>
        private void MovBlt(int i, Vector2 _p,Model _m) //D移动子弹
        {
            // Sentinel test: X equal to 9999 means the slot has not been placed since Init.
            if (_m.p[i].X == 9999)
            {
                // The bullet starts at the position Draw received on the frame it was released.
                // Later boss movement does not pull it along.
                _m.p[i] = _p;
                // fRoTimes is truncated for the table lookup, so 1179.8 reads entry 1179. This
                // stored rotation is used only for drawing.
                _m.fRo[i] = -(AldeRen.Cir.c3600.ro[(int)_m.fRoTimes] + AldeRen.Cir.c0360.ro[90]);
                // Movement reads this saved, truncated index rather than fRoTimes, which
                // RoTimeCheck keeps changing on later calls.
                _m.intRo[i] = (int)_m.fRoTimes;
            }

            // The heading stays fixed after spawn, so each bullet flies in a straight line.
            _m.p[i] += AldeRen.Cir.c3600.cir[_m.intRo[i]] * Cfg.ItvPlus * this.spd;
            // Drawn after this frame's move, so a newly placed bullet first appears one movement
            // step out from the boss.
            Game1.Ctt.c.draw菱形紫(_m.p[i], _m.fRo[i], Game1.sbBltA);

            // Collision is checked each frame at the same moved position that was just drawn.
            Game1.coll._04x04_ForBraver(_m.p[i]);
        }

        /// <summary>
        /// The direction wraps from above 3599 back to 0. Values between 3599 and 3600 still
        /// truncate to 3599, so the table index stays in range.
        /// </summary>
        private void RoTimeCheck(Model _m)
        {
            // Example: a step of 0.02 adds 2.6 per call, so a stream with one active bullet covers
            // the 3600 steps in about 1385 calls.
            _m.fRoTimes += Cfg.ItvPlus / AldeRen.Res.W * roSpd;
            // The overshoot is dropped rather than carried over, so 3600.4 becomes 0, not 0.4.
            if (_m.fRoTimes > 3599) _m.fRoTimes = 0;
        }



    }
}
