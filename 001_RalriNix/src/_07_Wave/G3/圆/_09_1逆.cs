/*
 * Runs three EN objects, w0 to w2, on one circle of given centre and radius, told apart only by
 * cirTime 0, 1200 and 2400. Each Draw first moves the circle's centre for all three to the point
 * passed in, then draws them. The first/last properties all read w0, and both completion flags
 * depend on w0 alone.
 */
using AldeRen;
using RalriNix._06_Eny._3C.G3.圆.三小绕一大;
using Microsoft.Xna.Framework;

namespace RalriNix._07_Wave.G3.圆
{
    public class _09_1逆 : WaveBase
    {
        public EN w0;
        public EN w1;
        public EN w2;

        /// <summary>
        /// Writes the same centre into each EN's Path3, so the three stay on a common circle that
        /// follows _p.
        /// </summary>
        private void upCenter(Vector2 _p)
        {
            w0.ctrl.init.path.Path3.Center = _p;
            w1.ctrl.init.path.Path3.Center = _p;
            w2.ctrl.init.path.Path3.Center = _p;
        }

        public bool IsFirstBegin { get { return w0.IsBegin; } }
        public bool IsFirstEnd { get { return w0.IsOver; } }

        public bool IsLastBegin { get { return w0.IsBegin; } }
        public bool IsLastEnd { get { return w0.IsOver; } }
        public bool IsOver { get { return w0.IsOver && w1.IsOver && w2.IsOver; } }

        private const int cirTime0 = 0;
        private const int cirTime1 = 1200;
        private const int cirTime2 = 2400;

        public _09_1逆(
            float _hp,
            Vector2 _spd,
            float _prm,
            Vector2 _center,
            float _r,
            int _score)
        {
            this.hp = _hp;
            this.spd = _spd / Res.W;

            w0 = new EN(_center, _r, "0", this.hp, _prm * nextPrm, EBrkType.s1, this.spd, Vector2.Zero, cirTime0, _score);
            w1 = new EN(_center, _r, "0", this.hp, _prm * nextPrm, EBrkType.s1, this.spd, Vector2.Zero, cirTime1, _score);
            w2 = new EN(_center, _r, "0", this.hp, _prm * nextPrm, EBrkType.s1, this.spd, Vector2.Zero, cirTime2, _score);
        }

        public void Init()
        {
            BaseInit();
            this.ott = new OTT(1.2f);
            this.ott.Init();
            w0.Init();
            w1.Init();
            w2.Init();
        }

        public void Draw(string _s, Vector2 _p)
        {
            BaseDraw();
            this.upCenter(_p);

            w0.Draw(_s);
            w1.Draw(_s);
            w2.Draw(_s);

            // isCplt1 tracks ott.Update only once w0 passes TimeChk; before that it keeps the
            // false set by BaseInit, and ott must exist, so Init has to precede Draw.
            if (w0.TimeChk) this.isCplt1 = this.ott.Update(Cfg.ItvPlus);

            IsCplt.Chk(ref this.isCplt2, w0.IsOver);
        }
    }
}
