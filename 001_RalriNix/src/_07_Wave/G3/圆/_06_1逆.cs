/*
 * Builds six enemies of the 圈半最后直行_逆 type on concentric circles 10 units apart around a
 * caller-given centre, held in fixed fields w0 to w5. Draw releases them in order, each after its
 * predecessor reports TimeChk. Once w5 reports TimeChk, Draw updates the OTT timer into isCplt1,
 * and the completion check covers w2 to w5. Init must run before Draw to reset the base state,
 * create the timer and initialise all six enemies.
 */
using RalriNix._06_Eny._3C.G3.圆.圈半最后直行_逆;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._07_Wave.G3.圆
{
    public class _06_1逆 : WaveBase
    {
        public EN w0, w1, w2, w3, w4, w5;

        public bool IsFirstBegin { get { return w0.IsBegin; } }
        public bool IsFirstEnd { get { return w0.IsOver; } }

        public bool IsLastBegin { get { return w5.IsBegin; } }
        public bool IsLastEnd { get { return w5.IsOver; } }

        /// <summary>
        /// True only when all six enemies are over, whereas the check in Draw considers only w2 to
        /// w5.
        /// </summary>
        public bool IsOver
        {
            get
            {
                return w0.IsOver && w1.IsOver && w2.IsOver && w3.IsOver && w4.IsOver && w5.IsOver;
            }
        }

        /// <summary>
        /// These statics are shared by every instance and are overwritten by each constructor call,
        /// so the initial 160 to 210 values hold only until the first instance is built.
        /// </summary>
        public static float r0 = 160 * Res.W;
        public static float r1 = 170 * Res.W;
        public static float r2 = 180 * Res.W;
        public static float r3 = 190 * Res.W;
        public static float r4 = 200 * Res.W;
        public static float r5 = 210 * Res.W;

        public static Vector2 center = new Vector2(Res.ScrCenter.X, 40 * Res.H);

        const int cirTime = 2200;

        public int EnyCount = 6;

        /// <summary>
        /// Radii step by 10 from _r: _r 100 gives 100, 110, 120, 130, 140 and 150, each times
        /// Res.W. Because float and Vector2 are value types, each enemy keeps the radius and centre
        /// it was given, even if a later instance rewrites the statics.
        /// </summary>
        public _06_1逆(float _hp, Vector2 _spd, float _prm, float _r, Vector2 _center, int _score)
        {
            r0 = (_r + 0) * Res.W;
            r1 = (_r + 10) * Res.W;
            r2 = (_r + 20) * Res.W;
            r3 = (_r + 30) * Res.W;
            r4 = (_r + 40) * Res.W;
            r5 = (_r + 50) * Res.W;

            // _center is stored as given, unlike _r, which is multiplied by Res.W, so the caller
            // passes it already in screen units.
            center = _center;
            hp = _hp;
            spd = _spd / Res.W;  // 变更为系数值.

            w0 = new EN(center, r0, "0", hp, _prm * nextPrm, EBrkType.s1, spd, Vector2.Zero, cirTime, _score);
            w1 = new EN(center, r1, "1", hp, _prm * nextPrm, EBrkType.s1, spd, Vector2.Zero, cirTime, _score);
            w2 = new EN(center, r2, "2", hp, _prm * nextPrm, EBrkType.s1, spd, Vector2.Zero, cirTime, _score);
            w3 = new EN(center, r3, "3", hp, _prm * nextPrm, EBrkType.s1, spd, Vector2.Zero, cirTime, _score);
            w4 = new EN(center, r4, "4", hp, _prm * nextPrm, EBrkType.s1, spd, Vector2.Zero, cirTime, _score);
            w5 = new EN(center, r5, "5", hp, _prm * nextPrm, EBrkType.s1, spd, Vector2.Zero, cirTime, _score);
        }


        public void Init()
        {
            BaseInit();
            ott = new OTT(1.2f);
            ott.Init();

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

            w0.Draw(_s);
            // Each early return skips the rest of the chain and the checks below. Nothing after
            // this line runs until w0 reports TimeChk.
            if (w0.TimeChk) w1.Draw(_s);
            else return;
            if (w1.TimeChk) w2.Draw(_s);
            else return;
            if (w2.TimeChk) w3.Draw(_s);
            else return;
            if (w3.TimeChk) w4.Draw(_s);
            else return;
            if (w4.TimeChk) w5.Draw(_s);
            else return;
            // The timer advances only on frames where w5 reports TimeChk, and its result is what
            // sets isCplt1.
            if (w5.TimeChk) isCplt1 = ott.Update(Cfg.ItvPlus);

            // Reached only once the chain has drawn w5, that is when w4.TimeChk holds. It passes
            // the IsOver of w2 to w5 but not of w0 or w1.
            IsCplt.Chk(ref isCplt2, w2.IsOver, w3.IsOver, w4.IsOver, w5.IsOver);
        }

    }
}
