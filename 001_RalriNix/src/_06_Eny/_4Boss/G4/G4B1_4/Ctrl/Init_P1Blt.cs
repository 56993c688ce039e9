/*
 * Holds the phase-one bullet groups of the boss as public fields that Ctrl_Path1 reads through
 * Init.p1Blt. Init resets all 22 fields through four helpers, one per numbered group (g1_*, g2_*,
 * g3_*, g4_*). Each field appears in exactly one helper, so a new field needs its own Init call
 * there, or it keeps the state from the previous run. InitPrm calls Init each time the stage is
 * set up.
 */
using System.IO;
using Microsoft.Xna.Framework;

using AldeRen;
using RalriNix;
using File = System.IO.File;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl
{
    #region P1
    public class Init_P1Blt
    {
        #region P1 Blt: g1_1-g1_6, Prm1-g1_6
        /// <summary>
        /// The helpers touch separate fields, so their order does not change the result.
        /// </summary>
        public void Init()
        {
            InitPrm_P1_Blt1();
            InitPrm_P1_Blt2();
            InitPrm_P1_Blt3();
            InitPrm_P1_Blt4();
        }

        /// <summary>
        /// Covers all ten g1_* fields, including the g1_3_1/g1_3_2 pair and the second
        /// Blt2/Blt3_1/Blt3_2 set in g1_7 to g1_9.
        /// </summary>
        private void InitPrm_P1_Blt1()
        {
            g1_1.Init();
            g1_2.Init();
            g1_3_1.Init();
            g1_3_2.Init();
            g1_4.Init();

            g1_5.Init();
            g1_6.Init();
            g1_7.Init();
            g1_8.Init();
            g1_9.Init();
        }

        private void InitPrm_P1_Blt2()
        {
            g2_1.Init();
            g2_2.Init();
            g2_3.Init();
            g2_4.Init();
        }

        private void InitPrm_P1_Blt3()
        {
            g3_1.Init();
            g3_2.Init();
            g3_3.Init();
            g3_4.Init();
            g3_5.Init();

            g3_6.Init();
            g3_7.Init();
        }

        private void InitPrm_P1_Blt4()
        {
            g4_1.Init();
        }

        /// <summary>
        /// Fields are built once with the object, and Init only resets them. Several groups reuse
        /// the same types as separate instances, for example g1_4 and g1_7 are both Blt2.
        /// </summary>
        public P1_Blt1 g1_1 = new P1_Blt1(3);//图1 11-26
        public P1_Blt2 g1_2 = new P1_Blt2();//图1 27-42
        public P1_Blt3.Blt1_1 g1_3_1 = new P1_Blt3.Blt1_1();//图1 43-121
        public P1_Blt3.Blt1_2 g1_3_2 = new P1_Blt3.Blt1_2();
        public P1_Blt3.Blt2 g1_4 = new P1_Blt3.Blt2();//图1 开始长缓变形（122-221）
        public P1_Blt3.Blt3_1 g1_5 = new P1_Blt3.Blt3_1();
        public P1_Blt3.Blt3_2 g1_6 = new P1_Blt3.Blt3_2();//图1 结束长缓变形（222-294）
        public P1_Blt3.Blt2 g1_7 = new P1_Blt3.Blt2();//图1 开始长缓变形（2000-2009）
        public P1_Blt3.Blt3_1 g1_8 = new P1_Blt3.Blt3_1();
        public P1_Blt3.Blt3_2 g1_9 = new P1_Blt3.Blt3_2();//图1 结束长缓变形（2100-2109）

        // 图2 开始
        public P1_Blt2 g2_1 = new P1_Blt2();//图2 最开始白色一组（BLT）最外面的一组 z1002120
        public P1_Blt3.Blt1_1 g2_2 = new P1_Blt3.Blt1_1();//图2
        public P1_Blt3.Blt1_2 g2_3 = new P1_Blt3.Blt1_2();
        public P1_Blt1 g2_4 = new P1_Blt1(3);//图2

        // trigger1（肉体部分）：branch1(最左边塔触发) 344-420（另外2个）
        public P1_Blt3.Blt1_1 g3_1 = new P1_Blt3.Blt1_1();//图3
        public P1_Blt3.Blt1_2 g3_2 = new P1_Blt3.Blt1_2();
        public P1_Blt1 g3_3 = new P1_Blt1(3);//图3
        public P1_Blt2 g3_4 = new P1_Blt2();//图3 最开始白色一组（BLT） 3012301
        public P1_Blt3.Blt2 g3_5 = new P1_Blt3.Blt2();
        public P1_Blt3.Blt3_1 g3_6 = new P1_Blt3.Blt3_1();
        public P1_Blt3.Blt3_2 g3_7 = new P1_Blt3.Blt3_2();

        // trigger2（眼睛部分）：branch2(最左边塔触发) 630-650（眼睛底座），660-720（羽毛）（另外2个）
        public P1_Blt1 g4_1 = new P1_Blt1(3);//图4
        #endregion
    }
    #endregion
}
