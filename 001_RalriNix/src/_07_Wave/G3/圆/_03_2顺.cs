/*
 * Builds a chain of 圆心不动循环_顺_1Way enemies sharing one circle, with a cirTime of 800. Draw reveals
 * them in order as each predecessor reports TimeChk, and it passes the all-enemies-over result to
 * IsCplt.Chk. Init must precede Draw, since it rebuilds the OTT timer and initialises the enemies
 * created by the constructor.
 */
using RalriNix._06_Eny._3C.G3.圆.圆心不动循环_顺_1Way;
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._07_Wave.G3.圆
{
    public class _03_2顺 : WaveBase
    {
        /// <summary>
        /// Indexing the first and last entries means _count must be at least 1.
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

        const int cirTime = 800;

        public List<EN> list = new List<EN>();

        public _03_2顺(float _hp, Vector2 _spd, float _prm, int _count, int _score)
        {
            hp = _hp;
            spd = _spd / Res.W;  // 变更为系数值.

            list.Clear();
            for (int i = 0; i < _count; i++) list.Add(new EN(center, r, i.ToString(), hp, _prm * nextPrm, EBrkType.s1, spd, Vector2.Zero, cirTime, _score));
        }


        public static float r = 200 * Res.W;
        /// <summary>
        /// Depends on r being initialised first, which holds only while r is declared above this
        /// line. The centre is one radius right of and one radius below the screen centre.
        /// </summary>
        public static Vector2 center = new Vector2(Res.ScrCenter.X + r, Res.ScrCenter.Y + r);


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
