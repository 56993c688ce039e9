/*
 * Builds a wave of enemies from the 圆心不动循环_逆_1Way enemy type. All of them share one centre and one
 * radius, and Draw releases them one after another. Each enemy after the first is drawn only once
 * the one before it reports TimeChk. The wave's completion flag is updated only when every enemy
 * reports IsOver. Init has to run before Draw, because it resets the base state, creates a fresh
 * OTT timer and initialises each enemy built by the constructor.
 */
using RalriNix._06_Eny._3C.G3.圆.圆心不动循环_逆_1Way;
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._07_Wave.G3.圆
{
    

    public class _02_1逆 : WaveBase
    {
        /// <summary>
        /// These properties read list[0] or the last entry, as do Draw and IsHp0, so _count must be
        /// at least 1 or they throw.
        /// </summary>
        public bool IsFirstBegin { get { return list[0].IsBegin; } }
        public bool IsFirstEnd { get { return list[0].IsOver; } }

        public bool IsLastBegin { get { return list[list.Count - 1].IsBegin; } }
        public bool IsLastEnd { get { return list[list.Count - 1].IsOver; } }
        public bool TimeCheck_Last { get { return list[list.Count - 1].TimeChk; } }

        bool IsCplt2_IsOver()
        {
            for (int i = 0; i < list.Count; i++){if (!list[i].IsOver) return false;}
            return true;
        }

        const int cirTime = 2600;

        public List<EN> list = new List<EN>();

        public bool IsHp0 { get { return list[list.Count - 1].ctrl.init.path.IsHp0; } }

        // _count : 出现敌机总数.
        public _02_1逆(float _hp, Vector2 _spd, float _prm, int _count, int _score)
        {
            hp = _hp;
            spd = _spd / Res.W;  // 变更为系数值.

            list.Clear();
            // Each enemy gets its index as its name, so _count 3 gives enemies "0", "1" and "2",
            // all with the same centre, radius and cirTime.
            for (int i = 0; i < _count; i++) list.Add(new EN(center, r, i.ToString(), hp, _prm * nextPrm, EBrkType.s1, spd, Vector2.Zero, cirTime, _score));
        }


        public static float r = 190 * Res.W;
        public static Vector2 center = new Vector2(Res.WMax, 0) * Res.W;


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
                // The loop stops at the first enemy whose predecessor is not ready. With three
                // enemies, if list[0].TimeChk is true and list[1].TimeChk is false, list[0] and
                // list[1] are drawn and list[2] is not.
                if (list[i - 1].TimeChk) list[i].Draw(_s);
                else break;
            }

            IsCplt.Chk(ref isCplt2, IsCplt2_IsOver());
        }
    }
}
