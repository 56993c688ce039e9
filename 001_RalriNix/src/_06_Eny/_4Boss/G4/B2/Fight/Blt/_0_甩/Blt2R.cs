/*
 * Fires rotating fans of bullets from a given point in three variants. Blt2R has 39 streams of 32
 * slots, and Blt1L and Blt1R each have 15 streams of 30 slots. Each stream is a Model whose
 * fRoTimes is a moving index (0 to 3599) into the Cir.c3600 tables. A slot copies that index when
 * it launches and keeps flying along it. Init must run before Draw: it sets each stream's start
 * index, writes X = 9999 to mark every slot unlaunched and clears the IsStorm flags. Draw runs
 * every frame and launches slots in order on a timer; each launched slot moves, is drawn, is
 * collision-checked and turns its stream's index.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._0_甩
{
    public class Blt2R
    {
        /// <summary>
        /// Launch clock. Slot d is launched once this exceeds d * itv, and the clock advances only
        /// while Draw is told hp is not zero.
        /// </summary>
        float fTimes =0;


        /// <summary>
        /// Slots per stream, used as the array size of every Model and IsStorm array and as the
        /// bound of the Init and Draw loops.
        /// </summary>
        const int BNum = 32;
        /// <summary>
        /// Launch spacing on the fTimes clock. The last slot, 31, needs fTimes above 6.82.
        /// </summary>
        const float itv = 0.22f;
        /// <summary>
        /// Turn rate: each RoTimeChk call moves the stream index by Cfg.ItvPlus / Res.W times this
        /// value.
        /// </summary>
        const float roSpd = 130;
        /// <summary>
        /// Distance per unit of Cfg.ItvPlus along a bullet's direction. It is multiplied by Res.W,
        /// while the clock and the turn rate are divided by it.
        /// </summary>
        float spd = 800 * Res.W;

        /// <summary>
        /// Each mNN pairs with the IsStormNN of the same number. A true entry at index d skips slot
        /// d of that stream in Draw: the slot is not moved, drawn or collision-checked, and it no
        /// longer turns the stream.
        /// </summary>
        public Model m01 = new Model(BNum);
        public bool[] IsStorm01 = new bool[BNum];
        public Model m02 = new Model(BNum);
        public bool[] IsStorm02 = new bool[BNum];
        public Model m03 = new Model(BNum);
        public bool[] IsStorm03 = new bool[BNum];
        public Model m04 = new Model(BNum);
        public bool[] IsStorm04 = new bool[BNum];
        public Model m05 = new Model(BNum);
        public bool[] IsStorm05 = new bool[BNum];
        public Model m06 = new Model(BNum);
        public bool[] IsStorm06 = new bool[BNum];
        public Model m07 = new Model(BNum);
        public bool[] IsStorm07 = new bool[BNum];
        public Model m08 = new Model(BNum);
        public bool[] IsStorm08 = new bool[BNum];
        public Model m09 = new Model(BNum);
        public bool[] IsStorm09 = new bool[BNum];
        public Model m10 = new Model(BNum);
        public bool[] IsStorm10 = new bool[BNum];
        public Model m11 = new Model(BNum);
        public bool[] IsStorm11 = new bool[BNum];
        public Model m12 = new Model(BNum);
        public bool[] IsStorm12 = new bool[BNum];
        public Model m13 = new Model(BNum);
        public bool[] IsStorm13 = new bool[BNum];
        public Model m14 = new Model(BNum);
        public bool[] IsStorm14 = new bool[BNum];
        public Model m15 = new Model(BNum);
        public bool[] IsStorm15 = new bool[BNum];
        public Model m16 = new Model(BNum);
        public bool[] IsStorm16 = new bool[BNum];
        public Model m17 = new Model(BNum);
        public bool[] IsStorm17 = new bool[BNum];
        public Model m18 = new Model(BNum);
        public bool[] IsStorm18 = new bool[BNum];

        public Model m19 = new Model(BNum);
        public bool[] IsStorm19 = new bool[BNum];
        public Model m20 = new Model(BNum);
        public bool[] IsStorm20 = new bool[BNum];
        public Model m21 = new Model(BNum);
        public bool[] IsStorm21 = new bool[BNum];
        public Model m22 = new Model(BNum);
        public bool[] IsStorm22 = new bool[BNum];
        public Model m23 = new Model(BNum);
        public bool[] IsStorm23 = new bool[BNum];
        public Model m24 = new Model(BNum);
        public bool[] IsStorm24 = new bool[BNum];
        public Model m25 = new Model(BNum);
        public bool[] IsStorm25 = new bool[BNum];
        public Model m26 = new Model(BNum);
        public bool[] IsStorm26 = new bool[BNum];
        public Model m27 = new Model(BNum);
        public bool[] IsStorm27 = new bool[BNum];
        public Model m28 = new Model(BNum);
        public bool[] IsStorm28 = new bool[BNum];
        public Model m29 = new Model(BNum);
        public bool[] IsStorm29 = new bool[BNum];
        public Model m30 = new Model(BNum);
        public bool[] IsStorm30 = new bool[BNum];
        public Model m31 = new Model(BNum);
        public bool[] IsStorm31 = new bool[BNum];
        public Model m32 = new Model(BNum);
        public bool[] IsStorm32 = new bool[BNum];
        public Model m33 = new Model(BNum);
        public bool[] IsStorm33 = new bool[BNum];

        /// <summary>
        /// m34 to m39 get the lowest start indexes in Init, so they form the low edge of the fan
        /// even though they are processed last.
        /// </summary>
        public Model m34 = new Model(BNum);
        public bool[] IsStorm34 = new bool[BNum];
        public Model m35 = new Model(BNum);
        public bool[] IsStorm35 = new bool[BNum];
        public Model m36 = new Model(BNum);
        public bool[] IsStorm36 = new bool[BNum];
        public Model m37 = new Model(BNum);
        public bool[] IsStorm37 = new bool[BNum];
        public Model m38 = new Model(BNum);
        public bool[] IsStorm38 = new bool[BNum];
        public Model m39 = new Model(BNum);
        public bool[] IsStorm39 = new bool[BNum];



        /// <summary>
        /// ボス出現でコール。
        /// </summary>
        public void Init()
        {
            // Resetting the clock means slot 0 launches on the first Draw that adds a positive
            // amount, since the test is fTimes > 0.
            fTimes = 0;

            // Streams come in trios whose start indexes are 10 apart, and each trio starts 100
            // above the last. For example, m01 to m03 start at 1401, 1411 and 1421, and m04 starts
            // at 1501.
            m01.fRoTimes = 140 * 10 + 1;
            m02.fRoTimes = 141 * 10 + 1;
            m03.fRoTimes = 142 * 10 + 1;
            m04.fRoTimes = 150 * 10 + 1;
            m05.fRoTimes = 151 * 10 + 1;
            m06.fRoTimes = 152 * 10 + 1;

            m07.fRoTimes = 160 * 10 + 1;
            m08.fRoTimes = 161 * 10 + 1;
            m09.fRoTimes = 162 * 10 + 1;
            m10.fRoTimes = 170 * 10 + 1;
            m11.fRoTimes = 171 * 10 + 1;
            m12.fRoTimes = 172 * 10 + 1;

            m13.fRoTimes = 180 * 10 + 1;
            m14.fRoTimes = 181 * 10 + 1;
            m15.fRoTimes = 182 * 10 + 1;
            m16.fRoTimes = 190 * 10 + 1;
            m17.fRoTimes = 191 * 10 + 1;
            m18.fRoTimes = 192 * 10 + 1;

            // m19 to m33 continue the same pattern up to 2421 for m33.
            m19.fRoTimes = 200 * 10 + 1;
            m20.fRoTimes = 201 * 10 + 1;
            m21.fRoTimes = 202 * 10 + 1;
            m22.fRoTimes = 210 * 10 + 1;
            m23.fRoTimes = 211 * 10 + 1;
            m24.fRoTimes = 212 * 10 + 1;

            m25.fRoTimes = 220 * 10 + 1;
            m26.fRoTimes = 221 * 10 + 1;
            m27.fRoTimes = 222 * 10 + 1;
            m28.fRoTimes = 230 * 10 + 1;
            m29.fRoTimes = 231 * 10 + 1;
            m30.fRoTimes = 232 * 10 + 1;

            m31.fRoTimes = 240 * 10 + 1;
            m32.fRoTimes = 241 * 10 + 1;
            m33.fRoTimes = 242 * 10 + 1;

            // m34 to m39 start at 1201 to 1321, so the 13 trios together cover 1201 to 2421.
            m34.fRoTimes = 120 * 10 + 1;
            m35.fRoTimes = 121 * 10 + 1;
            m36.fRoTimes = 122 * 10 + 1;

            m37.fRoTimes = 130 * 10 + 1;
            m38.fRoTimes = 131 * 10 + 1;
            m39.fRoTimes = 132 * 10 + 1;

            // Only X is written, because MovBlt tests X alone against 9999 and then overwrites the
            // whole position when the slot launches.
            for (int c = 0; c < BNum; c++)
            {
                m01.p[c].X = 9999;
                m02.p[c].X = 9999;
                m03.p[c].X = 9999;
                m04.p[c].X = 9999;
                m05.p[c].X = 9999;
                m06.p[c].X = 9999;

                m07.p[c].X = 9999;
                m08.p[c].X = 9999;
                m09.p[c].X = 9999;
                m10.p[c].X = 9999;
                m11.p[c].X = 9999;
                m12.p[c].X = 9999;

                m13.p[c].X = 9999;
                m14.p[c].X = 9999;
                m15.p[c].X = 9999;
                m16.p[c].X = 9999;
                m17.p[c].X = 9999;
                m18.p[c].X = 9999;

                m19.p[c].X = 9999;
                m20.p[c].X = 9999;
                m21.p[c].X = 9999;
                m22.p[c].X = 9999;
                m23.p[c].X = 9999;
                m24.p[c].X = 9999;

                m25.p[c].X = 9999;
                m26.p[c].X = 9999;
                m27.p[c].X = 9999;
                m28.p[c].X = 9999;
                m29.p[c].X = 9999;
                m30.p[c].X = 9999;

                m31.p[c].X = 9999;
                m32.p[c].X = 9999;
                m33.p[c].X = 9999;

                m34.p[c].X = 9999;
                m35.p[c].X = 9999;
                m36.p[c].X = 9999;

                m37.p[c].X = 9999;
                m38.p[c].X = 9999;
                m39.p[c].X = 9999;
            }
            // New all-false arrays let every slot of every stream take part again.
            IsStorm01 = new bool[BNum];
            IsStorm02 = new bool[BNum];
            IsStorm03 = new bool[BNum];
            IsStorm04 = new bool[BNum];
            IsStorm05 = new bool[BNum];
            IsStorm06 = new bool[BNum];

            IsStorm07 = new bool[BNum];
            IsStorm08 = new bool[BNum];
            IsStorm09 = new bool[BNum];
            IsStorm10 = new bool[BNum];
            IsStorm11 = new bool[BNum];
            IsStorm12 = new bool[BNum];

            IsStorm13 = new bool[BNum];
            IsStorm14 = new bool[BNum];
            IsStorm15 = new bool[BNum];
            IsStorm16 = new bool[BNum];
            IsStorm17 = new bool[BNum];
            IsStorm18 = new bool[BNum];

            IsStorm19 = new bool[BNum];
            IsStorm20 = new bool[BNum];
            IsStorm21 = new bool[BNum];
            IsStorm22 = new bool[BNum];
            IsStorm23 = new bool[BNum];
            IsStorm24 = new bool[BNum];

            IsStorm25 = new bool[BNum];
            IsStorm26 = new bool[BNum];
            IsStorm27 = new bool[BNum];
            IsStorm28 = new bool[BNum];
            IsStorm29 = new bool[BNum];
            IsStorm30 = new bool[BNum];

            IsStorm31 = new bool[BNum];
            IsStorm32 = new bool[BNum];
            IsStorm33 = new bool[BNum];

            IsStorm34 = new bool[BNum];
            IsStorm35 = new bool[BNum];
            IsStorm36 = new bool[BNum];

            IsStorm37 = new bool[BNum];
            IsStorm38 = new bool[BNum];
            IsStorm39 = new bool[BNum];
        }


        /// <summary>
        /// 毎ループ実行
        /// </summary>
        public void Draw(Vector2 _p, bool _isHp0)
        {
            // While _isHp0 is true the clock holds, so no further slots launch. Already launched
            // slots keep moving, because the loop below still runs.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W * 10;

            // Slots form the outer loop and streams the inner loop, so every stream handles slot d
            // before any stream reaches slot d + 1.
            for (int d = 0; d < BNum; d++)
            {
                // Example: if ItvPlus / Res.W is 0.01, fTimes grows by 0.1 per frame. Slot 1 then
                // joins on the third frame (0.3 > 0.22) and slot 2 on the fifth (0.5 > 0.44).
                if (fTimes > d * itv)
                {
                    if (!IsStorm01[d])
                    {
                        MovBlt(d, _p, m01);
                        // RoTimeChk runs once for each launched, unfrozen slot. With k such slots
                        // the index turns by k * ItvPlus / Res.W * 130 per frame, and each new
                        // slot takes the index left after the earlier slots turned it in that same
                        // frame.
                        RoTimeChk(m01);
                    }
                    if (!IsStorm02[d])
                    {
                        MovBlt(d, _p, m02);
                        RoTimeChk(m02);
                    }
                    if (!IsStorm03[d])
                    {
                        MovBlt(d, _p, m03);
                        RoTimeChk(m03);
                    }
                    if (!IsStorm04[d])
                    {
                        MovBlt(d, _p, m04);
                        RoTimeChk(m04);
                    }
                    if (!IsStorm05[d])
                    {
                        MovBlt(d, _p, m05);
                        RoTimeChk(m05);
                    }
                    if (!IsStorm06[d])
                    {
                        MovBlt(d, _p, m06);
                        RoTimeChk(m06);
                    }

                    if (!IsStorm07[d])
                    {
                        MovBlt(d, _p, m07);
                        RoTimeChk(m07);
                    }
                    if (!IsStorm08[d])
                    {
                        MovBlt(d, _p, m08);
                        RoTimeChk(m08);
                    }
                    if (!IsStorm09[d])
                    {
                        MovBlt(d, _p, m09);
                        RoTimeChk(m09);
                    }
                    if (!IsStorm10[d])
                    {
                        MovBlt(d, _p, m10);
                        RoTimeChk(m10);
                    }
                    if (!IsStorm11[d])
                    {
                        MovBlt(d, _p, m11);
                        RoTimeChk(m11);
                    }
                    if (!IsStorm12[d])
                    {
                        MovBlt(d, _p, m12);
                        RoTimeChk(m12);
                    }

                    if (!IsStorm13[d])
                    {
                        MovBlt(d, _p, m13);
                        RoTimeChk(m13);
                    }
                    if (!IsStorm14[d])
                    {
                        MovBlt(d, _p, m14);
                        RoTimeChk(m14);
                    }
                    if (!IsStorm15[d])
                    {
                        MovBlt(d, _p, m15);
                        RoTimeChk(m15);
                    }
                    if (!IsStorm16[d])
                    {
                        MovBlt(d, _p, m16);
                        RoTimeChk(m16);
                    }
                    if (!IsStorm17[d])
                    {
                        MovBlt(d, _p, m17);
                        RoTimeChk(m17);
                    }
                    if (!IsStorm18[d])
                    {
                        MovBlt(d, _p, m18);
                        RoTimeChk(m18);
                    }

                    if (!IsStorm19[d])
                    {
                        MovBlt(d, _p, m19);
                        RoTimeChk(m19);
                    }
                    if (!IsStorm20[d])
                    {
                        MovBlt(d, _p, m20);
                        RoTimeChk(m20);
                    }
                    if (!IsStorm21[d])
                    {
                        MovBlt(d, _p, m21);
                        RoTimeChk(m21);
                    }
                    if (!IsStorm22[d])
                    {
                        MovBlt(d, _p, m22);
                        RoTimeChk(m22);
                    }
                    if (!IsStorm23[d])
                    {
                        MovBlt(d, _p, m23);
                        RoTimeChk(m23);
                    }
                    if (!IsStorm24[d])
                    {
                        MovBlt(d, _p, m24);
                        RoTimeChk(m24);
                    }

                    if (!IsStorm25[d])
                    {
                        MovBlt(d, _p, m25);
                        RoTimeChk(m25);
                    }
                    if (!IsStorm26[d])
                    {
                        MovBlt(d, _p, m26);
                        RoTimeChk(m26);
                    }
                    if (!IsStorm27[d])
                    {
                        MovBlt(d, _p, m27);
                        RoTimeChk(m27);
                    }
                    if (!IsStorm28[d])
                    {
                        MovBlt(d, _p, m28);
                        RoTimeChk(m28);
                    }
                    if (!IsStorm29[d])
                    {
                        MovBlt(d, _p, m29);
                        RoTimeChk(m29);
                    }
                    if (!IsStorm30[d])
                    {
                        MovBlt(d, _p, m30);
                        RoTimeChk(m30);
                    }

                    if (!IsStorm31[d])
                    {
                        MovBlt(d, _p, m31);
                        RoTimeChk(m31);
                    }
                    if (!IsStorm32[d])
                    {
                        MovBlt(d, _p, m32);
                        RoTimeChk(m32);
                    }
                    if (!IsStorm33[d])
                    {
                        MovBlt(d, _p, m33);
                        RoTimeChk(m33);
                    }

                    // Order among streams does not change the result, because each stream turns
                    // only its own fRoTimes.
                    if (!IsStorm34[d])
                    {
                        MovBlt(d, _p, m34);
                        RoTimeChk(m34);
                    }
                    if (!IsStorm35[d])
                    {
                        MovBlt(d, _p, m35);
                        RoTimeChk(m35);
                    }
                    if (!IsStorm36[d])
                    {
                        MovBlt(d, _p, m36);
                        RoTimeChk(m36);
                    }

                    if (!IsStorm37[d])
                    {
                        MovBlt(d, _p, m37);
                        RoTimeChk(m37);
                    }
                    if (!IsStorm38[d])
                    {
                        MovBlt(d, _p, m38);
                        RoTimeChk(m38);
                    }
                    if (!IsStorm39[d])
                    {
                        MovBlt(d, _p, m39);
                        RoTimeChk(m39);
                    }
                }
                else
                {
                    // Slots fall due in index order, so once slot d is not yet due, no later slot
                    // is either.
                    return;
                }
            }
        }

        /// <summary>
        /// Seeds a slot on its first visit, then moves it one step along its fixed direction, draws
        /// it and collision-checks it.
        /// </summary>
        private void MovBlt(int i, Vector2 _p, Model _m)
        {
            // X = 9999 is set by Init for every slot and marks a slot that has not launched yet.
            if (_m.p[i].X == 9999)
            {
                _m.p[i] = _p;
                // The sprite rotation is fixed for the bullet's life: the negated sum of the c3600
                // rotation at the launch index and c0360 entry 90. The cast drops the fraction, so
                // 1400.7 reads index 1400.
                _m.fRo[i] = -(Cir.c3600.ro[(int)_m.fRoTimes] + Cir.c0360.ro[90]);
                // The direction is stored per slot, because fRoTimes keeps turning after launch
                // and would otherwise bend the bullet's path.
                _m.intRo[i] = (int)_m.fRoTimes;
            }

            // The move also runs on the seeding frame, so a new bullet is first drawn one step
            // away from _p.
            _m.p[i] += Cir.c3600.cir[_m.intRo[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形紫(_m.p[i], _m.fRo[i], Game1.sbBltA);

            // The collision check runs on every visit, so frozen slots, which Draw skips, are also
            // never hit-tested.
            Game1.coll._04x04_ForBraver(_m.p[i]);
        }

        /// <summary>
        /// Turns the stream to lower indexes. Below 0 it jumps to 3599, which keeps the index
        /// inside the table range. For example, 0.5 minus 1.3 gives -0.8, which becomes 3599 and
        /// drops the remainder.
        /// </summary>
        private void RoTimeChk(Model _m)
        {
            _m.fRoTimes -= Cfg.ItvPlus / Res.W * roSpd;
            if (_m.fRoTimes < 0)
                _m.fRoTimes = 3599;
        }
    }







    /// <summary>
    /// Works the same way as Blt1R: 15 streams of 30 slots at speed 750. The difference is that its
    /// streams start higher and turn toward higher indexes.
    /// </summary>
    public class Blt1L
    {
        /// <summary>
        /// This launch clock is public, unlike the one in Blt2R and Blt1R.
        /// </summary>
        public float fTimes = 0;

        const int BNum = 30;
        const float itv = 0.22f;
        const float roSpd = 130;
        float spd = 750 * Res.W;

        public Model m01 = new Model(BNum);
        public bool[] IsStorm01 = new bool[BNum];
        public Model m02 = new Model(BNum);
        public bool[] IsStorm02 = new bool[BNum];
        public Model m03 = new Model(BNum);
        public bool[] IsStorm03 = new bool[BNum];
        public Model m04 = new Model(BNum);
        public bool[] IsStorm04 = new bool[BNum];
        public Model m05 = new Model(BNum);
        public bool[] IsStorm05 = new bool[BNum];
        public Model m06 = new Model(BNum);
        public bool[] IsStorm06 = new bool[BNum];
        public Model m07 = new Model(BNum);
        public bool[] IsStorm07 = new bool[BNum];
        public Model m08 = new Model(BNum);
        public bool[] IsStorm08 = new bool[BNum];
        public Model m09 = new Model(BNum);
        public bool[] IsStorm09 = new bool[BNum];
        public Model m10 = new Model(BNum);
        public bool[] IsStorm10 = new bool[BNum];
        public Model m11 = new Model(BNum);
        public bool[] IsStorm11 = new bool[BNum];
        public Model m12 = new Model(BNum);
        public bool[] IsStorm12 = new bool[BNum];
        public Model m13 = new Model(BNum);
        public bool[] IsStorm13 = new bool[BNum];
        public Model m14 = new Model(BNum);
        public bool[] IsStorm14 = new bool[BNum];
        public Model m15 = new Model(BNum);
        public bool[] IsStorm15 = new bool[BNum];

        public void Init()
        {
            fTimes = 0;

            // Start indexes come in trios one table step of 10 apart, with each trio 100 lower
            // than the last. They run from 2199, 2189 and 2179 for m01 to m03 down to 1779 for
            // m15.
            m01.fRoTimes = 220 * 10 - 1;
            m02.fRoTimes = 219 * 10 - 1;
            m03.fRoTimes = 218 * 10 - 1;

            m04.fRoTimes = 210 * 10 - 1;
            m05.fRoTimes = 209 * 10 - 1;
            m06.fRoTimes = 208 * 10 - 1;

            m07.fRoTimes = 200 * 10 - 1;
            m08.fRoTimes = 199 * 10 - 1;
            m09.fRoTimes = 198 * 10 - 1;

            m10.fRoTimes = 190 * 10 - 1;
            m11.fRoTimes = 189 * 10 - 1;
            m12.fRoTimes = 188 * 10 - 1;

            m13.fRoTimes = 180 * 10 - 1;
            m14.fRoTimes = 179 * 10 - 1;
            m15.fRoTimes = 178 * 10 - 1;

            // Every slot of all 15 streams is marked unlaunched so that MovBlt seeds it from _p.
            for (int c = 0; c < BNum; c++)
            {
                m01.p[c].X = 9999;
                m02.p[c].X = 9999;
                m03.p[c].X = 9999;
                m04.p[c].X = 9999;
                m05.p[c].X = 9999;
                m06.p[c].X = 9999;
                m07.p[c].X = 9999;
                m08.p[c].X = 9999;
                m09.p[c].X = 9999;
                m10.p[c].X = 9999;
                m11.p[c].X = 9999;
                m12.p[c].X = 9999;
                m13.p[c].X = 9999;
                m14.p[c].X = 9999;
                m15.p[c].X = 9999;
            }
            IsStorm01 = new bool[BNum];
            IsStorm02 = new bool[BNum];
            IsStorm03 = new bool[BNum];
            IsStorm04 = new bool[BNum];
            IsStorm05 = new bool[BNum];
            IsStorm06 = new bool[BNum];
            IsStorm07 = new bool[BNum];
            IsStorm08 = new bool[BNum];
            IsStorm09 = new bool[BNum];
            IsStorm10 = new bool[BNum];
            IsStorm11 = new bool[BNum];
            IsStorm12 = new bool[BNum];
            IsStorm13 = new bool[BNum];
            IsStorm14 = new bool[BNum];
            IsStorm15 = new bool[BNum];
        }

        public void Draw(Vector2 _p, bool _isHp0)
        {
            // As in Blt2R, the clock grows by ItvPlus / Res.W * 10 per frame and freezes while
            // _isHp0 is true.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W * 10;

            for (int d = 0; d < BNum; d++)
            {
                // Slot d is due once fTimes exceeds d * 0.22, so the last slot, 29, needs more
                // than 6.38.
                if (fTimes > d * itv)
                {
                    if (!IsStorm01[d])
                    {
                        MovBlt(d, _p, m01);
                        // As in Blt2R, the turn is applied once per launched, unfrozen slot, so
                        // the turn speeds up as slots launch.
                        RoTimeCheck(m01);
                    }
                    if (!IsStorm02[d])
                    {
                        MovBlt(d, _p, m02);
                        RoTimeCheck(m02);
                    }
                    if (!IsStorm03[d])
                    {
                        MovBlt(d, _p, m03);
                        RoTimeCheck(m03);
                    }
                    if (!IsStorm04[d])
                    {
                        MovBlt(d, _p, m04);
                        RoTimeCheck(m04);
                    }
                    if (!IsStorm05[d])
                    {
                        MovBlt(d, _p, m05);
                        RoTimeCheck(m05);
                    }
                    if (!IsStorm06[d])
                    {
                        MovBlt(d, _p, m06);
                        RoTimeCheck(m06);
                    }
                    if (!IsStorm07[d])
                    {
                        MovBlt(d, _p, m07);
                        RoTimeCheck(m07);
                    }
                    if (!IsStorm08[d])
                    {
                        MovBlt(d, _p, m08);
                        RoTimeCheck(m08);
                    }
                    if (!IsStorm09[d])
                    {
                        MovBlt(d, _p, m09);
                        RoTimeCheck(m09);
                    }
                    if (!IsStorm10[d])
                    {
                        MovBlt(d, _p, m10);
                        RoTimeCheck(m10);
                    }
                    if (!IsStorm11[d])
                    {
                        MovBlt(d, _p, m11);
                        RoTimeCheck(m11);
                    }
                    if (!IsStorm12[d])
                    {
                        MovBlt(d, _p, m12);
                        RoTimeCheck(m12);
                    }
                    if (!IsStorm13[d])
                    {
                        MovBlt(d, _p, m13);
                        RoTimeCheck(m13);
                    }
                    if (!IsStorm14[d])
                    {
                        MovBlt(d, _p, m14);
                        RoTimeCheck(m14);
                    }
                    if (!IsStorm15[d])
                    {
                        MovBlt(d, _p, m15);
                        RoTimeCheck(m15);
                    }
                }
                else
                {
                    return;
                }
            }
        }

        private void MovBlt(int i, Vector2 _p, Model _m)
        {
            if (_m.p[i].X == 9999)
            {
                _m.p[i] = _p;
                // The rotation and direction are read from the stream index as it stands when this
                // slot launches, truncated to an int.
                _m.fRo[i] = -(Cir.c3600.ro[(int)_m.fRoTimes] + Cir.c0360.ro[90]);
                _m.intRo[i] = (int)_m.fRoTimes;
            }

            _m.p[i] += Cir.c3600.cir[_m.intRo[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形紫(_m.p[i], _m.fRo[i], Game1.sbBltA);

            Game1.coll._04x04_ForBraver(_m.p[i]);
        }

        /// <summary>
        /// Turns the stream toward higher indexes. Only a value above 3599 wraps to 0, so 3599.5
        /// still reads index 3599.
        /// </summary>
        private void RoTimeCheck(Model _m)
        {
            _m.fRoTimes += Cfg.ItvPlus / Res.W * roSpd;
            if (_m.fRoTimes > 3599)
                _m.fRoTimes = 0;
        }
    }

    /// <summary>
    /// One stream of bullets. All of its slots share one turning index, and each slot keeps its own
    /// position, rotation and launch direction.
    /// </summary>
    public class Model
    {
        /// <summary>
        /// Current table index of the stream. Owner classes keep it between 0 and 3599, and it
        /// stays 0 until Init sets it.
        /// </summary>
        public float fRoTimes;
        /// <summary>
        /// Slot positions. They start at zero until Init writes X = 9999, so Draw before Init would
        /// move the slots from the origin without seeding them.
        /// </summary>
        public Vector2[] p;
        public float[] fRo;
        /// <summary>
        /// Direction index captured at launch, used as the Cir.c3600.cir entry for every later
        /// move.
        /// </summary>
        public int[] intRo;
        /// <summary>
        /// All three arrays are sized to _num, which must match the owner's slot count used as the
        /// Draw index.
        /// </summary>
        public Model(int _num)
        {
            p = new Vector2[_num];
            fRo = new float[_num];
            intRo = new int[_num];
        }
    }






    /// <summary>
    /// Uses the same first 15 start indexes and the same downward turn as Blt2R, but with 30 slots
    /// and speed 750.
    /// </summary>
    public class Blt1R
    {
        float fTimes = 0;

        const int BNum = 30;
        const float itv = 0.22f;
        const float roSpd = 130;
        float spd = 750 * Res.W;

        public Model m01 = new Model(BNum);
        public bool[] IsStorm01 = new bool[BNum];
        public Model m02 = new Model(BNum);
        public bool[] IsStorm02 = new bool[BNum];
        public Model m03 = new Model(BNum);
        public bool[] IsStorm03 = new bool[BNum];
        public Model m04 = new Model(BNum);
        public bool[] IsStorm04 = new bool[BNum];
        public Model m05 = new Model(BNum);
        public bool[] IsStorm05 = new bool[BNum];
        public Model m06 = new Model(BNum);
        public bool[] IsStorm06 = new bool[BNum];
        public Model m07 = new Model(BNum);
        public bool[] IsStorm07 = new bool[BNum];
        public Model m08 = new Model(BNum);
        public bool[] IsStorm08 = new bool[BNum];
        public Model m09 = new Model(BNum);
        public bool[] IsStorm09 = new bool[BNum];
        public Model m10 = new Model(BNum);
        public bool[] IsStorm10 = new bool[BNum];
        public Model m11 = new Model(BNum);
        public bool[] IsStorm11 = new bool[BNum];
        public Model m12 = new Model(BNum);
        public bool[] IsStorm12 = new bool[BNum];
        public Model m13 = new Model(BNum);
        public bool[] IsStorm13 = new bool[BNum];
        public Model m14 = new Model(BNum);
        public bool[] IsStorm14 = new bool[BNum];
        public Model m15 = new Model(BNum);
        public bool[] IsStorm15 = new bool[BNum];

        public void Init()
        {
            fTimes = 0;

            // m01 to m15 start at 1401 up to 1821, in trios 10 apart that rise by 100 per trio.
            m01.fRoTimes = 140 * 10 + 1;
            m02.fRoTimes = 141 * 10 + 1;
            m03.fRoTimes = 142 * 10 + 1;

            m04.fRoTimes = 150 * 10 + 1;
            m05.fRoTimes = 151 * 10 + 1;
            m06.fRoTimes = 152 * 10 + 1;

            m07.fRoTimes = 160 * 10 + 1;
            m08.fRoTimes = 161 * 10 + 1;
            m09.fRoTimes = 162 * 10 + 1;

            m10.fRoTimes = 170 * 10 + 1;
            m11.fRoTimes = 171 * 10 + 1;
            m12.fRoTimes = 172 * 10 + 1;

            m13.fRoTimes = 180 * 10 + 1;
            m14.fRoTimes = 181 * 10 + 1;
            m15.fRoTimes = 182 * 10 + 1;

            // Writing X = 9999 sends each slot through the seeding branch of MovBlt on its first
            // due frame.
            for (int c = 0; c < BNum; c++)
            {
                m01.p[c].X = 9999;
                m02.p[c].X = 9999;
                m03.p[c].X = 9999;
                m04.p[c].X = 9999;
                m05.p[c].X = 9999;
                m06.p[c].X = 9999;
                m07.p[c].X = 9999;
                m08.p[c].X = 9999;
                m09.p[c].X = 9999;
                m10.p[c].X = 9999;
                m11.p[c].X = 9999;
                m12.p[c].X = 9999;
                m13.p[c].X = 9999;
                m14.p[c].X = 9999;
                m15.p[c].X = 9999;
            }
            IsStorm01 = new bool[BNum];
            IsStorm02 = new bool[BNum];
            IsStorm03 = new bool[BNum];
            IsStorm04 = new bool[BNum];
            IsStorm05 = new bool[BNum];
            IsStorm06 = new bool[BNum];
            IsStorm07 = new bool[BNum];
            IsStorm08 = new bool[BNum];
            IsStorm09 = new bool[BNum];
            IsStorm10 = new bool[BNum];
            IsStorm11 = new bool[BNum];
            IsStorm12 = new bool[BNum];
            IsStorm13 = new bool[BNum];
            IsStorm14 = new bool[BNum];
            IsStorm15 = new bool[BNum];
        }

        public void Draw(Vector2 _p, bool _isHp0)
        {
            // While _isHp0 is true no new slots launch, but the slots already out keep flying and
            // turning their stream.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W * 10;

            for (int d = 0; d < BNum; d++)
            {
                // Once a slot is not yet due, the return below skips every later slot as well.
                if (fTimes > d * itv)
                {
                    if (!IsStorm01[d])
                    {
                        MovBlt(d, _p, m01);
                        // This is called only for slots that are launched and not frozen, so a
                        // stream whose slots are all frozen stops turning.
                        RoTimeCheck(m01);
                    }
                    if (!IsStorm02[d])
                    {
                        MovBlt(d, _p, m02);
                        RoTimeCheck(m02);
                    }
                    if (!IsStorm03[d])
                    {
                        MovBlt(d, _p, m03);
                        RoTimeCheck(m03);
                    }
                    if (!IsStorm04[d])
                    {
                        MovBlt(d, _p, m04);
                        RoTimeCheck(m04);
                    }
                    if (!IsStorm05[d])
                    {
                        MovBlt(d, _p, m05);
                        RoTimeCheck(m05);
                    }
                    if (!IsStorm06[d])
                    {
                        MovBlt(d, _p, m06);
                        RoTimeCheck(m06);
                    }
                    if (!IsStorm07[d])
                    {
                        MovBlt(d, _p, m07);
                        RoTimeCheck(m07);
                    }
                    if (!IsStorm08[d])
                    {
                        MovBlt(d, _p, m08);
                        RoTimeCheck(m08);
                    }
                    if (!IsStorm09[d])
                    {
                        MovBlt(d, _p, m09);
                        RoTimeCheck(m09);
                    }
                    if (!IsStorm10[d])
                    {
                        MovBlt(d, _p, m10);
                        RoTimeCheck(m10);
                    }
                    if (!IsStorm11[d])
                    {
                        MovBlt(d, _p, m11);
                        RoTimeCheck(m11);
                    }
                    if (!IsStorm12[d])
                    {
                        MovBlt(d, _p, m12);
                        RoTimeCheck(m12);
                    }
                    if (!IsStorm13[d])
                    {
                        MovBlt(d, _p, m13);
                        RoTimeCheck(m13);
                    }
                    if (!IsStorm14[d])
                    {
                        MovBlt(d, _p, m14);
                        RoTimeCheck(m14);
                    }
                    if (!IsStorm15[d])
                    {
                        MovBlt(d, _p, m15);
                        RoTimeCheck(m15);
                    }
                }
                else
                {
                    return;
                }
            }
        }

        private void MovBlt(int i, Vector2 _p, Model _m)
        {
            // An unlaunched slot takes _p as its position and copies the stream's current index as
            // its fixed direction.
            if (_m.p[i].X == 9999)
            {
                _m.p[i] = _p;
                _m.fRo[i] = -(Cir.c3600.ro[(int)_m.fRoTimes] + Cir.c0360.ro[90]);
                _m.intRo[i] = (int)_m.fRoTimes;
            }

            // Step length is Cfg.ItvPlus * spd, applied along the direction chosen at launch.
            _m.p[i] += Cir.c3600.cir[_m.intRo[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形紫(_m.p[i], _m.fRo[i], Game1.sbBltA);

            Game1.coll._04x04_ForBraver(_m.p[i]);
        }

        private void RoTimeCheck(Model _m)
        {
            // Turns the stream toward lower indexes. Any negative value wraps to 3599, so the cast
            // in MovBlt always reads a valid index.
            _m.fRoTimes -= Cfg.ItvPlus / Res.W * roSpd;
            if (_m.fRoTimes < 0)
                _m.fRoTimes = 3599;
        }
    }
}
