/*
 * Builds a chain of 圆心不动循环_顺_1Way enemies around a centre left of and below the screen centre,
 * with a cirTime of 1800. Draw releases each enemy once the previous one reports TimeChk, and it
 * passes whether all are over to IsCplt.Chk. Init must run first to reset the base state, the
 * timer and each enemy.
 */
using RalriNix._06_Eny._3C.G3.圆.圆心不动循环_顺_1Way;
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._07_Wave.G3.圆
{
    public class _04_2顺 : WaveBase
    {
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
        /// Looks only at the last enemy in the chain, through ctrl.init.path.
        /// </summary>
        public bool IsHp0 { get { return list[list.Count - 1].ctrl.init.path.IsHp0; } }


        const int cirTime = 1800;

        public List<EN> list = new List<EN>();

        public _04_2顺(float _hp, Vector2 _spd, float _prm, int _count, int _score)
        {
            hp = _hp;
            spd = _spd / Res.W;  // 变更为系数值.

            list.Clear();
            for (int i = 0; i < _count; i++) list.Add(new EN(center, r, i.ToString(), hp, _prm * nextPrm, EBrkType.s1, spd, Vector2.Zero, cirTime, _score));
        }


        public static float r = 200 * Res.W;
        /// <summary>
        /// Static fields initialise top to bottom, so this reads the r set just above. With Res.W
        /// at 1, the centre is 200 left of and 200 below the screen centre.
        /// </summary>
        public static Vector2 center = new Vector2(Res.ScrCenter.X - r, Res.ScrCenter.Y + r);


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
