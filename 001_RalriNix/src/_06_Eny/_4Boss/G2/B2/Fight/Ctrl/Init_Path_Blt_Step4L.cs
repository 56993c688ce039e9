/*
 * Holds the bullets for step 4L of a boss fight. The constructor fills four BltType9_1 lists with
 * 4, 25, 25 and 35 entries and adds a false sound flag beside each entry of the last three lists.
 * The single BltType9_2_1 and BltType9_2_2 fields and the OTT fields are built where they are
 * declared. InitPrm then runs the base Init and builds Path4L with a 5000 base score. It also
 * calls Init on every list entry, OTT and bullet field and clears the flags, so a second call
 * resets the same objects.
 */
using System.Collections.Generic;
using RalriNix._00_Hlp.Boss;
using RalriNix._06_Eny._4Boss.G2.B2.Ctrl;
using RalriNix._06_Eny._4Boss.G2.B2.Fight.Path;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl
{
    public class Init_Path_Blt_Step4L : InitBase
    {
        /// <summary>
        /// Null until InitPrm runs; SetScore0_p4L reads it, so that method must be called after
        /// InitPrm.
        /// </summary>
        public Path4L p4L;
        public void SetScore0_p4L()
        {
            //各種パス - 道中ﾄﾞﾛｯﾌﾟ無し
            p4L.eny1.faCtrl.BaseScore = Score.S00000;
        }
        //雑魚1_発狂_No.0
        public List<BltType9_1> listBlt1 = new List<BltType9_1>();
        /// <summary>
        /// The constructor adds this many entries, and InitPrm indexes 0 to 3 by the same constant,
        /// so the list must keep all 4.
        /// </summary>
        private const int countBlt1 = 4;
        /// <summary>
        /// Public and not reset by InitPrm, so a changed value carries over to the next run. The
        /// same holds for itvBlt2 to itvBlt4 and the v2PosPrm vectors.
        /// </summary>
        public float itvBlt1 = 1;
        public BltType9_2_2 blt1_01 = new BltType9_2_2();
        public BltType9_2_2 blt1_02 = new BltType9_2_2();
        public BltType9_2_2 blt1_03 = new BltType9_2_2();
        public BltType9_2_2 blt1_04 = new BltType9_2_2();
        public BltType9_2_1 blt1_05 = new BltType9_2_1();
        public BltType9_2_1 blt1_06 = new BltType9_2_1();
        public BltType9_2_1 blt1_07 = new BltType9_2_1();

        //雑魚2_発狂_No.1_1
        public OTT ottBlt2Start = new OTT(1.1f);//最初はﾊﾟﾀﾝ1
        public List<BltType9_1> listBlt2 = new List<BltType9_1>();
        private const int countBlt2 = 25;
        public float itvBlt2 = 0.23f;
        /// <summary>
        /// Paired with v2PosPrm2 as mirror offsets of -21 and +21 on x with 0 on y. The later pairs
        /// widen this to ±24 and ±27.
        /// </summary>
        public Vector2 v2PosPrm1 = new Vector2(-21f, 0f);
        public Vector2 v2PosPrm2 = new Vector2(21f, 0f);
        /// <summary>
        /// One flag per listBlt2 entry at the same index. Both are sized to 25 together in the
        /// constructor and cleared together in InitPrm.
        /// </summary>
        public List<bool> isPlaySE_Blt2 = new List<bool>();

        //雑魚3_発狂_No.1_2
        public OTT ottBlt5Start = new OTT(0.5f);
        public List<BltType9_1> listBlt3 = new List<BltType9_1>();
        private const int countBlt3 = 25;
        public float itvBlt3 = 0.23f;
        public Vector2 v2PosPrm3 = new Vector2(-24f, 0f);
        public Vector2 v2PosPrm4 = new Vector2(24f, 0f);
        public List<bool> isPlaySE_Blt3 = new List<bool>();

        //雑魚4_発狂_No.2
        public List<BltType9_1> listBlt4 = new List<BltType9_1>();
        private const int countBlt4 = 35;
        public float itvBlt4 = 0.19f;
        public Vector2 v2PosPrm5 = new Vector2(-27f, 0f);
        public Vector2 v2PosPrm6 = new Vector2(27f, 0f);
        public List<bool> isPlaySE_Blt4 = new List<bool>();
        public OTT ottBlt3Start = new OTT(1.1f);//最初はﾊﾟﾀﾝ1
        public BltType9_2_2 blt3_01 = new BltType9_2_2();
        public BltType9_2_2 blt3_02 = new BltType9_2_2();
        public BltType9_2_2 blt3_03 = new BltType9_2_2();
        public BltType9_2_2 blt3_04 = new BltType9_2_2();
        public BltType9_2_1 blt3_05 = new BltType9_2_1();
        public BltType9_2_1 blt3_06 = new BltType9_2_1();
        public BltType9_2_1 blt3_07 = new BltType9_2_1();
        public OTT ottBlt4Start = new OTT(1.1f);//最初はﾊﾟﾀﾝ1
        public BltType9_2_2 blt4_01 = new BltType9_2_2();
        public BltType9_2_2 blt4_02 = new BltType9_2_2();
        public BltType9_2_2 blt4_03 = new BltType9_2_2();
        public BltType9_2_2 blt4_04 = new BltType9_2_2();
        public BltType9_2_1 blt4_05 = new BltType9_2_1();
        public BltType9_2_1 blt4_06 = new BltType9_2_1();
        public BltType9_2_1 blt4_07 = new BltType9_2_1();

        public BltType9_2_2 blt2_11 = new BltType9_2_2();
        public BltType9_2_2 blt2_12 = new BltType9_2_2();
        public BltType9_2_2 blt2_13 = new BltType9_2_2();
        public BltType9_2_2 blt2_14 = new BltType9_2_2();
        public BltType9_2_1 blt2_15 = new BltType9_2_1();
        public BltType9_2_1 blt2_16 = new BltType9_2_1();
        public BltType9_2_1 blt2_17 = new BltType9_2_1();
        public BltType9_2_2 blt5_11 = new BltType9_2_2();
        public BltType9_2_2 blt5_12 = new BltType9_2_2();
        public BltType9_2_2 blt5_13 = new BltType9_2_2();
        public BltType9_2_2 blt5_14 = new BltType9_2_2();
        public BltType9_2_1 blt5_15 = new BltType9_2_1();
        public BltType9_2_1 blt5_16 = new BltType9_2_1();
        public BltType9_2_1 blt5_17 = new BltType9_2_1();

        /// <summary>
        /// Adds list entries and flags in the same loop, so each flag list matches its bullet list
        /// in length.
        /// </summary>
        public Init_Path_Blt_Step4L()
        {
            for (int i = 0; i < countBlt1; i++) listBlt1.Add(new BltType9_1());

            for (int i = 0; i < countBlt2; i++)
            {
                listBlt2.Add(new BltType9_1());
                isPlaySE_Blt2.Add(false);
            }
            for (int i = 0; i < countBlt3; i++)
            {
                listBlt3.Add(new BltType9_1());
                isPlaySE_Blt3.Add(false);
            }
            for (int i = 0; i < countBlt4; i++)
            {
                listBlt4.Add(new BltType9_1());
                isPlaySE_Blt4.Add(false);
            }
        }

        /// <summary>
        /// Resets the existing bullet objects in place rather than creating new ones; only p4L is
        /// rebuilt. Its hit points come from Hp.G2B2_S4_L.
        /// </summary>
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
        {
            Init(_brk);
            p4L = new Path4L(new FA1_魔女(Hp.G2B2_S4_L).fa, _spd, Hp.G2B2_S4_L, 0,_amend);
            p4L.SetNoAddBlts();
            p4L.eny1.faCtrl.BaseScore = Score.S05000;

            for (int i = 0; i < countBlt1; i++) listBlt1[i].Init();
            blt1_01.Init();
            blt1_02.Init();
            blt1_03.Init();
            blt1_04.Init();
            blt1_05.Init();
            blt1_06.Init();
            blt1_07.Init();

            ottBlt2Start.Init();

            // This index loop relies on the list still holding the countBlt2 entries added by the
            // constructor; a shorter list would throw here.
            for (int i = 0; i < countBlt2; i++)
            {
                listBlt2[i].Init();
                isPlaySE_Blt2[i] = false;
            }
            for (int i = 0; i < countBlt3; i++)
            {
                listBlt3[i].Init();
                isPlaySE_Blt3[i] = false;
            }

            ottBlt5Start.Init();

            // listBlt4 and its flags run over 35 entries, more than the 25 used for listBlt2 and
            // listBlt3.
            for (int i = 0; i < countBlt4; i++)
            {
                listBlt4[i].Init();
                isPlaySE_Blt4[i] = false;
            }

            ottBlt3Start.Init();
            blt3_01.Init();
            blt3_02.Init();
            blt3_03.Init();
            blt3_04.Init();
            blt3_05.Init();
            blt3_06.Init();
            blt3_07.Init();

            ottBlt4Start.Init();
            blt4_01.Init();
            blt4_02.Init();
            blt4_03.Init();
            blt4_04.Init();
            blt4_05.Init();
            blt4_06.Init();
            blt4_07.Init();

            // The blt2_1x and blt5_1x fields are initialised last. As with the other fields, Init
            // is called on the same object each run.
            blt2_11.Init();
            blt2_12.Init();
            blt2_13.Init();
            blt2_14.Init();
            blt2_15.Init();
            blt2_16.Init();
            blt2_17.Init();
            blt5_11.Init();
            blt5_12.Init();
            blt5_13.Init();
            blt5_14.Init();
            blt5_15.Init();
            blt5_16.Init();
            blt5_17.Init();
        }
    }
}
