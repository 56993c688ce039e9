/*
 * Builds the state for the boss's third phase: a body on Path3 with a base score, and BltCount
 * slots that each hold a flag and one bullet of each of two types. As in phase 2, the constructor
 * is empty, so p3 is null until InitPrm runs. Each InitPrm call replaces the body and every list.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using AldeRen.Ptp;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl
{
    public class Init_Eny_Blt_Step3 : InitBase
    {
        // 本体
        public Path.Path3 p3;

        // 初期化フラグ
        public List<bool> listIsBegin;

        /// <summary>
        /// 本体のスコアを0にする
        /// </summary>
        public void SetScore0_p3()
        {
            // Overrides the S05000 base score that InitPrm sets. It needs InitPrm to have run
            // first, because p3 starts null.
            p3.eny1.faCtrl.BaseScore = AldeRen.Score.S00000;
        }

        public int BltCount = 50;

        /// <summary>
        /// These lists are allocated here and again in InitPrm, so the field-initialiser lists are
        /// dropped once InitPrm runs.
        /// </summary>
        public List<RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType8.BltType8_1> listBlt1 = new List<RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType8.BltType8_1>();
        public List<RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType8.BltType8_2> listBlt2 = new List<RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType8.BltType8_2>();


        public Init_Eny_Blt_Step3()
        {

        }

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd,
            Vector2 _amend)
        {
            Init(_brk);

            // 本体
            p3 = new Path.Path3(new FA1_魔女(Hp.G2B2_S3).fa, _spd, Hp.G2B2_S3, 0, _amend);
            p3.SetNoAddBlts();
            p3.eny1.faCtrl.BaseScore = AldeRen.Score.S05000;

            // 初期化フラグ
            listIsBegin = new List<bool>();

            listBlt1 = new List<RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType8.BltType8_1>();
            listBlt2 = new List<RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType8.BltType8_2>();

            // Index i of listIsBegin, listBlt1 and listBlt2 together make up one slot, and each
            // bullet is initialised before it is added.
            for (int i = 0; i < BltCount; i++)
            {
                // 初期化フラグ
                listIsBegin.Add(false);

                RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType8.BltType8_1 tamaB = new RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType8.BltType8_1();
                tamaB.Init();
                listBlt1.Add(tamaB);

                RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType8.BltType8_2 tamaB2 = new RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType8.BltType8_2();
                tamaB2.Init();
                listBlt2.Add(tamaB2);
            }
        }
    }
}
