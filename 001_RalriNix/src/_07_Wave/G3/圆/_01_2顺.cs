/*
 * Creates _count EN objects sharing one circle of radius 190 scaled by Res.W, with centre
 * (Res.WMin, 0) also scaled by Res.W, and hands each cirTime 2700. Draw walks them as a chain and
 * then updates isCplt2 from whether every EN is over.
 */
using AldeRen;
using RalriNix._06_Eny._3C.G3.圆.圆心不动循环_顺_1Way;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._07_Wave.G3.圆
{
    public class _01_2顺 : WaveBase
    {
        public static float r = 190f * Res.W;
        /// <summary>
        /// Both coordinates are multiplied by Res.W, so with Res.W 2 and Res.WMin 10 the centre is
        /// (20, 0); being static, it is computed once at first use.
        /// </summary>
        public static Vector2 center = new Vector2(Res.WMin, 0f) * Res.W;

        public bool IsHp0 { get { return this.list[this.list.Count - 1].ctrl.init.path.IsHp0; } }

        public bool IsFirstBegin { get { return this.list[0].IsBegin; } }
        public bool IsFirstEnd { get { return this.list[0].IsOver; } }

        public bool IsLastBegin { get { return this.list[this.list.Count - 1].IsBegin; } }
        public bool IsLastEnd { get { return this.list[this.list.Count - 1].IsOver; } }
        /// <summary>
        /// Like the other last-element properties, this indexes list.Count - 1 and throws if the
        /// list is empty.
        /// </summary>
        public bool TimeCheck_Last { get { return this.list[this.list.Count - 1].TimeChk; } }

        private const int cirTime = 2700;

        private bool IsCplt2_IsOver()
        {
            for (int c = 0; c < this.list.Count; c++)
                if (!this.list[c].IsOver) return false;
            return true;
        }
        public List<EN> list = new List<EN>();

        public _01_2顺(
            float _hp,
            Vector2 _spd,
            float _prm,
            int _count,
            int _score)
        {
            this.hp = _hp;
            this.spd = _spd / Res.W;

            this.list.Clear();
            for (int c = 0; c < _count; c++)
                this.list.Add(new EN(
                    center, r, c.ToString(),
                    this.hp, _prm * nextPrm,
                    EBrkType.s1,
                    this.spd,
                    Vector2.Zero,
                    cirTime,
                    _score));
        }

        public void Init()
        {
            BaseInit();
            // A fresh OTT replaces any earlier one on each Init, and ott stays null until Init has
            // run.
            this.ott = new OTT(1.2f);
            this.ott.Init();
            for (int c = 0; c < this.list.Count; c++) this.list[c].Init();
        }
        public void Draw(string _s)
        {
            BaseDraw();
            this.list[0].Draw(_s);

            for (int c = 1; c < this.list.Count; c++)
                if (this.list[c - 1].TimeChk) this.list[c].Draw(_s); else break;

            IsCplt.Chk(ref this.isCplt2, IsCplt2_IsOver());
        }
    }
}
