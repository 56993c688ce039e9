/*
 * Builds a chain of 圆心不动直行_逆_1Way enemies around one point near the top middle of the screen, each
 * given a cirTime of 2500. Draw always draws the first enemy and adds each following one only when
 * its predecessor reports TimeChk. After drawing, Draw updates the completion flag from whether
 * every enemy is over. Init must run before Draw.
 */
using RalriNix._06_Eny._3C.G3.圆.圆心不动直行_逆_1Way;
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._07_Wave.G3.圆
{
    

    public class _05_1逆 : WaveBase
    {
        /// <summary>
        /// These read list[0] and the last entry, so _count must be at least 1.
        /// </summary>
        public bool IsFirstBegin { get { return list[0].IsBegin; } }
        public bool IsFirstEnd { get { return list[0].IsOver; } }

        public bool IsLastBegin { get { return list[list.Count - 1].IsBegin; } }
        public bool IsLastEnd { get { return list[list.Count - 1].IsOver; } }

        bool IsCplt2_IsOver()
        {
            for (int i = 0; i < list.Count; i++){if (!list[i].IsOver) return false;}
            return true;
        }

        public bool IsHp0 { get { return list[list.Count - 1].ctrl.init.path.IsHp0; } }


        const int cirTime = 2500;

        public List<EN> list = new List<EN>();

        public _05_1逆(float _hp, Vector2 _spd, float _prm, int _count, int _score)
        {
            hp = _hp;
            spd = _spd / Res.W;  // 变更为系数值.

            list.Clear();
            for (int i = 0; i < _count; i++) list.Add(new EN(center, r, i.ToString(), hp, _prm * nextPrm, EBrkType.s1, spd, Vector2.Zero, cirTime, _score));
        }


        /// <summary>
        /// These are private statics, shared by every instance of this wave, and they are fixed
        /// when the type is first used.
        /// </summary>
        static float r = 200 * Res.W;
        /// <summary>
        /// X is the screen centre, while Y is scaled by Res.H rather than Res.W, unlike r.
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
