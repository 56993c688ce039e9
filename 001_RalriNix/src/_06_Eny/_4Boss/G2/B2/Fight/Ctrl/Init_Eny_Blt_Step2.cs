/*
 * Builds the state for the boss's second phase: a body on Path2 with a base score, plus
 * BltCount-long pools of flags, wing grids, bullets and charge effects. InitPrm allocates
 * everything. The constructor is empty, so p2 and every list stay null until InitPrm runs, and
 * SetScore0_p2 would throw before then. For each index i, listIsBegin[i], listWingL[i],
 * listWingR[i], listBlt[i] and the i-th entry of each of the twenty charge-effect lists are
 * created in the same pass. This means code can reach all of them with the same i. Calling InitPrm
 * again replaces the body and every list with new ones.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using AldeRen.Ptp;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl
{
    public class Init_Eny_Blt_Step2 : InitBase
    {
        // 本体
        public Path.Path2 p2;


        //main_cycle改
        private const int CycleCount = 3;
        /// <summary>
        /// This is the second dimension of each wing grid; with CycleCount 3, each grid holds 3 ×
        /// 12 = 36 wings.
        /// </summary>
        public const int EnyWingCount = 12;

        // 初期化フラグ
        public List<bool> listIsBegin;

        // ボスの翼
        public List<RalriNix._00_Hlp.Boss.WingType2_L[, ]> listWingL;
        public List<RalriNix._00_Hlp.Boss.WingType2_R[, ]> listWingR;


        // ボスの本体攻撃エフェクト1
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA1_1;
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA1_2;
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA1_3;
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA1_4;
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA1_5;

        // ボスの本体攻撃エフェクト2
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA2_1;
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA2_2;
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA2_3;
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA2_4;
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA2_5;

        // ボスの本体攻撃エフェクト3
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA3_1;
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA3_2;
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA3_3;
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA3_4;
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA3_5;

        // ボスの本体攻撃エフェクト4
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA4_1;
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA4_2;
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA4_3;
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA4_4;
        public List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1> listChargeA4_5;

        // type 4
        public List<RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType4.BltType4> listBlt;


        /// <summary>
        /// 本体のスコアを0にする
        /// </summary>
        public void SetScore0_p2()
        {
            // Overrides the S05000 base score that InitPrm sets. It needs InitPrm to have run
            // first, because p2 is null until then.
            p2.eny1.faCtrl.BaseScore = AldeRen.Score.S00000;
        }

        // 玉数
        public int BltCount = 50;


        public Init_Eny_Blt_Step2()
        {

        }

        /// <summary>
        /// The base Init runs first with the break type, and then the body and pools are created.
        /// The pool length is BltCount as read when the loop starts, so changing BltCount before
        /// this call changes how many entries every list gets. At 50, one call creates 50 × (36 +
        /// 36 + 1 + 20) = 4,650 objects, not counting the flags.
        /// </summary>
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd,
            Vector2 _amend)
        {
            Init(_brk);

            // 本体
            p2 = new Path.Path2(new FA1_魔女(Hp.G2B2_S2).fa, _spd, Hp.G2B2_S2, 0, _amend);
            p2.SetNoAddBlts();
            // Set after SetNoAddBlts; SetScore0_p2 can later replace it with S00000.
            p2.eny1.faCtrl.BaseScore = AldeRen.Score.S05000;

            // 初期化フラグ
            listIsBegin = new List<bool>();

            // ボスの翼
            listWingL = new List<RalriNix._00_Hlp.Boss.WingType2_L[, ]>();
            listWingR = new List<RalriNix._00_Hlp.Boss.WingType2_R[, ]>();

            // ボスの本体攻撃エフェクト
            listChargeA1_1 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA1_2 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA1_3 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA1_4 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA1_5 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA2_1 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA2_2 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA2_3 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA2_4 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA2_5 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA3_1 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA3_2 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA3_3 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA3_4 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA3_5 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA4_1 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA4_2 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA4_3 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA4_4 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();
            listChargeA4_5 = new List<RalriNix._00_Hlp.Boss.ChargeAtkEff_1>();

            // type 4
            listBlt = new List<RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType4.BltType4>();

            // One variable is reused for all twenty effects, but each use holds a new instance, so
            // no two lists share an object.
            RalriNix._00_Hlp.Boss.ChargeAtkEff_1 atkEff;

            // Each pass appends exactly one entry to every list, which keeps all of them the same
            // length and aligned by index.
            for (int i = 0; i < BltCount; i++)
            {
                // 初期化フラグ
                listIsBegin.Add(false);

                // ボスの翼
                RalriNix._00_Hlp.Boss.WingType2_L[, ] wingL = new RalriNix._00_Hlp.Boss.WingType2_L[CycleCount, EnyWingCount];
                // Every wing in the grid is created and initialised before any IsBegin flag is
                // set.
                for (int j = 0; j < CycleCount; j++)
                {
                    for (int k = 0; k < EnyWingCount; k++)
                    {
                        wingL[j, k] = new RalriNix._00_Hlp.Boss.WingType2_L();
                        wingL[j, k].Init();
                    }
                }
                // ボスのwingL
                wingL[0, 0].IsBegin = true;
                listWingL.Add(wingL);

                // ボスの翼
                RalriNix._00_Hlp.Boss.WingType2_R[, ] wingR = new RalriNix._00_Hlp.Boss.WingType2_R[CycleCount, EnyWingCount];
                for (int j = 0; j < CycleCount; j++)
                {
                    for (int k = 0; k < EnyWingCount; k++)
                    {
                        wingR[j, k] = new RalriNix._00_Hlp.Boss.WingType2_R();
                        wingR[j, k].Init();
                    }
                }
                // ボスのwingR
                wingR[0, 0].IsBegin = true;
                listWingR.Add(wingR);

                // type 4
                RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType4.BltType4 bltType4 = new RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType4.BltType4();
                // Init runs before the bullet joins the pool, so every pooled bullet has been
                // initialised.
                bltType4.Init();
                listBlt.Add(bltType4);

                // ボスの本体攻撃エフェクト
                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA1_1.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA1_2.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA1_3.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA1_4.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA1_5.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA2_1.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA2_2.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA2_3.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA2_4.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA2_5.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA3_1.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA3_2.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA3_3.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA3_4.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA3_5.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA4_1.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA4_2.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA4_3.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA4_4.Add(atkEff);

                atkEff = new RalriNix._00_Hlp.Boss.ChargeAtkEff_1();
                atkEff.Init();
                listChargeA4_5.Add(atkEff);
            }
        }
    }
}
