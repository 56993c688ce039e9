/*
 * Builds a chain of 圆心不动循环_逆_1Way enemies on one fixed circle with a cirTime of 1800. Draw shows
 * the first enemy and unlocks each later one when its predecessor reports TimeChk. The completion
 * flag is checked against all enemies being over. Init must be called before Draw to reset the
 * base state, the OTT timer and every enemy.
 */
using RalriNix._06_Eny._3C.G3.圆.圆心不动循环_逆_1Way;
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._07_Wave.G3.圆
{
    public class _03_1逆 : WaveBase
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
        /// Reports only on the last enemy of the chain, read through its ctrl.init.path.
        /// </summary>
        public bool IsHp0 { get { return list[list.Count - 1].ctrl.init.path.IsHp0; } }


        const int cirTime = 1800;

        public List<EN> list = new List<EN>();

        public _03_1逆(float _hp, Vector2 _spd, float _prm, int _count, int _score)
        {
            hp = _hp;
            spd = _spd / Res.W;  // 变更为系数值.

            list.Clear();
            for (int i = 0; i < _count; i++) list.Add(new EN(center, r, i.ToString(), hp, _prm * nextPrm, EBrkType.s1, spd, Vector2.Zero, cirTime, _score));
        }


        /// <summary>
        /// Static initialisers run in textual order, so r must stay declared above center.
        /// Otherwise center would be computed with r still 0.
        /// </summary>
        public static float r = 200 * Res.W;
        /// <summary>
        /// The circle's centre sits one radius right of and one radius below the screen centre.
        /// With Res.W at 1, it is offset by (200, 200).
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
