/*
 * Builds a wave of sixteen enemies placed on one circle around the screen centre and releases them
 * one after another. The constructor creates every enemy up front, each with the same centre,
 * radius, hp, speed and score and differing only by index. Init resets the base wave and then each
 * enemy. Draw walks the list as a chain, so an enemy is drawn only once the one before it reports
 * TimeChk.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

namespace RalriNix._07_Wave.G3.PTP
{
    /// <summary> 屏中心圆周状 </summary>
    public class 圆周向Braver2 : WaveBase
    {
        // ***** 变量声明
        /// <summary> 怪物总数 </summary>
        public int EnyCount = 16;

        /// <summary> 判断波是否在头部怪物的坐标：上划分屏幕 </summary>
        public bool IsHp0
        {
            get
            {
                // Reads the path flag of the last enemy only; the paths of the earlier enemies are
                // not consulted.
                return listEN[listEN.Count - 1].ctrl.init.path.IsHp0;
            }
        }

        /// <summary> 判断波是否存活：测试第一个 </summary>
        public bool IsFirstBegin
        {
            get
            {
                return listEN[0].IsBegin;
            }
        }

        /// <summary> 判断波是否消失：测试第一个 </summary>
        public bool IsFirstEnd
        {
            get
            {
                return listEN[0].IsOver;
            }
        }

        /// <summary> 判断波是否存活：测试最后一个飞机 </summary>
        public bool IsLastBegin
        {
            get
            {
                return listEN[listEN.Count - 1].IsBegin;
            }
        }

        /// <summary> 判断波是否消失：测试最后一个飞机 </summary>
        public bool IsLastEnd
        {
            get
            {
                return listEN[listEN.Count - 1].IsOver;
            }
        }

        /// <summary> 判断波是否消失：使用最后4个飞机判断 </summary>
        public bool IsOver
        {
            get
            {
                // Only the last four enemies are checked, which are indices 15 to 12 with the
                // default count of 16; the list needs at least four entries or the indexer throws.
                return listEN[listEN.Count - 1].IsOver
                    && listEN[listEN.Count - 2].IsOver
                    && listEN[listEN.Count - 3].IsOver
                    && listEN[listEN.Count - 4].IsOver;
            }
        }

        /// <summary> 怪物队 </summary>
        public List<_06_Eny._3C.G3.屏中心圆环PTP_Braver2_Type1.EN> listEN = new List<_06_Eny._3C.G3.屏中心圆环PTP_Braver2_Type1.EN>();

        /* 构造 */
        static float r = 400 * AldeRen.Res.W;
        /// <summary>
        /// Both r and center are static, so they are evaluated once when the class is first used
        /// and shared by every instance; later changes to Res do not reach them.
        /// </summary>
        static Vector2 center = AldeRen.Res.ScrCenter;
        /// <summary> 屏中心圆环：赋值 </summary>
        public 圆周向Braver2(float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;

            // Each pass gives the enemy its index twice, as the string name and as the int slot,
            // e.g. i = 3 gives "3" and 3; every other argument is the same for all enemies.
            for (int i = 0; i < EnyCount; i++)
            {
                listEN.Add(new _06_Eny._3C.G3.屏中心圆环PTP_Braver2_Type1.EN(center, r, i.ToString(), hp, _prm * nextPrm, AldeRen.EBrkType.s1, spd, Vector2.Zero, i, _score));
            }
        }

        /* 初始化 */
        /// <summary> 波的初始化 </summary>
        public void Init()
        {
            BaseInit();

            // BaseInit runs first, then each enemy is initialised in list order.
            for (int i = 0; i < listEN.Count; i++) listEN[i].Init();
        }

        /* 循环 */
        /// <summary> 波的循环 </summary>
        public void Draw(string _s)
        {
            BaseDraw();

            // Release chain: enemy k+1 is drawn only while enemy k's TimeChk is true, and the
            // method returns at the first false. E.g. if listEN[0].TimeChk is true and
            // listEN[1].TimeChk is false, enemies 0 and 1 are drawn this frame and 2 to 15 are
            // skipped. The indices are fixed at 0 to 15, so listEN must hold at least sixteen
            // enemies.
            listEN[0].Draw(_s);
            if (listEN[0].TimeChk) listEN[1].Draw(_s);
            else return;
            if (listEN[1].TimeChk) listEN[2].Draw(_s);
            else return;
            if (listEN[2].TimeChk) listEN[3].Draw(_s);
            else return;
            if (listEN[3].TimeChk) listEN[4].Draw(_s);
            else return;
            if (listEN[4].TimeChk) listEN[5].Draw(_s);
            else return;
            if (listEN[5].TimeChk) listEN[6].Draw(_s);
            else return;
            if (listEN[6].TimeChk) listEN[7].Draw(_s);
            else return;
            if (listEN[7].TimeChk) listEN[8].Draw(_s);
            else return;
            if (listEN[8].TimeChk) listEN[9].Draw(_s);
            else return;
            if (listEN[9].TimeChk) listEN[10].Draw(_s);
            else return;
            if (listEN[10].TimeChk) listEN[11].Draw(_s);
            else return;
            if (listEN[11].TimeChk) listEN[12].Draw(_s);
            else return;
            if (listEN[12].TimeChk) listEN[13].Draw(_s);
            else return;
            if (listEN[13].TimeChk) listEN[14].Draw(_s);
            else return;
            if (listEN[14].TimeChk) listEN[15].Draw(_s);
            else return;
            if (listEN[15].TimeChk)
            {
            }
        }
    }
}
