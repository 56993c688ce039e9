/*
 * Builds a chain of 圆心不动直行_顺 enemies around a point at the horizontal screen centre, 80 scaled by
 * Res.H down, each with a cirTime of 2500. Enemies become visible in order as each predecessor
 * reports TimeChk, and the completion flag follows whether all of them are over. Init must be
 * called before Draw.
 */
using RalriNix._06_Eny._3C.G3.圆.圆心不动直行_顺;
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._07_Wave.G3.圆
{
    
    public class _05_2顺 : WaveBase
    {
        /// <summary>
        /// These read list[0] and the last element, so an empty list makes them throw.
        /// </summary>
        public bool IsFirstBegin { get { return list[0].IsBegin; } }
        public bool IsFirstEnd { get { return list[0].IsOver; } }

        public bool IsLastBegin { get { return list[list.Count - 1].IsBegin; } }
        public bool IsLastEnd { get { return list[list.Count - 1].IsOver; } }

        bool IsCplt2_IsOver()
        {
            for (int i = 0; i < list.Count; i++) { if (!list[i].IsOver) return false; }
            return true;
        }

        /// <summary>
        /// Reports on the final enemy only, read through ctrl.init.path.
        /// </summary>
        public bool IsHp0 { get { return list[list.Count - 1].ctrl.init.path.IsHp0; } }


        const int cirTime = 2500;

        public List<EN> list = new List<EN>();

        public _05_2顺(float _hp, Vector2 _spd, float _prm, int _count, int _score)
        {
            hp = _hp;
            spd = _spd / Res.W;  // 变更为系数值.

            list.Clear();
            for (int i = 0; i < _count; i++) list.Add(new EN(center, r, i.ToString(), hp, _prm * nextPrm, EBrkType.s1, spd, Vector2.Zero, cirTime, _score));
        }


        static float r = 200 * Res.W;
        /// <summary>
        /// The horizontal position comes straight from ScrCenter.X, while the vertical one is 80
        /// scaled by Res.H. These statics are shared by all instances.
        /// </summary>
        static Vector2 center = new Vector2(Res.ScrCenter.X, 80 * Res.H);


        public void Init()
        {
            BaseInit();
            ott = new OTT(1.2f);
            ott.Init();
            for (int i = 0; i < list.Count; i++) list[i].Init();
        }

        public void Draw(string _s)
        {
            BaseDraw();

            list[0].Draw(_s);
            for (int i = 1; i < list.Count; ++i)
            {
                if (list[i - 1].TimeChk) list[i].Draw(_s);
                else break;
            }

            IsCplt.Chk(ref isCplt2, IsCplt2_IsOver());
        }
    }
}
