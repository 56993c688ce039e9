/*
 * Builds a chain of 圆心不动循环_逆_1Way enemies on one circle with a cirTime of 800, mirrored to the
 * left side of the screen. The enemies are drawn in sequence, each after its predecessor's
 * TimeChk, and completion is tested over all of them. Call Init before Draw so the base state, OTT
 * timer and enemies start fresh.
 */
using RalriNix._06_Eny._3C.G3.圆.圆心不动循环_逆_1Way;
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._07_Wave.G3.圆
{
    public class _04_1逆 : WaveBase
    {
        /// <summary>
        /// These read list[0] and the last item, so an empty list from _count 0 makes them throw.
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

        public _04_1逆(float _hp, Vector2 _spd, float _prm, int _count, int _score)
        {
            hp = _hp;
            spd = _spd / Res.W;  // 变更为系数值.

            list.Clear();
            for (int i = 0; i < _count; i++) list.Add(new EN(center, r, i.ToString(), hp, _prm * nextPrm, EBrkType.s1, spd, Vector2.Zero, cirTime, _score));
        }


        public static float r = 200 * Res.W;
        /// <summary>
        /// Uses X minus r, so the centre lies one radius left of and one radius below the screen
        /// centre. r must stay declared above this line for that value to be non-zero.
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
