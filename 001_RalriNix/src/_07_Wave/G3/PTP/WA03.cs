/*
 * Defines enemy waves, each deriving from WaveBase and owning a fixed set of enemy objects built
 * in its constructor from scaled screen points, an hp value, a speed and _prm multiplied by the
 * inherited nextPrm. Init runs BaseInit and then every enemy's Init. Draw runs BaseDraw and passes
 * its string on to the enemies. Several waves stagger their enemies: each one is drawn only after
 * the one before it reports TimeChk, and the chain stops at the first that does not. IsOver and
 * the IsFirst/IsLast properties let a caller poll progress through the enemies' own IsBegin and
 * IsOver flags.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using AldeRen;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._06_Eny._3C.G3.往返向下_左右左右;
using RalriNix._06_Eny._3C.G3.往返向下_右左右左;
using RalriNix._06_Eny._3C.G3.屏中心圆环PTP_Braver1_Type1;

namespace RalriNix._07_Wave.G3.PTP
{
    /// <summary>
    /// Six enemies enter above the top edge at design y -20 from different x positions, pass
    /// through separate middle points and share the same third point (150, 300); all receive
    /// 二段之间停留时间 = 2.
    /// </summary>
    public class _03六个依次出现两段 : WaveBase
    {
        #region Field..
        /// <summary>
        /// Scratch points reused for every enemy. Vector2 is a struct, so each constructor call
        /// receives the values current at that moment, and reassigning them for the next enemy does
        /// not alter enemies already built.
        /// </summary>
        Vector2 v1;
        Vector2 v2;
        Vector2 v3;

        public _06_Eny._3C.G3.一个出现两段.EN w0;
        public _06_Eny._3C.G3.一个出现两段.EN w1;
        public _06_Eny._3C.G3.一个出现两段.EN w2;
        public _06_Eny._3C.G3.一个出现两段.EN w3;
        public _06_Eny._3C.G3.一个出现两段.EN w4;
        public _06_Eny._3C.G3.一个出现两段.EN w5;

        /// <summary>
        /// These read only w0 and w5, which are the first and last links of the Draw chain.
        /// </summary>
        public bool IsFirstBegin { get { return w0.IsBegin; } }
        public bool IsFirstEnd { get { return w0.IsOver; } }
        public bool IsLastBegin { get { return w5.IsBegin; } }
        public bool IsLastEnd { get { return w5.IsOver; } }

        /// <summary>
        /// True only once all six enemies report IsOver; a single unfinished enemy keeps the wave
        /// running.
        /// </summary>
        public bool IsOver
        {
            get
            {
                return
                    w0.IsOver &&
                    w1.IsOver &&
                    w2.IsOver &&
                    w3.IsOver &&
                    w4.IsOver &&
                    w5.IsOver;
            }
        }

        /// <summary>
        /// Matches the six enemy fields w0 to w5.
        /// </summary>
        public int EnyCount = 6;
        float 二段之间停留时间 = 2;

        /// <summary>
        /// hp and spd are assigned first because each enemy constructor below reads the inherited
        /// fields, not the parameters. Every enemy gets the same hp, spd, _prm * nextPrm and
        /// _score; only the id string and the points differ.
        /// </summary>
        public _03六个依次出现两段(float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;

            v1 = makePos(250f, -20f);
            v2 = makePos(280f, 130f);
            v3 = makePos(150f, 300f);
            // Id strings run "0" to "5" in field order.
            w0 = new _06_Eny._3C.G3.一个出现两段.EN("0", hp, _prm * nextPrm, EBrkType.b3, spd, 二段之间停留时间, v1, v2, v3, _score);

            v1 = makePos(303f, -20f);
            v2 = makePos(333f, 80f);
            v3 = makePos(150f, 300f);
            w1 = new _06_Eny._3C.G3.一个出现两段.EN("1", hp, _prm * nextPrm, EBrkType.b3, spd, 二段之间停留时间, v1, v2, v3, _score);

            v1 = makePos(496f, -20f);
            v2 = makePos(396f, 71f);
            v3 = makePos(150f, 300f);
            w2 = new _06_Eny._3C.G3.一个出现两段.EN("2", hp, _prm * nextPrm, EBrkType.b3, spd, 二段之间停留时间, v1, v2, v3, _score);

            v1 = makePos(483f, -20f);
            v2 = makePos(443f, 89f);
            v3 = makePos(150f, 300f);
            w3 = new _06_Eny._3C.G3.一个出现两段.EN("3", hp, _prm * nextPrm, EBrkType.b3, spd, 二段之间停留时间, v1, v2, v3, _score);

            v1 = makePos(535f, -20f);
            v2 = makePos(485f, 138f);
            v3 = makePos(150f, 300f);
            w4 = new _06_Eny._3C.G3.一个出现两段.EN("4", hp, _prm * nextPrm, EBrkType.b3, spd, 二段之间停留时间, v1, v2, v3, _score);

            v1 = makePos(585f, -20f);
            v2 = makePos(520f, 173f);
            v3 = makePos(150f, 300f);
            w5 = new _06_Eny._3C.G3.一个出现两段.EN("5", hp, _prm * nextPrm, EBrkType.b3, spd, 二段之间停留时间, v1, v2, v3, _score);
        }
        #endregion

        public void Init()
        {
            BaseInit();

            w0.Init();
            w1.Init();
            w2.Init();
            w3.Init();
            w4.Init();
            w5.Init();
        }

        public void Draw(string _s)
        {
            BaseDraw();

            // w0 is always drawn, and each enemy's TimeChk is read right after its own Draw call.
            // The first false returns early: if w0 and w1 pass but w2 fails, then w0, w1 and w2
            // are drawn and w3 to w5 are skipped this call.
            w0.Draw(_s); if (w0.TimeChk) w1.Draw(_s); else return;
            if (w1.TimeChk) w2.Draw(_s); else return;
            if (w2.TimeChk) w3.Draw(_s); else return;
            if (w3.TimeChk) w4.Draw(_s); else return;
            if (w4.TimeChk) w5.Draw(_s); else return;
            if (w5.TimeChk) { }
        }

        /// <summary>
        /// Multiplies componentwise by Res.V2; with Res.V2 at (2, 1.5), makePos(250, -20) gives
        /// (500, -30).
        /// </summary>
        Vector2 makePos(float _x, float _y)
        {
            return new Vector2(_x, _y) * Res.V2;
        }
    }

    /// <summary>
    /// Three enemies in columns at the screen centre x and at plus and minus 105 * Res.W, each
    /// given y points -20, 50 and 100 scaled by Res.H, with 二段之间停留时间 = 0. Positions are offset from
    /// Res.ScrCenter.X and scaled per axis, not passed through a makePos helper.
    /// </summary>
    public class _04三向下直行 : WaveBase
    {
        #region Field..
        Vector2 v1;
        Vector2 v2;
        Vector2 v3;

        public _06_Eny._3C.G3.一个出现两段.EN w0;
        public _06_Eny._3C.G3.一个出现两段.EN w1;
        public _06_Eny._3C.G3.一个出现两段.EN w2;

        public bool IsFirstBegin { get { return w0.IsBegin; } }
        public bool IsFirstEnd { get { return w0.IsOver; } }
        public bool IsLastBegin { get { return w2.IsBegin; } }
        public bool IsLastEnd { get { return w2.IsOver; } }

        public bool IsOver
        {
            get
            {
                return
                    w0.IsOver &&
                    w1.IsOver &&
                    w2.IsOver;
            }
        }

        /// <summary>
        /// Zero is passed to all three enemies.
        /// </summary>
        float 二段之间停留时间 = 0;

        public _04三向下直行(float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;

            v1 = new Vector2(Res.ScrCenter.X - 105f * Res.W, -20f * Res.H);
            v2 = new Vector2(Res.ScrCenter.X - 105f * Res.W, 50f * Res.H);
            v3 = new Vector2(Res.ScrCenter.X - 105f * Res.W, 100f * Res.H);
            // All three enemies in this wave receive the id string "0".
            w0 = new _06_Eny._3C.G3.一个出现两段.EN("0", hp, _prm * nextPrm, EBrkType.b3, spd, 二段之间停留时间, v1, v2, v3, _score);

            v1 = new Vector2(Res.ScrCenter.X, -20f * Res.H);
            v2 = new Vector2(Res.ScrCenter.X, 50f * Res.H);
            v3 = new Vector2(Res.ScrCenter.X, 100f * Res.H);
            w1 = new _06_Eny._3C.G3.一个出现两段.EN("0", hp, _prm * nextPrm, EBrkType.b3, spd, 二段之间停留时间, v1, v2, v3, _score);

            v1 = new Vector2(Res.ScrCenter.X + 105f * Res.W, -20f * Res.H);
            v2 = new Vector2(Res.ScrCenter.X + 105f * Res.W, 50f * Res.H);
            v3 = new Vector2(Res.ScrCenter.X + 105f * Res.W, 100f * Res.H);
            w2 = new _06_Eny._3C.G3.一个出现两段.EN("0", hp, _prm * nextPrm, EBrkType.b3, spd, 二段之间停留时间, v1, v2, v3, _score);
        }
        #endregion

        public void Init()
        {
            BaseInit();

            w0.Init();
            w1.Init();
            w2.Init();
        }

        /// <summary>
        /// There is no TimeChk gating here: all three are drawn on every call whatever the others'
        /// state.
        /// </summary>
        public void Draw(string _s)
        {
            BaseDraw();

            w0.Draw(_s);
            w1.Draw(_s);
            w2.Draw(_s); 
        }
    }

    /// <summary>
    /// Two enemies in columns at the screen centre x plus and minus 70 * Res.W, with the same y
    /// points and zero 二段之间停留时间 as the three-column wave.
    /// </summary>
    public class _04二向下直行 : WaveBase
    {
        #region Field..
        Vector2 v1;
        Vector2 v2;
        Vector2 v3;

        public _06_Eny._3C.G3.一个出现两段.EN w0;
        public _06_Eny._3C.G3.一个出现两段.EN w1;

        public bool IsFirstBegin { get { return w0.IsBegin; } }
        public bool IsFirstEnd { get { return w0.IsOver; } }
        public bool IsLastBegin { get { return w1.IsBegin; } }
        public bool IsLastEnd { get { return w1.IsOver; } }

        public bool IsOver
        {
            get
            {
                return
                    w0.IsOver &&
                    w1.IsOver;
            }
        }

        float 二段之间停留时间 = 0;

        public _04二向下直行(float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;

            v1 = new Vector2(Res.ScrCenter.X - 70f * Res.W, -20f * Res.H);
            v2 = new Vector2(Res.ScrCenter.X - 70f * Res.W, 50f * Res.H);
            v3 = new Vector2(Res.ScrCenter.X - 70f * Res.W, 100f * Res.H);
            w0 = new _06_Eny._3C.G3.一个出现两段.EN("0", hp, _prm * nextPrm, EBrkType.b3, spd, 二段之间停留时间, v1, v2, v3, _score);

            v1 = new Vector2(Res.ScrCenter.X + 70f * Res.W, -20f * Res.H);
            v2 = new Vector2(Res.ScrCenter.X + 70f * Res.W, 50f * Res.H);
            v3 = new Vector2(Res.ScrCenter.X + 70f * Res.W, 100f * Res.H);
            w1 = new _06_Eny._3C.G3.一个出现两段.EN("0", hp, _prm * nextPrm, EBrkType.b3, spd, 二段之间停留时间, v1, v2, v3, _score);
        }
        #endregion

        public void Init()
        {
            BaseInit();

            w0.Init();
            w1.Init();
        }

        /// <summary>
        /// Both enemies are drawn on every call with no gating.
        /// </summary>
        public void Draw(string _s)
        {
            BaseDraw();

            w0.Draw(_s);
            w1.Draw(_s);
        }
    }

    /// <summary>
    /// Fourteen enemies in two mirrored groups. Even-numbered fields take the left four-point path
    /// and odd-numbered fields take the right one, and Draw chains them alternately from side to
    /// side.
    /// </summary>
    public class _04向下折返三段 : WaveBase
    {
        #region Field..
        /// <summary>
        /// Left points run from (WMin + 50, -20) above the top, to (WMin + 25, IsOutScr.HMax - 60)
        /// near the left edge, to (WMin + 100, 100), and end at (WMax - 50, 0), with offsets scaled
        /// by Res.W and Res.H.
        /// </summary>
        Vector2 v1_L;
        Vector2 v2_L;
        Vector2 v3_L;
        Vector2 v4_L;

        /// <summary>
        /// Right points mirror the left ones on x around the screen edges: WMax - 50, WMax - 25,
        /// WMax - 100, ending at WMin + 50.
        /// </summary>
        Vector2 v1_R;
        Vector2 v2_R;
        Vector2 v3_R;
        Vector2 v4_R;

        public _06_Eny._3C.G3.一个出现三段.EN w00;
        public _06_Eny._3C.G3.一个出现三段.EN w01;
        public _06_Eny._3C.G3.一个出现三段.EN w02;
        public _06_Eny._3C.G3.一个出现三段.EN w03;
        public _06_Eny._3C.G3.一个出现三段.EN w04;
        public _06_Eny._3C.G3.一个出现三段.EN w05;
        public _06_Eny._3C.G3.一个出现三段.EN w06;
        public _06_Eny._3C.G3.一个出现三段.EN w07;
        public _06_Eny._3C.G3.一个出现三段.EN w08;
        public _06_Eny._3C.G3.一个出现三段.EN w09;
        public _06_Eny._3C.G3.一个出现三段.EN w10;
        public _06_Eny._3C.G3.一个出现三段.EN w11;
        public _06_Eny._3C.G3.一个出现三段.EN w12;
        public _06_Eny._3C.G3.一个出现三段.EN w13;

        /// <summary>
        /// w00 is the first link of the Draw chain and w13 the last.
        /// </summary>
        public bool IsFirstBegin { get { return w00.IsBegin; } }
        public bool IsFirstEnd { get { return w00.IsOver; } }
        public bool IsLastBegin { get { return w13.IsBegin; } }
        public bool IsLastEnd { get { return w13.IsOver; } }

        /// <summary>
        /// Requires every one of the fourteen enemies to report IsOver.
        /// </summary>
        public bool IsOver
        {
            get
            {
                return
                    w00.IsOver &&
                    w01.IsOver &&
                    w02.IsOver &&
                    w03.IsOver &&
                    w04.IsOver &&
                    w05.IsOver &&
                    w06.IsOver &&
                    w07.IsOver &&
                    w08.IsOver &&
                    w09.IsOver &&
                    w10.IsOver &&
                    w11.IsOver &&
                    w12.IsOver &&
                    w13.IsOver;
            }
        }

        float 二段之间停留时间 = 0;

        /// <summary>
        /// Both helpers must run before Init, because Init calls Init on all fourteen fields and a
        /// null field would throw. _hp and _spd go straight to the enemies; the inherited hp and
        /// spd fields are not assigned here, and no score argument is passed.
        /// </summary>
        public _04向下折返三段(float _hp, Vector2 _spd, float _prm)
        {
            _04向下折返三段_L(_hp, _spd, _prm);
            _04向下折返三段_R(_hp, _spd, _prm);
        }

        /// <summary>
        /// All seven left enemies receive identical arguments and the same four points, so they
        /// differ only in when the Draw chain reaches them.
        /// </summary>
        void _04向下折返三段_L(float _hp, Vector2 _spd, float _prm)
        {
            v1_L = new Vector2(Res.WMin + 50f * Res.W, -20f * Res.H);
            v2_L = new Vector2(Res.WMin + 25f * Res.W, IsOutScr.HMax - 60f * Res.H);
            v3_L = new Vector2(Res.WMin + 100f * Res.W, 100f * Res.H);
            v4_L = new Vector2(Res.WMax - 50f * Res.W, 0f * Res.H);

            w00 = new _06_Eny._3C.G3.一个出现三段.EN("0", _hp, _prm * nextPrm, EBrkType.b3, _spd, 二段之间停留时间, v1_L, v2_L, v3_L, v4_L);
            w02 = new _06_Eny._3C.G3.一个出现三段.EN("0", _hp, _prm * nextPrm, EBrkType.b3, _spd, 二段之间停留时间, v1_L, v2_L, v3_L, v4_L);
            w04 = new _06_Eny._3C.G3.一个出现三段.EN("0", _hp, _prm * nextPrm, EBrkType.b3, _spd, 二段之间停留时间, v1_L, v2_L, v3_L, v4_L);
            w06 = new _06_Eny._3C.G3.一个出现三段.EN("0", _hp, _prm * nextPrm, EBrkType.b3, _spd, 二段之间停留时间, v1_L, v2_L, v3_L, v4_L);
            w08 = new _06_Eny._3C.G3.一个出现三段.EN("0", _hp, _prm * nextPrm, EBrkType.b3, _spd, 二段之间停留时间, v1_L, v2_L, v3_L, v4_L);
            w10 = new _06_Eny._3C.G3.一个出现三段.EN("0", _hp, _prm * nextPrm, EBrkType.b3, _spd, 二段之间停留时间, v1_L, v2_L, v3_L, v4_L);
            w12 = new _06_Eny._3C.G3.一个出现三段.EN("0", _hp, _prm * nextPrm, EBrkType.b3, _spd, 二段之间停留时间, v1_L, v2_L, v3_L, v4_L);
        }

        /// <summary>
        /// Builds the seven odd-numbered enemies the same way on the mirrored right path.
        /// </summary>
        void _04向下折返三段_R(float _hp, Vector2 _spd, float _prm)
        {
            v1_R = new Vector2(Res.WMax - 50f * Res.W, -20f * Res.H);
            v2_R = new Vector2(Res.WMax - 25f * Res.W, IsOutScr.HMax - 60f * Res.H);
            v3_R = new Vector2(Res.WMax - 100f * Res.W, 100f * Res.H);
            v4_R = new Vector2(Res.WMin + 50f * Res.W, 0f * Res.H);

            w01 = new _06_Eny._3C.G3.一个出现三段.EN("0", _hp, _prm * nextPrm, EBrkType.b3, _spd, 二段之间停留时间, v1_R, v2_R, v3_R, v4_R);
            w03 = new _06_Eny._3C.G3.一个出现三段.EN("0", _hp, _prm * nextPrm, EBrkType.b3, _spd, 二段之间停留时间, v1_R, v2_R, v3_R, v4_R);
            w05 = new _06_Eny._3C.G3.一个出现三段.EN("0", _hp, _prm * nextPrm, EBrkType.b3, _spd, 二段之间停留时间, v1_R, v2_R, v3_R, v4_R);
            w07 = new _06_Eny._3C.G3.一个出现三段.EN("0", _hp, _prm * nextPrm, EBrkType.b3, _spd, 二段之间停留时间, v1_R, v2_R, v3_R, v4_R);
            w09 = new _06_Eny._3C.G3.一个出现三段.EN("0", _hp, _prm * nextPrm, EBrkType.b3, _spd, 二段之间停留时间, v1_R, v2_R, v3_R, v4_R);
            w11 = new _06_Eny._3C.G3.一个出现三段.EN("0", _hp, _prm * nextPrm, EBrkType.b3, _spd, 二段之间停留时间, v1_R, v2_R, v3_R, v4_R);
            w13 = new _06_Eny._3C.G3.一个出现三段.EN("0", _hp, _prm * nextPrm, EBrkType.b3, _spd, 二段之间停留时间, v1_R, v2_R, v3_R, v4_R);
        }
        #endregion

        public void Init()
        {
            BaseInit();

            w00.Init();
            w01.Init();
            w02.Init();
            w03.Init();
            w04.Init();
            w05.Init();
            w06.Init();
            w07.Init();
            w08.Init();
            w09.Init();
            w10.Init();
            w11.Init();
            w12.Init();
            w13.Init();

        }

        public void Draw(string _s)
        {
            BaseDraw();

            // The chain alternates sides as each predecessor's TimeChk passes: w00 left, w01
            // right, w02 left, and so on up to w13 on the right.
            w00.Draw(_s); if (w00.TimeChk) w01.Draw(_s); else return;
            if (w01.TimeChk) w02.Draw(_s); else return;
            if (w02.TimeChk) w03.Draw(_s); else return;
            if (w03.TimeChk) w04.Draw(_s); else return;
            if (w04.TimeChk) w05.Draw(_s); else return;
            if (w05.TimeChk) w06.Draw(_s); else return;
            if (w06.TimeChk) w07.Draw(_s); else return;
            if (w07.TimeChk) w08.Draw(_s); else return;
            if (w08.TimeChk) w09.Draw(_s); else return;
            if (w09.TimeChk) w10.Draw(_s); else return;
            if (w10.TimeChk) w11.Draw(_s); else return;
            if (w11.TimeChk) w12.Draw(_s); else return;
            if (w12.TimeChk) w13.Draw(_s); else return;
            if (w13.TimeChk) { }
        }
    }

    /// <summary>
    /// Eight enemies built around Res.ScrCenter with radius 400 * Res.W. Each gets id c and the
    /// number c + 8, so 8 through 15, where the right-half wave passes 0 through 7.
    /// </summary>
    public class 圆周向Braver1_左半圆8个 : WaveBase
    {
        #region Field..
        /// <summary>
        /// Static fields are initialized once for the type from the Res values at that time and
        /// shared by every instance of this class.
        /// </summary>
        static float r = 400f * Res.W;
        static Vector2 center = Res.ScrCenter;

        /// <summary>
        /// These index listEN[0] and the last entry; the constructor always adds EnyCount (8)
        /// entries, so both exist after construction.
        /// </summary>
        public bool IsFirstBegin { get { return listEN[0].IsBegin; } }
        public bool IsFirstEnd { get { return listEN[0].IsOver; } }
        public bool IsLastBegin { get { return listEN[listEN.Count - 1].IsBegin; } }
        public bool IsLastEnd { get { return listEN[listEN.Count - 1].IsOver; } }

        /// <summary>
        /// Only the last four entries are checked (indices 7, 6, 5 and 4 of eight). The list must
        /// keep at least four entries, or a negative index throws ArgumentOutOfRangeException.
        /// </summary>
        public bool IsOver
        {
            get
            {
                return
                    listEN[listEN.Count - 1].IsOver &&
                    listEN[listEN.Count - 2].IsOver &&
                    listEN[listEN.Count - 3].IsOver &&
                    listEN[listEN.Count - 4].IsOver;
            }
        }

        /// <summary>
        /// Reflects the last entry only.
        /// </summary>
        public bool IsHp0 { get { return listEN[listEN.Count - 1].IsHp0; } }

        /// <summary>
        /// Read by the constructor loop, so changing it changes the list size; IsOver needs it to
        /// stay at 4 or more.
        /// </summary>
        public int EnyCount = 8;

        /// <summary>
        /// Created at field initialization, so the list exists before the constructor body adds to
        /// it.
        /// </summary>
        public List<_06_Eny._3C.G3.屏中心圆环PTP_Braver1_Type1.EN> listEN = new List<_06_Eny._3C.G3.屏中心圆环PTP_Braver1_Type1.EN>();

        public 圆周向Braver1_左半圆8个(float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;

            // c + 8 gives 8 through 15 as the ninth argument.
            for (int c = 0; c < EnyCount; c++)
                listEN.Add(new _06_Eny._3C.G3.屏中心圆环PTP_Braver1_Type1.EN(center, r, c.ToString(), hp, _prm * nextPrm, EBrkType.b3, spd, new Vector2(), c + 8 , _score));
        }
        #endregion

        public void Init()
        {
            BaseInit();

            for (int c = 0; c < listEN.Count; c++)
                listEN[c].Init();
        }

        public void Draw(string _s)
        {
            BaseDraw();

            // All entries are drawn on every call with no TimeChk gating, in list order.
            for (int c = 0; c < listEN.Count; c++)
                listEN[c].Draw(_s);
        }
    }

    /// <summary>
    /// Four enemies of the 往返向下_右左右左 type, built with identical arguments except the ids "0" to
    /// "3", and drawn through a TimeChk chain from w0 to w3.
    /// </summary>
    public class 往返向下_右左右左 : WaveBase
    {
        #region Field..
        static float r = 400f * Res.W;
        static Vector2 center = Res.ScrCenter;

        /// <summary>
        /// Fields are declared in the order w0, w2, w1, w3, but Init, IsOver and Draw all handle
        /// them in numeric order.
        /// </summary>
        public _06_Eny._3C.G3.往返向下_右左右左.EN w0;
        public _06_Eny._3C.G3.往返向下_右左右左.EN w2;

        public _06_Eny._3C.G3.往返向下_右左右左.EN w1;
        public _06_Eny._3C.G3.往返向下_右左右左.EN w3;

        public bool IsFirstBegin { get { return w0.IsBegin; } }
        public bool IsFirstEnd { get { return w0.IsOver; } }
        public bool IsLastBegin { get { return w3.IsBegin; } }
        public bool IsLastEnd { get { return w3.IsOver; } }

        public bool IsOver
        {
            get
            {
                return
                    w0.IsOver &&
                    w1.IsOver &&
                    w2.IsOver &&
                    w3.IsOver;
            }
        }

        public int EnyCount = 4;

        public 往返向下_右左右左(float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;

            w0 = new _06_Eny._3C.G3.往返向下_右左右左.EN(center, r, "0", hp, _prm * nextPrm, EBrkType.b3, spd, new Vector2(), _score);
            w1 = new _06_Eny._3C.G3.往返向下_右左右左.EN(center, r, "1", hp, _prm * nextPrm, EBrkType.b3, spd, new Vector2(), _score);
            w2 = new _06_Eny._3C.G3.往返向下_右左右左.EN(center, r, "2", hp, _prm * nextPrm, EBrkType.b3, spd, new Vector2(), _score);
            w3 = new _06_Eny._3C.G3.往返向下_右左右左.EN(center, r, "3", hp, _prm * nextPrm, EBrkType.b3, spd, new Vector2(), _score);
        }
        #endregion

        public void Init()
        {
            BaseInit();

            w0.Init();
            w1.Init();
            w2.Init();
            w3.Init();
        }

        public void Draw(string _s)
        {
            BaseDraw();

            // w0 is always drawn. w1, w2 and w3 follow only while each predecessor's TimeChk, read
            // right after its Draw, stays true.
            w0.Draw(_s); if (w0.TimeChk) w1.Draw(_s); else return;
            if (w1.TimeChk) w2.Draw(_s); else return;
            if (w2.TimeChk) w3.Draw(_s); else return;
            if (w3.TimeChk) { }
        }
    }

    /// <summary>
    /// Same layout as 往返向下_右左右左 but built from the 往返向下_左右左右 enemy type; the id strings "0" to "3"
    /// and the TimeChk chain are the same.
    /// </summary>
    public class 往返向下_左右左右 : WaveBase
    {
        #region Field..
        static float r = 400f * Res.W;
        static Vector2 center = Res.ScrCenter;

        public _06_Eny._3C.G3.往返向下_左右左右.EN w0;
        public _06_Eny._3C.G3.往返向下_左右左右.EN w2;

        public _06_Eny._3C.G3.往返向下_左右左右.EN w1;
        public _06_Eny._3C.G3.往返向下_左右左右.EN w3;

        public bool IsFirstBegin { get { return w0.IsBegin; } }
        public bool IsFirstEnd { get { return w0.IsOver; } }
        public bool IsLastBegin { get { return w3.IsBegin; } }
        public bool IsLastEnd { get { return w3.IsOver; } }

        public bool IsOver
        {
            get
            {
                return
                    w0.IsOver &&
                    w1.IsOver &&
                    w2.IsOver &&
                    w3.IsOver;
            }
        }

        public int EnyCount = 4;

        public 往返向下_左右左右(float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;

            w0 = new _06_Eny._3C.G3.往返向下_左右左右.EN(center, r, "0", hp, _prm * nextPrm, EBrkType.b3, spd, new Vector2(), _score);
            w1 = new _06_Eny._3C.G3.往返向下_左右左右.EN(center, r, "1", hp, _prm * nextPrm, EBrkType.b3, spd, new Vector2(), _score);
            w2 = new _06_Eny._3C.G3.往返向下_左右左右.EN(center, r, "2", hp, _prm * nextPrm, EBrkType.b3, spd, new Vector2(), _score);
            w3 = new _06_Eny._3C.G3.往返向下_左右左右.EN(center, r, "3", hp, _prm * nextPrm, EBrkType.b3, spd, new Vector2(), _score);
        }
        #endregion

        public void Init()
        {
            BaseInit();

            w0.Init();
            w1.Init();
            w2.Init();
            w3.Init();
        }

        public void Draw(string _s)
        {
            BaseDraw();

            // Drawing stops at the first enemy whose TimeChk is false, so later enemies stay
            // undrawn until it passes.
            w0.Draw(_s); if (w0.TimeChk) w1.Draw(_s); else return;
            if (w1.TimeChk) w2.Draw(_s); else return;
            if (w2.TimeChk) w3.Draw(_s); else return;
            if (w3.TimeChk) { }
        }
    }

    /// <summary>
    /// Mirror of the left-half wave: the same centre, radius and list handling, but the ninth
    /// constructor argument runs 0 through 7.
    /// </summary>
    public class 圆周向Braver1_右半圆8个 : WaveBase
    {
        #region Field..
        static float r = 400f * Res.W;
        static Vector2 center = Res.ScrCenter;

        public bool IsFirstBegin { get { return listEN[0].IsBegin; } }
        public bool IsFirstEnd { get { return listEN[0].IsOver; } }
        public bool IsLastBegin { get { return listEN[listEN.Count - 1].IsBegin; } }
        public bool IsLastEnd { get { return listEN[listEN.Count - 1].IsOver; } }

        /// <summary>
        /// As in the left-half wave, only entries 4 to 7 decide IsOver, which requires at least
        /// four entries.
        /// </summary>
        public bool IsOver
        {
            get
            {
                return
                listEN[listEN.Count - 1].IsOver &&
                listEN[listEN.Count - 2].IsOver &&
                listEN[listEN.Count - 3].IsOver &&
                listEN[listEN.Count - 4].IsOver;
            }
        }

        public bool IsHp0 { get { return listEN[listEN.Count - 1].IsHp0; } }

        public int EnyCount = 8;

        public List<_06_Eny._3C.G3.屏中心圆环PTP_Braver1_Type1.EN> listEN = new List<_06_Eny._3C.G3.屏中心圆环PTP_Braver1_Type1.EN>();

        public 圆周向Braver1_右半圆8个(float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;

            // c is passed directly as the ninth argument, giving 0 through 7.
            for (int c = 0; c < EnyCount; c++)
                listEN.Add(new _06_Eny._3C.G3.屏中心圆环PTP_Braver1_Type1.EN(center, r, c.ToString(), hp, _prm * nextPrm, EBrkType.b3, spd, new Vector2(), c, _score));
        }
        #endregion

        public void Init()
        {
            BaseInit();

            for (int c = 0; c < listEN.Count; c++)
                listEN[c].Init();
        }

        public void Draw(string _s)
        {
            BaseDraw();

            // Every entry is drawn on each call with no gating.
            for (int c = 0; c < listEN.Count; c++)
                listEN[c].Draw(_s);
        }
    }
}
