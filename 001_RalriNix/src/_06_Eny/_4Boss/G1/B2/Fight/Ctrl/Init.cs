/*
 * Holds what this boss fight draws on: ten path objects, pools of Step1Count bullet controllers
 * for each numbered pattern, single controllers for the later patterns, and four particle
 * controllers. The constructor allocates every pool slot once. InitPrm must then be called before
 * the fight, to build the paths, set their scores and two enemy scales, and reset every bullet
 * controller through its own Init. Reuse therefore comes from calling Init again on existing
 * objects, not from allocating new bullet controllers.
 */
using System;
using ContentSys.ContentCtrl;
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._4Boss.G1.B2.Fight.Path;
using RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt.Blt1.Blt1;
using RalriNix._01_BltCtrl_1.OldGrp2;
using RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt;
using RalriNix._043_FA.Ptc._4;
using _07_4way = RalriNix._06_Eny._4Boss.G3.B1.P1.Blt._07_4way;
using Ctt = ContentSys.ContentCtrl.Ctt;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Ctrl
{
    public class Init : InitBase
    {
        public _06_Eny._4Boss.G1.B2.Fight.Path.Path1 p1;//黑
        public _06_Eny._4Boss.G1.B2.Fight.Path.Path2 p2;//小多-小停-万圣大(小)
        public Path3 p3;//紫
        public Path4 p4;//笑着移动的对阵
        public Path4_L p4_L;
        public Path5 p5;//2枚多星型合小停
        public Path6_1 p6_1;
        public Path6_1_1 p6_1_1;
        public Path6_2 p6_2;
        public Path6_2_1 p6_2_1;
        /// <summary>
        /// Sizes every pool array and bounds the loops that fill and reset them, so valid slot
        /// indices run from 0 to 49.
        /// </summary>
        public const int Step1Count = 50;
        /// <summary>
        /// Each of these zeroes one path enemy's BaseScore. The path fields stay null until InitPrm
        /// builds them, so calling these earlier throws a NullReferenceException.
        /// </summary>
        public void SetScore0_p1() { p1.eny1.faCtrl.BaseScore = Score.S00000; }
        public void SetScore0_p2() { p2.eny1.faCtrl.BaseScore = Score.S00000; }
        public void SetScore0_p3() { p3.eny1.faCtrl.BaseScore = Score.S00000; }
        public void SetScore0_p4() { p4.eny1.faCtrl.BaseScore = Score.S00000; }
        public void SetScore0_p4L() { p4_L.eny1.faCtrl.BaseScore = Score.S00000; }
        public void SetScore0_p5() { p5.eny1.faCtrl.BaseScore = Score.S00000; }
        public void SetScore0_p6_1() { p6_1.eny1.faCtrl.BaseScore = Score.S00000; }
        public void SetScore0_p6_2() { p6_2.eny1.faCtrl.BaseScore = Score.S00000; }

        //5	爆炸形路线
        public Blt1_RadianBase1[] blt0_1 = new Blt1_RadianBase1[Step1Count];

        public Blt1_RadianBase1[] blt0_2 = new Blt1_RadianBase1[Step1Count];

        public Blt2[] blt1 = new Blt2[Step1Count];
        public Blt2[] blt2 = new Blt2[Step1Count];


        public Blt1_RadianBase2[] blt3_1 = new Blt1_RadianBase2[Step1Count];
        public Blt1_RadianBase2[] blt3_2 = new Blt1_RadianBase2[Step1Count];

        public Blt2[] blt4 = new Blt2[Step1Count];


        public Blt1_RadianBase1[] blt5_1 = new Blt1_RadianBase1[Step1Count];
        public Blt1_RadianBase1[] blt5_2 = new Blt1_RadianBase1[Step1Count];

        //6	螺旋形路线
        public Blt4[] blt6_1 = new Blt4[Step1Count];
        public Blt4[] blt6_2 = new Blt4[Step1Count];
        public Blt4[] blt6_3 = new Blt4[Step1Count];
        public Blt4[] blt6_4 = new Blt4[Step1Count];

        public Blt4[] blt7_1 = new Blt4[Step1Count];
        public Blt4[] blt7_2 = new Blt4[Step1Count];
        public Blt4[] blt7_3 = new Blt4[Step1Count];
        public Blt4[] blt7_4 = new Blt4[Step1Count];

        public Blt4[] blt8_1 = new Blt4[Step1Count];
        public Blt4[] blt8_2 = new Blt4[Step1Count];
        public Blt4[] blt8_3 = new Blt4[Step1Count];
        public Blt4[] blt8_4 = new Blt4[Step1Count];

        public Blt4[] blt9_1 = new Blt4[Step1Count];
        public Blt4[] blt9_2 = new Blt4[Step1Count];
        public Blt4[] blt9_3 = new Blt4[Step1Count];
        public Blt4[] blt9_4 = new Blt4[Step1Count];

        public Blt3_1[] blt10_1 = new Blt3_1[Step1Count];
        public Blt3_2[] blt10_2 = new Blt3_2[Step1Count];

        public Blt3_1[] blt11_1 = new Blt3_1[Step1Count];
        public Blt3_2[] blt11_2 = new Blt3_2[Step1Count];

        public Blt3_1[] blt12_1 = new Blt3_1[Step1Count];
        public Blt3_2[] blt12_2 = new Blt3_2[Step1Count];

        public Blt5[] blt13_1 = new Blt5[Step1Count];
        public Blt5[] blt13_2 = new Blt5[Step1Count];
        public Blt5[] blt13_3 = new Blt5[Step1Count];

        public Blt5[] blt14_1 = new Blt5[Step1Count];
        public Blt5[] blt14_2 = new Blt5[Step1Count];
        public Blt5[] blt14_3 = new Blt5[Step1Count];

        public Blt5[] blt15_1 = new Blt5[Step1Count];
        public Blt5[] blt15_2 = new Blt5[Step1Count];
        public Blt5[] blt15_3 = new Blt5[Step1Count];

        public Blt5[] blt16_1 = new Blt5[Step1Count];
        public Blt5[] blt16_2 = new Blt5[Step1Count];
        public Blt5[] blt16_3 = new Blt5[Step1Count];

        //19	2连井
        public Blt28 blt21 = new Blt28();
        public Blt31 blt22 = new Blt31();

        //22	8向井
        public Blt35_A blt23 = new Blt35_A();

        /// <summary>
        /// The single controllers are allocated once as field initialisers. blt21 to blt26 are
        /// reset in InitPrm_Blt, while the two Lunatic controllers are initialised only in the
        /// constructor.
        /// </summary>
        public _06_360随机 blt24 = new _06_360随机();

        public _07_360两束 blt26 = new _07_360两束();

        public _08_Braver发箭头 blt25 = new _08_Braver发箭头();
        public _09_镭射 bltLunatic_1 = new _09_镭射();
        public _07_4way bltLunatic_2 = new _07_4way(210,200,10.6f);

        //第一阶段星星2发弹
        public FACtrl4 ptcA1 = new FACtrl4();
        public FACtrl4 ptcA2 = new FACtrl4();
        public FACtrl4 ptcA3 = new FACtrl4();
        public FACtrl4 ptcA4 = new FACtrl4();

        /// <summary>
        /// Fills every pool slot with a new controller, so later Init calls never meet a null
        /// entry; the radial controllers get 6 as count and 0 as the random-position parameter. The
        /// two Lunatic controllers are initialised, and IsScreen屏幕边缘 is set on bltLunatic_2, once
        /// per Init object rather than on each InitPrm call.
        /// </summary>
        public Init()
        {
            for (int p = 0; p < Step1Count; p++)
            {
                blt0_1[p] = new Blt1_RadianBase1(6, 0);
                blt0_2[p] = new Blt1_RadianBase1(6, 0);
                blt1[p] = new Blt2();//50
                blt2[p] = new Blt2();//50
                blt3_1[p] = new Blt1_RadianBase2(6, 0);
                blt3_2[p] = new Blt1_RadianBase2(6, 0);//50 
                blt4[p] = new Blt2();
                blt5_1[p] = new Blt1_RadianBase1(6, 0);
                blt5_2[p] = new Blt1_RadianBase1(6, 0);
                blt6_1[p] = new Blt4();
                blt6_2[p] = new Blt4();
                blt6_3[p] = new Blt4();
                blt6_4[p] = new Blt4();
                blt7_1[p] = new Blt4();
                blt7_2[p] = new Blt4();
                blt7_3[p] = new Blt4();
                blt7_4[p] = new Blt4();
                blt8_1[p] = new Blt4();
                blt8_2[p] = new Blt4();
                blt8_3[p] = new Blt4();
                blt8_4[p] = new Blt4();
                blt9_1[p] = new Blt4();
                blt9_2[p] = new Blt4();
                blt9_3[p] = new Blt4();
                blt9_4[p] = new Blt4();
                blt10_1[p] = new Blt3_1();
                blt10_2[p] = new Blt3_2();
                blt11_1[p] = new Blt3_1();
                blt11_2[p] = new Blt3_2();//50
                blt12_1[p] = new Blt3_1();
                blt12_2[p] = new Blt3_2();//50
                blt13_1[p] = new Blt5();
                blt13_2[p] = new Blt5();
                blt13_3[p] = new Blt5();
                blt14_1[p] = new Blt5();
                blt14_2[p] = new Blt5();
                blt14_3[p] = new Blt5();
                blt15_1[p] = new Blt5();
                blt15_2[p] = new Blt5();
                blt15_3[p] = new Blt5();
                blt16_1[p] = new Blt5();
                blt16_2[p] = new Blt5();
                blt16_3[p] = new Blt5();
            }

            bltLunatic_1.Init();
            bltLunatic_2.Init();

            bltLunatic_2.IsScreen屏幕边缘 = true;
        }

        /// <summary>
        /// Calls the one-argument Init with _brk first. It then builds each path around a new FA1
        /// figure, calls SetNoAddBlts on it, and sets its enemy's BaseScore to Score.S05000. p3, p4
        /// and p4_L take no separate HP value. Paths from p4_L onward get the speed divided by 3.2,
        /// so an _spd of (6.4, 3.2) becomes (2, 1).
        /// </summary>
        public void InitPrm(float _hp, EBrkType _brk,            Vector2 _spd, float _bSpd, Vector2 _amend)
        {
            this.Init(_brk);

            p1 = new Path1(new FA1_魔女(Hp.G1B1_S1).fa,          _spd,                          Hp.G1B1_S1, 0, _amend);
            p1.SetNoAddBlts();
            p1.eny1.faCtrl.BaseScore = Score.S05000;
            p2 = new Path2(new FA1_魔女(Hp._999999).fa,          _spd,                          Hp._999999, 0, _amend);
            p2.SetNoAddBlts();
            p2.eny1.faCtrl.BaseScore = Score.S05000;
            p3 = new Path3(new FA1_魔女(Hp.G1B1_S2).fa,          _spd,                              0, _amend);
            p3.SetNoAddBlts();p3.eny1.faCtrl.BaseScore = Score.S05000;
            p4 = new Path4(new FA1_魔女(Hp.G1B1_S4).fa,          _spd,                              0, _amend);
            p4.SetNoAddBlts();p4.eny1.faCtrl.BaseScore = Score.S05000;
            p4_L = new Path4_L(new FA1_魔女(Hp.G1B1_S4_L).fa,  _spd/3.2f,                           0, _amend);
            p4_L.SetNoAddBlts();p4_L.eny1.faCtrl.BaseScore = Score.S05000;
            p5 = new Path5(new FA1_魔女(Hp._999999).fa,        _spd/3.2f,                         Hp._999999, 0, _amend);
            p5.SetNoAddBlts();p5.eny1.faCtrl.BaseScore = Score.S05000;
            p6_1 = new Path6_1(new FA1_魔女(Hp._999999).fa,    _spd/3.2f,                         Hp._999999, 0, _amend);
            p6_1.SetNoAddBlts();p6_1.eny1.faCtrl.BaseScore = Score.S05000;
            p6_1_1 = new Path6_1_1(new FA1_魔女(Hp._999999).fa, _spd/3.2f,                        Hp._999999, 0, _amend);
            p6_1_1.SetNoAddBlts();p6_1_1.eny1.faCtrl.BaseScore = Score.S05000;
            p6_2 = new Path6_2(new FA1_姐姐(Hp._999999).fa,    _spd/3.2f,                         Hp._999999, 0, _amend);
            p6_2.SetNoAddBlts();p6_2.eny1.faCtrl.BaseScore = Score.S05000;
            p6_2_1 = new Path6_2_1(new FA1_姐姐(Hp._999999).fa, _spd/3.2f,                        Hp._999999, 0, _amend);
            p6_2_1.SetNoAddBlts();p6_2_1.eny1.faCtrl.BaseScore = Score.S05000;

            // Must come after the paths are built, because it writes into p6_1_1 and p6_2_1; the
            // bullet reset follows it.
            InitPrm_EnyScale();
            InitPrm_Blt();

            // Each particle controller is replaced by a new one, and ptcType is set to 1 before
            // its Init is called. The instances made by the field initialisers, or by an earlier
            // InitPrm, are dropped.
            ptcA1 = new FACtrl4(); ptcA1.ptcType = 1;
            ptcA2 = new FACtrl4(); ptcA2.ptcType = 1;
            ptcA3 = new FACtrl4(); ptcA3.ptcType = 1;
            ptcA4 = new FACtrl4(); ptcA4.ptcType = 1;
            ptcA1.Init();
            ptcA2.Init();
            ptcA3.Init();
            ptcA4.Init();
        }
        /// <summary>
        /// Calls Init on every slot of every pool and on blt21 to blt26, returning each controller
        /// to its start state. It relies on the constructor having already filled every slot.
        /// </summary>
        private void InitPrm_Blt()
        {
            for (int p = 0; p < Step1Count; p++)
            {
                blt0_1[p].Init();
                blt0_2[p].Init();
                blt1[p].Init();
                blt2[p].Init();
                blt3_1[p].Init();
                blt3_2[p].Init();
                blt4[p].Init();
                blt5_1[p].Init();
                blt5_2[p].Init();
                blt6_1[p].Init();
                blt6_2[p].Init();
                blt6_3[p].Init();
                blt6_4[p].Init();
                blt7_1[p].Init();
                blt7_2[p].Init();
                blt7_3[p].Init();
                blt7_4[p].Init();
                blt8_1[p].Init();
                blt8_2[p].Init();
                blt8_3[p].Init();
                blt8_4[p].Init();
                blt9_1[p].Init();
                blt9_2[p].Init();
                blt9_3[p].Init();
                blt9_4[p].Init();
                blt10_1[p].Init();
                blt10_2[p].Init();
                blt11_1[p].Init();
                blt11_2[p].Init();
                blt12_1[p].Init();
                blt12_2[p].Init();
                blt13_1[p].Init();
                blt13_2[p].Init();
                blt13_3[p].Init();
                blt14_1[p].Init();
                blt14_2[p].Init();
                blt14_3[p].Init();
                blt15_1[p].Init();
                blt15_2[p].Init();
                blt15_3[p].Init();
                blt16_1[p].Init();
                blt16_2[p].Init();
                blt16_3[p].Init();
            }

            blt21.Init();
            blt22.Init();
            blt23.Init();
            blt24.Init();
            blt25.Init();
            blt26.Init();
        }
        /// <summary>
        /// Sets the enemies of p6_1_1 and p6_2_1 to their character's default scale times Res.V2.
        /// </summary>
        private void InitPrm_EnyScale()
        {
            p6_1_1.eny1.pic._04Scale = Ctt.Char.魔女.dftScale * Res.V2;
            p6_2_1.eny1.pic._04Scale = Ctt.Char.姐姐.dftScale * Res.V2;
        }
    }
}
