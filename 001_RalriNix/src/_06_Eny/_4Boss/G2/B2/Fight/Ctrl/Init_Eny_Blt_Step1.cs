/*
 * Prepares the objects for step 1 of a boss fight. The constructor builds CycleCount (3) copies of
 * each charge effect, bullet pattern and falling-wing object for every numbered minion, calls Init
 * on each, and then creates four FACtrlPtcType2 objects. InitPrm is called afterwards: it runs the
 * base Init with the break type, builds the Path1 enemy with a 5000 base score, and calls Init on
 * the four FACtrlPtcType2 objects. SetScore0_p1 may follow to zero that score, but it reads p1, so
 * calling it before InitPrm throws a NullReferenceException.
 */
using RalriNix._00_Hlp.Boss;
using RalriNix._043_FA.Ptc._2;
using RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType1;
using RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType2;
using RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType3;
using RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType6;
using RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType7;
using RalriNix._06_Eny._4Boss.G2.B2.Fight.Path;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl
{
    public class Init_Eny_Blt_Step1 : InitBase
    {
        /// <summary>
        /// Only InitPrm assigns this, so it stays null until that call and is replaced by a new
        /// Path1 on each later call.
        /// </summary>
        public Path1 p1;
        /// <summary>
        /// Overrides the 5000 base score that InitPrm set with zero; a later InitPrm call puts it
        /// back to 5000.
        /// </summary>
        public void SetScore0_p1()
        {
            //各種パス - 道中ﾄﾞﾛｯﾌﾟ無し
            p1.eny1.faCtrl.BaseScore = Score.S00000;
        }
        /// <summary>
        /// Size of every per-minion array below, so with 3 the constructor fills indexes 0 to 2 of
        /// each.
        /// </summary>
        private const int CycleCount = 3;
        /// <summary>
        /// Second dimension of the wing grids: each of the 3 rows holds 12 WingType1 objects, so
        /// each grid has 36.
        /// </summary>
        public const int EnyWingCount = 12;

        //雑魚 元ｺｰﾄﾞ無し
        public Ptp.PtpOneTime ptpN11Type2_A1 = null;
        /// <summary>
        /// These eight fields start null, and the constructor sets them back to null; nothing in
        /// this class gives them another value.
        /// </summary>
        public Ptp.PtpOneTime ptpN11Type2_A2 = null;
        public Ptp.PtpOneTime ptpN11Type2_A3 = null;
        public Ptp.PtpOneTime ptpN11Type2_A4 = null;
        public Ptp.PtpOneTime ptpN12Type3_A1 = null;
        public Ptp.PtpOneTime ptpN12Type3_A2 = null;
        public Ptp.PtpOneTime ptpN12Type3_A3 = null;
        public Ptp.PtpOneTime ptpN12Type3_A4 = null;

        /// <summary>
        /// Created in the constructor but initialised only in InitPrm, so their Init runs again on
        /// each InitPrm call.
        /// </summary>
        public FACtrlPtcType2 aPtc1;
        public FACtrlPtcType2 aPtc2;
        public FACtrlPtcType2 aPtc3;
        public FACtrlPtcType2 aPtc4;

        //雑魚0_通常-_NO._0
        public ChargeAtkEff_1[] n0Charge = new ChargeAtkEff_1[CycleCount];
        //ｲﾞｰﾘｲx4弾 " "
        public BltType6_1[] n0Type6_1 = new BltType6_1[CycleCount];
        //ｲﾞｰﾘｲx8弾 " "
        public BltType6_2[] n0Type6_2 = new BltType6_2[CycleCount];

        //雑魚1_通常4-_NO._1
        public ChargeAtkEff_1[] n1Charge = new ChargeAtkEff_1[CycleCount];
        //弾4方向 " "
        public BltType6_1[] n1Type6_1 = new BltType6_1[CycleCount];
        //弾8方向 " "
        public BltType6_2[] n1Type6_2 = new BltType6_2[CycleCount];

        //雑魚2_通常+_NO._2
        public ChargeAtkEff_1[] n2Charge = new ChargeAtkEff_1[CycleCount];
        //ｲﾞｰﾘｲx4弾 " "
        public BltType6_1[] n2Type6_1 = new BltType6_1[CycleCount];
        //ｲﾞｰﾘｲx8弾 " "
        public BltType6_2[] n2Type6_2 = new BltType6_2[CycleCount];

        //雑魚5_通常+_ﾎｰﾐﾝｸﾞ_NO._5
        public ChargeAtkEff_1[] n5Charge = new ChargeAtkEff_1[CycleCount];
        //ﾎｰﾐﾝｸﾞx1弾
        public BltType7_1[] n5Type7_1 = new BltType7_1[CycleCount];
        //ﾎｰﾐﾝｸﾞx5弾
        public BltType7_2[] n5Type7_2 = new BltType7_2[CycleCount];

        //雑魚6_通常+_ﾎｰﾐﾝｸﾞ_NO._6
        //ﾎｰﾐﾝｸﾞx1弾
        public BltType7_1[] n6Type7_1 = new BltType7_1[CycleCount];
        //ﾎｰﾐﾝｸﾞx5弾
        public BltType7_2[] n6Type7_2 = new BltType7_2[CycleCount];

        //雑魚7_通常+_ﾎｰﾐﾝｸﾞ_NO._7
        //ﾎｰﾐﾝｸﾞx1弾
        public BltType7_1[] n7Type7_1 = new BltType7_1[CycleCount];
        //ﾎｰﾐﾝｸﾞx5弾
        public BltType7_2[] n7Type7_2 = new BltType7_2[CycleCount];

        //雑魚9_通常+_ｶﾞﾝﾊﾞﾚﾝ_NO._9
        //落ちてくる和の弾
        public WingType1[,] n9Wings = new WingType1[CycleCount, EnyWingCount];
        //4方向弾ｸﾗｽ
        public BltType1_4Way[] n9Type1_1 = new BltType1_4Way[CycleCount];
        public BltType1_4Way[] n9Type1_2 = new BltType1_4Way[CycleCount];
        public BltType1_4Way[] n9Type1_3 = new BltType1_4Way[CycleCount];

        //雑魚10_通常+_ｶﾞﾝﾊﾞﾚﾝ_NO._10
        //落ちてくる和の弾
        public WingType1[,] n10Wings = new WingType1[CycleCount, EnyWingCount];
        //4方向弾ｸﾗｽ
        public BltType1_4Way[] n10Type1_1 = new BltType1_4Way[CycleCount];
        public BltType1_4Way[] n10Type1_2 = new BltType1_4Way[CycleCount];
        public BltType1_4Way[] n10Type1_3 = new BltType1_4Way[CycleCount];

        //雑魚11_通常-_NO._11
        //ﾊﾟﾀｽ打式ｸﾗｽ
        public BltType2_1[] n11Type2 = new BltType2_1[CycleCount];

        //雑魚12_通常-_NO._12
        //矢尻出現
        public BltType3_Arrow[] n12Type3 = new BltType3_Arrow[CycleCount];

        /// <summary>
        /// Allocates every object up front in one loop over the cycle index, so each minion number
        /// gets one new, Init-ed set per cycle. Minions 6 and 7 get homing bullets but no charge
        /// effect.
        /// </summary>
        public Init_Eny_Blt_Step1()
        {
            //雑魚0_通常-_NO._0
            for (int i = 0; i < CycleCount; i++)
            {
                n0Charge[i] = new ChargeAtkEff_1();
                n0Charge[i].Init();
                //ｲﾞｰﾘｲx4弾 " "
                n0Type6_1[i] = new BltType6_1();
                n0Type6_1[i].Init();
                //ｲﾞｰﾘｲx8弾 " "
                n0Type6_2[i] = new BltType6_2();
                n0Type6_2[i].Init();

                //雑魚1_通常4-_NO._1
                n1Charge[i] = new ChargeAtkEff_1();
                n1Charge[i].Init();
                n1Type6_1[i] = new BltType6_1();
                n1Type6_1[i].Init();
                n1Type6_2[i] = new BltType6_2();
                n1Type6_2[i].Init();

                //雑魚2_通常+_NO._2
                n2Charge[i] = new ChargeAtkEff_1();
                n2Charge[i].Init();
                n2Type6_1[i] = new BltType6_1();
                n2Type6_1[i].Init();
                n2Type6_2[i] = new BltType6_2();
                n2Type6_2[i].Init();

                //雑魚5_通常+_ﾎｰﾐﾝｸﾞ_NO._5
                n5Charge[i] = new ChargeAtkEff_1();
                n5Charge[i].Init();
                n5Type7_1[i] = new BltType7_1(); n5Type7_1[i].Init();
                n5Type7_2[i] = new BltType7_2(); n5Type7_2[i].Init();

                //雑魚6_通常+_ﾎｰﾐﾝｸﾞ_NO._6
                n6Type7_1[i] = new BltType7_1(); n6Type7_1[i].Init();
                n6Type7_2[i] = new BltType7_2(); n6Type7_2[i].Init();

                //雑魚7_通常+_ﾎｰﾐﾝｸﾞ_NO._7
                n7Type7_1[i] = new BltType7_1(); n7Type7_1[i].Init();
                n7Type7_2[i] = new BltType7_2(); n7Type7_2[i].Init();

                //雑魚9_通常+_ｶﾞﾝﾊﾞﾚﾝ_NO._9
                for (int j = 0; j < EnyWingCount; j++)
                {
                    // The whole row of 12 wings for cycle i must exist before the IsBegin line
                    // below, which touches index 0.
                    n9Wings[i, j] = new WingType1();
                    n9Wings[i, j].Init();
                }
                // Only the first wing in each row is marked; wings 1 to 11 keep the state their
                // Init left.
                n9Wings[i, 0].IsBegin = true;
                //4方向弾ｸﾗｽ
                n9Type1_1[i] = new BltType1_4Way();
                n9Type1_1[i].Init();
                n9Type1_2[i] = new BltType1_4Way();
                n9Type1_2[i].Init();
                n9Type1_3[i] = new BltType1_4Way();
                n9Type1_3[i].Init();

                //雑魚10_通常+_ｶﾞﾝﾊﾞﾚﾝ_NO._10
                //落ちてくる和の弾
                for (int j = 0; j < EnyWingCount; j++)
                {
                    n10Wings[i, j] = new WingType1();
                    n10Wings[i, j].Init();
                }
                // Same rule as the n9 grid: only wing 0 of each of the 3 rows is marked.
                n10Wings[i, 0].IsBegin = true;
                //4方向弾ｸﾗｽ
                n10Type1_1[i] = new BltType1_4Way();
                n10Type1_1[i].Init();
                n10Type1_2[i] = new BltType1_4Way();
                n10Type1_2[i].Init();
                n10Type1_3[i] = new BltType1_4Way();
                n10Type1_3[i].Init();

                //雑魚11_通常-_NO._11
                ptpN11Type2_A1 = null;
                ptpN11Type2_A2 = null;
                ptpN11Type2_A3 = null;
                ptpN11Type2_A4 = null;
                n11Type2[i] = new BltType2_1();
                n11Type2[i].Init();

                //雑魚12_通常-_NO._12
                ptpN12Type3_A1 = null;
                ptpN12Type3_A2 = null;
                ptpN12Type3_A3 = null;
                ptpN12Type3_A4 = null;
                n12Type3[i] = new BltType3_Arrow();
                n12Type3[i].Init();
            }

            // Created once, after the loop rather than per cycle; their Init waits until InitPrm.
            aPtc1 = new FACtrlPtcType2();
            aPtc2 = new FACtrlPtcType2();
            aPtc3 = new FACtrlPtcType2();
            aPtc4 = new FACtrlPtcType2();
        }

        /// <summary>
        /// Each call rebuilds p1 and re-inits the four FACtrlPtcType2 objects. The per-cycle bullet
        /// arrays built in the constructor are left as they are.
        /// </summary>
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
        {
            // Base initialisation with the break type runs first, before the path is built.
            Init(_brk);

            // The path's hit points come from Hp.G2B2_S1, which is used both for the FA1_魔女 object
            // and as the Path1 argument. _spd and _amend pass through unchanged.
            p1 = new Path1(new FA1_魔女(Hp.G2B2_S1).fa, _spd, Hp.G2B2_S1, 0, _amend);
            p1.SetNoAddBlts();
            p1.eny1.faCtrl.BaseScore = Score.S05000;

            aPtc1.Init();
            aPtc2.Init();
            aPtc3.Init();
            aPtc4.Init();
        }
    }
}
