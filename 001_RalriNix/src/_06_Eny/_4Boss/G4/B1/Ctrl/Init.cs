/*
 * Holds the parts of one boss stage: two enemies on fixed paths and many bullet controllers, each
 * group paired with a bool flag and a three-element int array. InitPrm must run before anything
 * uses the enemies, because enyP1 and enyP2 stay null until it builds them. InitPrm also resets
 * every group flag to false and calls Init on every controller. The controllers are created once
 * with this object and reused across InitPrm calls.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1.Ctrl
{
    public class Init : InitBase
    {
        // コンストラクタ
        public Init() { }

        // 出現用・除外用パーツ
        public Path.Path1 enyP1;
        public float EnyItv = 0.22f;
        public Path.Path2 enyP2;
        /// <summary>
        /// Each of these methods drops one path enemy's base score to S00000. They only work after
        /// InitPrm, which creates the enemies and gives them S05000.
        /// </summary>
        public void SetScore0_enyP1() { enyP1.eny1.faCtrl.BaseScore = AldeRen.Score.S00000; }
        public void SetScore0_enyP2() { enyP2.eny1.faCtrl.BaseScore = AldeRen.Score.S00000; }
        /// <summary>
        /// This timer is built with 4f and reset through Init on every InitPrm call.
        /// </summary>
        public AldeRen.OTT ottEnyP2IsOver = new AldeRen.OTT(4f);

        // ボスの弾
        public const int bltGrpCount = 30; // ﾎﾞｽの弾ｸﾞﾙｰﾌﾟ数
        /// <summary>
        /// Each group gN_M has a flag, an int array and one or two controllers. The arrays overlap
        /// in places; for example, g1_2_N and g1_3_N both contain 5.
        /// </summary>
        public bool g1_1_Is = false;
        public int[] g1_1_N = new int[] { 0, 1, 2 };
        /// <summary>
        /// Blt1(3) gives this controller three chained bullet groups.
        /// </summary>
        public Blt1 g1_1 = new Blt1(3);
        public bool g1_2_Is = false;
        public int[] g1_2_N = new int[] { 3, 4, 5 };
        public Blt2 g1_2 = new Blt2();
        public bool g1_3_Is = false;
        public int[] g1_3_N = new int[] { 5, 6, 7 };
        /// <summary>
        /// Group g1_3 drives two controllers that share one flag and one array.
        /// </summary>
        public _06_Eny._4Boss.G4.B1.Ctrl.Blt3.Blt1_1 g1_3_1 = new Blt3.Blt1_1();
        public _06_Eny._4Boss.G4.B1.Ctrl.Blt3.Blt1_2 g1_3_2 = new Blt3.Blt1_2();
        public bool g1_4_Is = false;
        public int[] g1_4_N = new int[] { 8, 9, 10 };
        public _06_Eny._4Boss.G4.B1.Ctrl.Blt3.Blt2 g1_4 = new Blt3.Blt2();
        public bool g1_5_Is = false;
        public int[] g1_5_N = new int[] { 9, 10, 11 };
        public _06_Eny._4Boss.G4.B1.Ctrl.Blt3.Blt3_1 g1_5 = new Blt3.Blt3_1();
        /// <summary>
        /// g1_6 and g1_9 have no flag or array of their own; InitPrm_Blt1 resets each of them right
        /// after g1_5 and g1_8.
        /// </summary>
        public _06_Eny._4Boss.G4.B1.Ctrl.Blt3.Blt3_2 g1_6 = new Blt3.Blt3_2();
        public bool g1_7_Is = false;
        public int[] g1_7_N = new int[] { 10, 11, 12 };
        public _06_Eny._4Boss.G4.B1.Ctrl.Blt3.Blt2 g1_7 = new Blt3.Blt2();
        public bool g1_8_Is = false;
        public int[] g1_8_N = new int[] { 11, 12, 13 };
        public _06_Eny._4Boss.G4.B1.Ctrl.Blt3.Blt3_1 g1_8 = new Blt3.Blt3_1();
        public _06_Eny._4Boss.G4.B1.Ctrl.Blt3.Blt3_2 g1_9 = new Blt3.Blt3_2();

        // 2
        public bool g2_1_Is = false;
        public int[] g2_1_N = new int[] { 13, 14, 15 };
        public Blt2 g2_1 = new Blt2();
        public bool g2_2_Is = false;
        public int[] g2_2_N = new int[] { 14, 15, 16 };
        public _06_Eny._4Boss.G4.B1.Ctrl.Blt3.Blt1_1 g2_2 = new Blt3.Blt1_1();
        public bool g2_3_Is = false;
        public int[] g2_3_N = new int[] { 16, 17, 18 };
        public _06_Eny._4Boss.G4.B1.Ctrl.Blt3.Blt1_2 g2_3 = new Blt3.Blt1_2();
        public bool g2_4_Is = false;
        public int[] g2_4_N = new int[] { 17, 18, 19 };
        public Blt1 g2_4 = new Blt1(3);

        // 3
        public bool g3_1_Is = false;
        public int[] g3_1_N = new int[] { 18, 19, 20 };
        public _06_Eny._4Boss.G4.B1.Ctrl.Blt3.Blt1_1 g3_1 = new Blt3.Blt1_1();
        public bool g3_2_Is = false;
        public int[] g3_2_N = new int[] { 21, 22, 23 };
        public _06_Eny._4Boss.G4.B1.Ctrl.Blt3.Blt1_2 g3_2 = new Blt3.Blt1_2();
        public bool g3_3_Is = false;
        public int[] g3_3_N = new int[] { 23, 24, 25 };
        public Blt1 g3_3 = new Blt1(3);
        public bool g3_4_Is = false;
        public int[] g3_4_N = new int[] { 27, 28, 29 };
        public Blt2 g3_4 = new Blt2();
        public bool g3_5_Is = false;
        public int[] g3_5_N = new int[] { 28, 29, 30 };
        public _06_Eny._4Boss.G4.B1.Ctrl.Blt3.Blt2 g3_5 = new Blt3.Blt2();
        public bool g3_6_Is = false;
        public int[] g3_6_N = new int[] { 31, 32, 33 };
        public _06_Eny._4Boss.G4.B1.Ctrl.Blt3.Blt3_1 g3_6 = new Blt3.Blt3_1();
        public bool g3_7_Is = false;
        public int[] g3_7_N = new int[] { 48, 49, 50 };
        public _06_Eny._4Boss.G4.B1.Ctrl.Blt3.Blt3_2 g3_7 = new Blt3.Blt3_2();

        // 4
        public bool g4_1_Is = false;
        public int[] g4_1_N = new int[] { 50, 51, 52 };
        public Blt1 g4_1 = new Blt1(3);

        // 初期化-
        public void InitPrm(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, Vector2 _amend)
        {
            // Hpを0にする処理は、必要に応じoverrideすること。
            this.Init(_brk);

            // いきなり登場は、初期出現座標９９９９文字。
            FA1_四眼八爪 fa1 = new FA1_四眼八爪(AldeRen.Hp._999999);
            // Both enemy sprites start with a 160 by 160 rectangle at (9999, 9999) and get HP
            // _999999, so the two enemies differ only in their path.
            fa1.fa.pic._02Rec = new Rectangle(9999, 9999, 160, 160);
            FA1_四眼八爪 fa2 = new FA1_四眼八爪(AldeRen.Hp._999999);
            fa2.fa.pic._02Rec = new Rectangle(9999, 9999, 160, 160);

            // Each enemy gets an overDelay of zero, has SetNoAddBlts called on it, and starts with
            // a base score of S05000. New objects replace any from an earlier InitPrm call.
            enyP1 = new Path.Path1(fa1.fa, _spd, 0, _amend);
            enyP1.SetNoAddBlts();
            enyP1.eny1.faCtrl.BaseScore = AldeRen.Score.S05000;
            enyP2 = new Path.Path2(fa2.fa, _spd, 0, _amend);
            enyP2.SetNoAddBlts();
            enyP2.eny1.faCtrl.BaseScore = AldeRen.Score.S05000;
            this.ottEnyP2IsOver.Init();

            // ﾎﾞｽの弾ｸﾞﾙｰﾌﾟ初期化
            this.InitPrm_Blt1();
            // Together the four helpers cover every controller field. After them, every flag is
            // false and every controller is re-initialised.
            this.InitPrm_Blt2();
            this.InitPrm_Blt3();
            this.InitPrm_Blt4();
        }
        private void InitPrm_Blt1()
        {
            this.g1_1_Is = false;
            // Resetting a flag and re-initialising its controller together leaves each group both
            // inactive and rewound after InitPrm.
            this.g1_1.Init();
            this.g1_2_Is = false;
            this.g1_2.Init();
            this.g1_3_Is = false;
            this.g1_3_1.Init();
            this.g1_3_2.Init();

            this.g1_4_Is = false;
            this.g1_4.Init();
            this.g1_5_Is = false;
            this.g1_5.Init();
            this.g1_6.Init();
            this.g1_7_Is = false;
            this.g1_7.Init();
            this.g1_8_Is = false;
            this.g1_8.Init();
            this.g1_9.Init();
        }
        private void InitPrm_Blt2()
        {
            // 2
            this.g2_1_Is = false;
            this.g2_1.Init();
            this.g2_2_Is = false;
            this.g2_2.Init();
            this.g2_3_Is = false;
            this.g2_3.Init();
            this.g2_4_Is = false;
            this.g2_4.Init();
        }
        private void InitPrm_Blt3()
        {    // 3
            this.g3_1_Is = false;
            this.g3_1.Init();
            this.g3_2_Is = false;
            this.g3_2.Init();
            this.g3_3_Is = false;
            this.g3_3.Init();
            this.g3_4_Is = false;
            this.g3_4.Init();
            this.g3_5_Is = false;
            this.g3_5.Init();
            this.g3_6_Is = false;
            this.g3_6.Init();
            this.g3_7_Is = false;
            this.g3_7.Init();
        }
        private void InitPrm_Blt4()
        {   // 4
            this.g4_1_Is = false;
            this.g4_1.Init();
        }
    }
}
