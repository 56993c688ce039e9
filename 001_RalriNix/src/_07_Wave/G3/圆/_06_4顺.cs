/*
 * Builds three queues of 圈半最后直行_顺 enemies, _count in each, on three circles stacked down the
 * screen's center line, and lets each queue out one enemy at a time. Every frame Draw handles the
 * three queues independently. Inside a queue, an enemy is drawn only once the previous one passes
 * TimeChk. The first and last checks follow list1, the IsHp0 checks look at each list's last
 * enemy, and isCplt2 follows list1 being fully over.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using EXS = RalriNix._06_Eny._3C;
using System.Collections.Generic;

namespace RalriNix._07_Wave.G3.圆
{
    /// <remarks>
    /// 方式
    /// final直行_顺
    /// 创建方式
    /// 构造时创建
    /// </remarks>
    public class _06_4顺 : WaveBase
    {
        #region 上方矩形范围：区域1那种
        private const int cirTime = 2200;
        #endregion

        #region 属性
        #region 半径
        /// <summary>
        /// Radii grow by 20 units (times Res.W) per ring: 120, 140 and 160. They are computed once,
        /// when the type is first used.
        /// </summary>
        private static float r1 = 120f * Res.W;
        private static float r2 = 140f * Res.W;
        private static float r3 = 160f * Res.W;
        #endregion
        #region 圆心
        /// <summary>
        /// The centers share the screen's horizontal center and sit at 40, 60 and 80 times Res.H,
        /// so each ring is 20 lower than the last.
        /// </summary>
        private static Vector2 center1 = new Vector2(Res.ScrCenter.X, 40 * Res.H);
        private static Vector2 center2 = new Vector2(Res.ScrCenter.X, 60 * Res.H);
        private static Vector2 center3 = new Vector2(Res.ScrCenter.X, 80 * Res.H);
        #endregion

        #region 关键判断
        public bool IsFirstBegin
        {
            get { return list1[0].IsBegin; }
        }

        /// <summary>
        /// 关键判断，可外部访问
        /// </summary>
        public bool IsFirstEnd
        {
            get { return list1[0].IsOver; }
        }
        public bool IsLastBegin
        {
            // The last enemy is list1[_count - 1], the final one created.
            get { return list1[list1.Count - 1].IsBegin; }
        }

        /// <summary>
        /// 关键判断，可外部访问
        /// </summary>
        public bool IsLastEnd
        {
            get { return list1[list1.Count - 1].IsOver; }
        }

        public bool IsHp0_0
        {
            // IsHp0_0, IsHp0_1 and IsHp0_2 look at the last enemy of list1, list2 and list3 in
            // turn.
            get { return list1[list1.Count - 1].IsHp0; }
        }

        public bool IsHp0_1
        {
            get { return list2[list2.Count - 1].IsHp0; }
        }

        public bool IsHp0_2
        {
            get { return list3[list3.Count - 1].IsHp0; }
        }
        #endregion
        #endregion

        public List<EXS.G3.圆.圈半最后直行_顺.EN>
                                                            list1 = new List<EXS.G3.圆.圈半最后直行_顺.EN>(),
                                                            list2 = new List<EXS.G3.圆.圈半最后直行_顺.EN>(),
                                                            list3 = new List<EXS.G3.圆.圈半最后直行_顺.EN>();

        /// <summary>
        /// _count must be at least 1, because Draw and the status properties read [0] and [Count -
        /// 1], which throw when a list is empty.
        /// </summary>
        public _06_4顺(float _hp, Vector2 _spd, float _prm, int _count, int _score)
        {
            hp = _hp;
            // The incoming speed is divided by Res.W, while the radii were scaled up by it.
            spd = _spd / Res.W;
            
            list1.Clear(); list2.Clear(); list3.Clear();
            
            // Within a list, only the name differs between enemies. For example, _count = 3 yields
            // names "0", "1" and "2" in each list, all on the same circle with the same stats.
            for (int s = 0; s < _count; ++s)
                list1.Add(new EXS.G3.圆.圈半最后直行_顺.EN(center1, r1, s.ToString(),
                                                    hp, _prm * nextPrm, EBrkType.s1,
                                                    spd, Vector2.Zero, cirTime, _score));

            for (int s = 0; s < _count; ++s)
                list2.Add(new EXS.G3.圆.圈半最后直行_顺.EN(center2, r2, s.ToString(),
                                                    hp, _prm * nextPrm, EBrkType.s1,
                                                    spd, Vector2.Zero, cirTime, _score));

            for (int s = 0; s < _count; ++s)
                list3.Add(new EXS.G3.圆.圈半最后直行_顺.EN(center3, r3, s.ToString(),
                                                    hp, _prm * nextPrm, EBrkType.s1,
                                                    spd, Vector2.Zero, cirTime, _score));
        }

        #region 方法
        public void Init()
        {
            BaseInit();
            // A fresh 1.2f timer is made on every Init, before all enemies in the three lists are
            // reset.
            ott = new OTT(1.2f);
            ott.Init();
            for (int s = 0; s < list1.Count; ++s)
                list1[s].Init();
            for (int s = 0; s < list2.Count; ++s)
                list2[s].Init();
            for (int s = 0; s < list3.Count; ++s)
                list3[s].Init();
        }

        public void Draw(string _s)
        {
            // list1, list2 and list3 are drawn in that order each frame, and each gates only its
            // own members.
            BaseDraw();
            Draw_1(_s);
            Draw_2(_s);
            Draw_3(_s);
        }

        private void Draw_1(string _s)
        {
            list1[0].Draw(_s);
            for (int s = 1; s < list1.Count; ++s)
            {
                // This uses break so the IsCplt.Chk call after the loop runs every frame, whether
                // or not later enemies have been released yet.
                if (list1[s - 1].TimeChk) list1[s].Draw(_s);
                else break;
            }

            // Only list1 feeds isCplt2; the other two lists have no say.
            IsCplt.Chk(ref isCplt2, IsCplt2_IsOver());
        }

        private void Draw_2(string _s)
        {
            list2[0].Draw(_s);
            for (int s = 1; s < list2.Count; ++s)
            {
                // With nothing after the loop, return behaves the same as break here.
                if (list2[s - 1].TimeChk) list2[s].Draw(_s);
                else return;
            }
        }

        private void Draw_3(string _s)
        {
            list3[0].Draw(_s);
            for (int s = 1; s < list3.Count; ++s)
            {
                if (list3[s - 1].TimeChk) list3[s].Draw(_s);
                else return;
            }
        }

        private bool IsCplt2_IsOver()
        {
            // Scans list1 in order and returns false at the first enemy that is not over. For
            // example, if [0] is over but [1] is not, it returns false at index 1.
            for (int s = 0; s < list1.Count; ++s)
                if (!list1[s].IsOver)
                    return false;

            return true;
        }
        #endregion
    }
}
