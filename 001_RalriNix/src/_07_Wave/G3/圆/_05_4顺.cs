/*
 * Builds three independent chains of 圆心不动直行_顺 enemies on nested rings centred on the screen's
 * vertical midline, each enemy given a cirTime of 2500. Draw handles list1, then list2, then
 * list3. Within each list, an enemy appears only after its predecessor reports TimeChk. Only list1
 * drives the begin/end properties and the completion flag, while IsHp0_0 to IsHp0_2 expose each
 * list's last enemy. Init must precede Draw so that the base state, the timer and all enemies are
 * reset.
 */
using RalriNix._06_Eny._3C.G3.圆.圆心不动直行_顺;
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._07_Wave.G3.圆
{
    public class _05_4顺 : WaveBase
    {
        /// <summary>
        /// All four read list1, so the other two lists can still be running when IsLastEnd turns
        /// true.
        /// </summary>
        public bool IsFirstBegin { get { return list1[0].IsBegin; } }
        public bool IsFirstEnd { get { return list1[0].IsOver; } }

        public bool IsLastBegin { get { return list1[list1.Count - 1].IsBegin; } }
        public bool IsLastEnd { get { return list1[list1.Count - 1].IsOver; } }

        bool IsCplt2_IsOver()
        {
            for (int i = 0; i < list1.Count; i++) { if (!list1[i].IsOver) return false; }
            return true;
        }

        /// <summary>
        /// Each of these reads the IsHp0 of the last enemy in its own list, not through
        /// ctrl.init.path.
        /// </summary>
        public bool IsHp0_0 { get { return list1[list1.Count - 1].IsHp0; } }
        public bool IsHp0_1 { get { return list2[list2.Count - 1].IsHp0; } }
        public bool IsHp0_2 { get { return list3[list3.Count - 1].IsHp0; } }


        const int cirTime = 2500;

        public List<EN> list1 = new List<EN>();
        public List<EN> list2 = new List<EN>();
        public List<EN> list3 = new List<EN>();

        /// <summary>
        /// The outer rings grow by 20 in radius and their centres drop by 20. With Res.W and Res.H
        /// at 1, the rings are 120 at y 40, 140 at y 60 and 160 at y 80.
        /// </summary>
        static float r1 = 120 * Res.W;
        static float r2 = 140 * Res.W;
        static float r3 = 160 * Res.W;

        static Vector2 center1 = new Vector2(Res.ScrCenter.X, 40 * Res.H);
        static Vector2 center2 = new Vector2(Res.ScrCenter.X, 60 * Res.H);
        static Vector2 center3 = new Vector2(Res.ScrCenter.X, 80 * Res.H);

        public _05_4顺(float _hp, Vector2 _spd, float _prm, int _count, int _score)
        {
            hp = _hp;
            spd = _spd / Res.W;  // 变更为系数值.

            list1.Clear();
            list2.Clear();
            list3.Clear();

            // All three lists use the same _count, hp, speed and score. Only the centre and radius
            // differ, so _count 5 yields 15 enemies.
            for (int i = 0; i < _count; i++) list1.Add(new EN(center1, r1, i.ToString(), hp, _prm * nextPrm, EBrkType.s1, spd, Vector2.Zero, cirTime, _score));
            for (int i = 0; i < _count; i++) list2.Add(new EN(center2, r2, i.ToString(), hp, _prm * nextPrm, EBrkType.s1, spd, Vector2.Zero, cirTime, _score));
            for (int i = 0; i < _count; i++) list3.Add(new EN(center3, r3, i.ToString(), hp, _prm * nextPrm, EBrkType.s1, spd, Vector2.Zero, cirTime, _score));
        }


        public void Init()
        {
            BaseInit();
            ott = new OTT(1.2f);
            ott.Init();
            for (int i = 0; i < list1.Count; i++) list1[i].Init();
            for (int i = 0; i < list2.Count; i++) list2[i].Init();
            for (int i = 0; i < list3.Count; i++) list3[i].Init();
        }

        public void Draw(string _s)
        {
            BaseDraw();

            Draw_1(_s);
            Draw_2(_s);
            Draw_3(_s);
        }

        void Draw_1(string _s)
        {
            list1[0].Draw(_s);
            for (int i = 1; i < list1.Count; ++i)
            {
                if (list1[i - 1].TimeChk) list1[i].Draw(_s);
                else break;
            }

            // Runs before list2 and list3 are drawn this frame and considers list1 only.
            IsCplt.Chk(ref isCplt2, IsCplt2_IsOver());
        }

        void Draw_2(string _s)
        {
            list2[0].Draw(_s);
            for (int i = 1; i < list2.Count; ++i)
            {
                // return stops only this method. Draw still calls Draw_3 afterwards.
                if (list2[i - 1].TimeChk) list2[i].Draw(_s);
                else return;
            }
        }

        void Draw_3(string _s)
        {
            list3[0].Draw(_s);
            for (int i = 1; i < list3.Count; ++i)
            {
                if (list3[i - 1].TimeChk) list3[i].Draw(_s);
                else return;
            }
        }

    }
}
