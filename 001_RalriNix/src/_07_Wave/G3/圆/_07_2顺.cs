/*
 * Places _count EN objects on a shared circle of radius 150 scaled by Res.W, centred 200 × Res.W
 * right of and 70 × Res.H above the screen centre. Draw chains them by TimeChk and refreshes
 * isCplt2 from whether every EN is over. Init resets the base flags, the OTT and each EN.
 */
using AldeRen;
using RalriNix._06_Eny._3C.G3.圆.圆心不动循环_顺_1Way;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._07_Wave.G3.圆
{
    public class _07_2顺 : WaveBase
    {
        public static float r = 150f * Res.W;
        /// <summary>
        /// The X and Y offsets use separate scales, so with Res.W 1.5 and Res.H 1 the centre sits
        /// 300 right of and 70 above the screen centre.
        /// </summary>
        public static Vector2 center = new Vector2(
            Res.ScrCenter.X + 200f * Res.W,
            Res.ScrCenter.Y - 70f * Res.H);

        public bool IsFirstBegin { get { return this.list[0].IsBegin; } }
        public bool IsFirstEnd { get { return this.list[0].IsOver; } }

        public bool IsLastBegin { get { return this.list[this.list.Count - 1].IsBegin; } }
        public bool IsLastEnd { get { return this.list[this.list.Count - 1].IsOver; } }

        private const int cirTime = 0;

        /// <summary>
        /// Stops at the first EN that is not over, so the result is true only when all of them are.
        /// </summary>
        private bool IsCplt2_IsOver()
        {
            for (int c = 0; c < this.list.Count; c++)
                if (!this.list[c].IsOver) return false;
            return true;
        }

        public bool IsHp0 { get { return this.list[this.list.Count - 1].ctrl.init.path.IsHp0; } }
        public List<EN> list = new List<EN>();

        public _07_2顺(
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
                    center,r,c.ToString(), 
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
