/*
 * Holds the state for one boss fight controller: two path objects, seven effect controllers, many
 * target positions, per-pattern bullet objects, OTT objects, counters and flags. The constructor
 * allocates all of it once. It computes positions from Res and builds the grid bullet groups
 * through Init_L01 to Init_L18, which read wTmpFor06 and hTmpFor06 and so must run after those are
 * set. InitPrm then prepares a run: it calls the base Init, creates fresh Path1 and Path4L
 * objects, and calls Init on the allocated effect controllers, bullets and OTT objects, handing
 * the L-group bullets to InitPrm_L. The three flags, the ptp fields, fTime光弹2 and OttLunaticStart
 * are set only in the constructor, so InitPrm does not return them to their starting values.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using RalriNix._06_Eny;
using RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt1;
using RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt2;
using RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt3;
using RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt4.BltMov006;
using RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl;
using RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl._0_扭曲散弹;
using RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl._0_扭曲自机狙;
using RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl._0_甩;
using RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl._1_环;
using RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl._2_光弹;
using RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl._3_L6;
using RalriNix._06_Eny._4Boss.G4.B2.Fight.Path;
using RalriNix._043_FA.Ptc._2;
using AldeRen;
using AldeRen.Ptp;

namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl  {
    /// <summary>
    /// Nearly every member comes in a set of seven or in parallel lists of equal length, and the
    /// code reaches them by fixed name or index. Adding a member to a set therefore needs matching
    /// lines in the constructor, in InitPrm and, for L-group bullets, in InitPrm_L.
    /// </summary>
    public class Init : InitBase {
        /// <summary>
        /// These three are set to 0 only by the constructor; InitPrm leaves them alone, so an
        /// instance reused for another run keeps whatever values they last held.
        /// </summary>
        public int Flag_Step;
        public int Flag_Blt;
        public int Flag_Arrow;

        /// <summary>
        /// Both stay null until InitPrm assigns them, and each InitPrm call replaces them with new
        /// objects. SetScore0_p1 and SetScore0_p4L dereference them, so calling either before
        /// InitPrm throws NullReferenceException.
        /// </summary>
        public Path1  p1;
        public Path4L p4L;
        /// <summary>
        /// All seven are set to null by the constructor and nothing else here assigns them, so any
        /// reader must set or check them before use.
        /// </summary>
        public PtpOneTime ptp0;//攻击层力量转移  
        public PtpOneTime ptp1; //L(1) _底
        public PtpOneTime ptp2; //R(1) _底
        public PtpOneTime ptp3; //底层2
        public PtpOneTime ptp4; //第5段 星环
        public PtpOneTime ptp5; //第10段 左侧方向光弹      
        public PtpOneTime ptp6; //第8段 右侧方向光弹      

        /// <summary>
        /// Created once in the constructor and brought back to their start state through Init at
        /// the top of every InitPrm call.
        /// </summary>
        public FACtrlPtcType2 ptc0_0;
        public FACtrlPtcType2 ptc0_1;
        public FACtrlPtcType2 ptc0_2;
        public FACtrlPtcType2 ptc0_3;
        public FACtrlPtcType2 ptc0_4;
        public FACtrlPtcType2 ptc0_5;
        public FACtrlPtcType2 ptc0_6;

        /// <summary>
        /// The constructor gives all seven the same value, (Res.WMin - 100, -100) multiplied by
        /// Res.W, and nothing else here changes them.
        /// </summary>
        public Vector2 pBg0_0;
        public Vector2 pBg0_1;
        public Vector2 pBg0_2;
        public Vector2 pBg0_3;
        public Vector2 pBg0_4;
        public Vector2 pBg0_5;
        public Vector2 pBg0_6;

        /// <summary>
        /// Filled by the constructor with small offsets multiplied by Res.V2. Three pairs mirror
        /// each other: (-50,-40)/(50,-40), (-30,40)/(30,40) and (0,-70)/(0,70). pEd0_6 at (-80, 0)
        /// has no partner.
        /// </summary>
        public Vector2 pEd0_0;
        public Vector2 pEd0_1;
        public Vector2 pEd0_2;
        public Vector2 pEd0_3;
        public Vector2 pEd0_4;
        public Vector2 pEd0_5;
        public Vector2 pEd0_6;

        //扭曲散弹1 上方
        public Vector2 pEd1_0;
        public Vector2 pEd1_1;
        public Vector2 pEd1_2;
        public Vector2 pEd1_3;
        //扭曲散弹2 左右
        public Vector2 pEd1_4;
        public Vector2 pEd1_5;
        public Vector2 pEd1_6;
        //特效
        public Vector2 pBg2_0;
        public Vector2 pBg2_1;
        public Vector2 pBg2_2;
        public Vector2 pBg2_3;
        public Vector2 pBg2_4;
        public Vector2 pBg2_5;
        public Vector2 pBg2_6;
        public Vector2 pEd2_0;
        public Vector2 pEd2_1;
        public Vector2 pEd2_2;
        public Vector2 pEd2_3;
        public Vector2 pEd2_4;
        public Vector2 pEd2_5;
        public Vector2 pEd2_6;
        public Vector2 pBg4_0;
        public Vector2 pBg4_1;
        public Vector2 pBg4_2;
        public Vector2 pBg4_3;
        public Vector2 pBg4_4;
        public Vector2 pBg4_5;
        public Vector2 pBg4_6;



        //Step9 第一组
        public Vector2 pBg5_0;
        public Vector2 pBg5_1;
        public Vector2 pBg5_2;
        public Vector2 pBg5_3;
        public Vector2 pBg5_4;
        public Vector2 pBg5_5;
        public Vector2 pBg5_6;


        #region ===扭曲散弹====
        public bool IsOver0_扭曲散弹0;
        /// <summary>
        /// Fixes the length of all thirteen 扭曲散弹0 lists when the constructor fills them. InitPrm
        /// indexes those lists up to this value, so raising it after construction makes InitPrm
        /// throw ArgumentOutOfRangeException. It must also stay at least 4, because InitPrm sets
        /// index 3 of listIs0_扭曲散弹0_3.
        /// </summary>
        public int count0扭曲散弹0 = 12;
        public float Itv0扭曲散弹0 = 0.2f;
        /// <summary>
        /// The lists run in parallel: index i of listB0_扭曲散弹0_k, listTime0_扭曲散弹0_k and
        /// listIs0_扭曲散弹0_k describe one slot of group k, and isPlaySE_扭曲散弹0 holds one entry per
        /// index shared by all four groups.
        /// </summary>
        public List<_0_扭曲散弹.Blt>  listB0_扭曲散弹0_0;
        public List<_0_扭曲散弹.Blt>  listB0_扭曲散弹0_1;
        public List<_0_扭曲散弹.Blt>  listB0_扭曲散弹0_2;
        public List<_0_扭曲散弹.Blt>  listB0_扭曲散弹0_3;
        public List<float> listTime0_扭曲散弹0_0;
        public List<float> listTime0_扭曲散弹0_1;
        public List<float> listTime0_扭曲散弹0_2;
        public List<float> listTime0_扭曲散弹0_3;
        public List<bool>  listIs0_扭曲散弹0_0;
        public List<bool>  listIs0_扭曲散弹0_1;
        public List<bool>  listIs0_扭曲散弹0_2;
        public List<bool>  listIs0_扭曲散弹0_3;
        public List<bool>  isPlaySE_扭曲散弹0;

        public bool IsOver1_扭曲散弹1;
        /// <summary>
        /// Plays the same role for the 扭曲散弹1 lists as count0扭曲散弹0 does for its own: it sets their
        /// length at construction, must not grow afterwards and must stay at least 4.
        /// </summary>
        public int count1扭曲散弹1 = 12;
        public float Itv1扭曲散弹1 = 0.42f;
        public List<_0_扭曲散弹.Blt>  listB1_扭曲散弹1_0;
        public List<_0_扭曲散弹.Blt>  listB1_扭曲散弹1_1;
        public List<_0_扭曲散弹.Blt>  listB1_扭曲散弹1_2;
        public List<_0_扭曲散弹.Blt>  listB1_扭曲散弹1_3;
        public List<float> listTime1_扭曲散弹1_0;
        public List<float> listTime1_扭曲散弹1_1;
        public List<float> listTime1_扭曲散弹1_2;
        public List<float> listTime1_扭曲散弹1_3;
        public List<bool>  listIs1_扭曲散弹1_0;
        public List<bool>  listIs1_扭曲散弹1_1;
        public List<bool>  listIs1_扭曲散弹1_2;
        public List<bool>  listIs1_扭曲散弹1_3;
        public List<bool>  isPlaySE_扭曲散弹1;


        #endregion
        #region ===七芒星环===
        public bool IsOver2_七芒星环;
        /// <summary>
        /// Read only when the constructor builds b七芒星环0 to b七芒星环6, so changing it later does not
        /// affect the existing objects.
        /// </summary>
        public int count2七芒星环 = 24;//指一层环的子弹数量
        /// <summary>
        /// Built with 4f here, while the second ring set below uses 1f. InitPrm calls Init on both
        /// before resetting their bullets.
        /// </summary>
        public OTT ott七芒星环OverDelay = new OTT(4f);
        public _1_环.Blt b七芒星环0;
        public _1_环.Blt b七芒星环1;
        public _1_环.Blt b七芒星环2;
        public _1_环.Blt b七芒星环3;
        public _1_环.Blt b七芒星环4;
        public _1_环.Blt b七芒星环5;
        public _1_环.Blt b七芒星环6;
        #endregion

        #region ===光弹===
        /// <summary>
        /// There is one OTT per 光弹 type, each built with 1.5f. InitPrm resets each one at the start
        /// of its own type's block.
        /// </summary>
        public OTT ott光弹OverDelay0 = new OTT(1.5f);
        public OTT ott光弹OverDelay1 = new OTT(1.5f);
        public OTT ott光弹OverDelay2 = new OTT(1.5f);
        public bool IsOver3_光弹0;
        public bool IsOver31_光弹1;
        public bool IsOver32_光弹2;
        /// <summary>
        /// These nine private values are read only by the constructor to build the seven Blt1, Blt2
        /// and Blt3 objects of each type. Later changes to them reach none of those objects, so a
        /// new setting belongs here before construction.
        /// </summary>
        private int count光弹0 = 13;
        private float itv光弹0 = 1.35f;
        private float spd光弹0 = 120f;
        private int count光弹1 = 12;
        private float itv光弹1 = 0.6f;
        private float spd光弹1 = 280f;
        private int count光弹2 = 60;
        private float itv光弹2 = 0.056f;
        private float spd光弹2 = 100f;
        /// <summary>
        /// Zeroed only in the constructor; InitPrm does not touch it.
        /// </summary>
        public float fTime光弹2 ;
        public float fTime光弹2_Itv = 0.1f;
        /// <summary>
        /// Used once, in the constructor, to place pEd3_0 to pEd3_6; changing it afterwards does
        /// not move those points.
        /// </summary>
        public int radius_光弹箭头 = 185;
        public float RoSpd = 250f;

        public Vector2 pBg3_0;
        public Vector2 pBg3_1;
        public Vector2 pBg3_2;
        public Vector2 pBg3_3;
        public Vector2 pBg3_4;
        public Vector2 pBg3_5;
        public Vector2 pBg3_6;
        public Vector2 pEd3_0;
        public Vector2 pEd3_1;
        public Vector2 pEd3_2;
        public Vector2 pEd3_3;
        public Vector2 pEd3_4;
        public Vector2 pEd3_5;
        public Vector2 pEd3_6;
        /// <summary>
        /// Hold, as floats, the same Cir.c3600.cir indices the constructor uses for pEd3_0 to
        /// pEd3_6 (0, 514, 1028 up to 3084), so a change to one of those indices needs the matching
        /// change here.
        /// </summary>
        public float cirFltEd3_0;
        public float cirFltEd3_1;
        public float cirFltEd3_2;
        public float cirFltEd3_3;
        public float cirFltEd3_4;
        public float cirFltEd3_5;
        public float cirFltEd3_6;


        /// <summary>
        /// Three bullet types with seven instances each. Each type is built from its own private
        /// count, itv and spd fields above and reset as a block in InitPrm.
        /// </summary>
        public Blt1 b光弹Type0_0;
        public Blt1 b光弹Type0_1;
        public Blt1 b光弹Type0_2;
        public Blt1 b光弹Type0_3;
        public Blt1 b光弹Type0_4;
        public Blt1 b光弹Type0_5;
        public Blt1 b光弹Type0_6;

        public Blt2 b光弹Type1_0;
        public Blt2 b光弹Type1_1;
        public Blt2 b光弹Type1_2;
        public Blt2 b光弹Type1_3;
        public Blt2 b光弹Type1_4;
        public Blt2 b光弹Type1_5;
        public Blt2 b光弹Type1_6;

        public _2_光弹.Blt3 b光弹Type2_0;
        public _2_光弹.Blt3 b光弹Type2_1;
        public _2_光弹.Blt3 b光弹Type2_2;
        public _2_光弹.Blt3 b光弹Type2_3;
        public _2_光弹.Blt3 b光弹Type2_4;
        public _2_光弹.Blt3 b光弹Type2_5;
        public _2_光弹.Blt3 b光弹Type2_6;




        #endregion
        #region ===七芒星环2===
        public bool IsOver2_七芒星环2;
        /// <summary>
        /// Same role as count2七芒星环 for the second ring set: 36 instead of 24, read only at
        /// construction.
        /// </summary>
        public int count2七芒星环2 = 36;//指一层环的子弹数量
        public OTT ott七芒星环OverDelay2 = new OTT(1f);
        public _1_环.Blt b七芒星环0_2;
        public _1_环.Blt b七芒星环1_2;
        public _1_环.Blt b七芒星环2_2;
        public _1_环.Blt b七芒星环3_2;
        public _1_环.Blt b七芒星环4_2;
        public _1_环.Blt b七芒星环5_2;
        public _1_环.Blt b七芒星环6_2;




        #endregion

        //===旧旧符云散发 RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt1===
        public BossBltMov1_1 bL_01;
        public BossBltMov1_2 bL_02;

        //===神光录 RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt2===
        public BltMov012_1 bL_03;

        //===坤神龙/艮神龙 RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt3===
        public BltMov007 bL_04;
        public BltMov022_Old bL_05;

        //===甩 RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl._0_甩===
        //甩1
        public Blt1L bL_甩grp0_01;
        /// <summary>
        /// Ten groups of four, each holding one Blt1L, Blt1R, Blt2L and Blt2R. The constructor
        /// allocates all forty and InitPrm_L calls Init on each.
        /// </summary>
        public Blt1R bL_甩grp0_02;
        public Blt2L bL_甩grp0_03;
        public Blt2R bL_甩grp0_04;
        //甩2
        public OTT bL_甩grp1_01_ott = new OTT(3f);//ott过了才可以设置bL_甩grp1_02，才发射
        public Blt1L bL_甩grp1_01;
        public Blt1R bL_甩grp1_02;
        public Blt2L bL_甩grp1_03;
        public Blt2R bL_甩grp1_04;
        //甩3
        public Blt1L bL_甩grp2_01;
        public Blt1R bL_甩grp2_02;
        public Blt2L bL_甩grp2_03;
        public Blt2R bL_甩grp2_04;
        //甩4
        public Blt1L bL_甩grp3_01;
        public Blt1R bL_甩grp3_02;
        public Blt2L bL_甩grp3_03;
        public Blt2R bL_甩grp3_04;
        //甩5
        public Blt1L bL_甩grp4_01;
        public Blt1R bL_甩grp4_02;
        public Blt2L bL_甩grp4_03;
        public Blt2R bL_甩grp4_04;
        //甩6
        public Blt1L bL_甩grp5_01;
        public Blt1R bL_甩grp5_02;
        public Blt2L bL_甩grp5_03;
        public Blt2R bL_甩grp5_04;
        //甩7
        public Blt1L bL_甩grp6_01;
        public Blt1R bL_甩grp6_02;
        public Blt2L bL_甩grp6_03;
        public Blt2R bL_甩grp6_04;
        //甩8
        public Blt1L bL_甩grp7_01;
        public Blt1R bL_甩grp7_02;
        public Blt2L bL_甩grp7_03;
        public Blt2R bL_甩grp7_04;
        //甩9
        public Blt1L bL_甩grp8_01;
        public Blt1R bL_甩grp8_02;
        public Blt2L bL_甩grp8_03;
        public Blt2R bL_甩grp8_04;
        //甩10
        public Blt1L bL_甩grp9_01;
        public Blt1R bL_甩grp9_02;
        public Blt2L bL_甩grp9_03;
        public Blt2R bL_甩grp9_04;

        //===星降 RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt4.BltMov006===
        public BltMov006_1 bL_10;

        //===恋色迷宫 RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P2_Blt00===
        public B1_2.Blt.P2_Blt00.Blt bL_11;

        //===月时计 RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P2_Blt1===
        public B1_2.Blt.P2_Blt1.Blt3 bL_22;

        //扭曲自机狙满屏
        public _0_扭曲自机狙.Blt[] bL_1;
        /// <summary>
        /// Unlike every other OTT here, Init is called on this one only in the constructor, never
        /// in InitPrm or InitPrm_L, so a second run starts from whatever state the first left it
        /// in.
        /// </summary>
        public OTT OttLunaticStart = new OTT(0.5f);//模仿Lunatic取消它 由ptp2控制它 而不是自我记时
         
        #region L1======

        public float fTimeL1;
        /// <summary>
        /// Length of bL_1, fixed when Init_L01 builds the array. InitPrm_L loops up to this value,
        /// so it must not grow after construction.
        /// </summary>
        public int BLCount1 = 6;
        public float fItvL1 = 0.4f;
        #endregion
        #region L2======
        public float fTimeL2;
        public int BLCount2_1 = 1;
        public int BLCount2_2 = 15;
        public int BLCount2_3 = 24;
        /// <summary>
        /// Created empty at declaration and filled only by Init_L02, which appends; listBL_3,
        /// listBL_4 and listBL_5 work the same way with their own builders.
        /// </summary>
        public List<_0_扭曲自机狙.Blt[]> listBL_2 = new List<_0_扭曲自机狙.Blt[]>();
        public float fItvL2 = 0.05f;
        #endregion
        #region L3======
        public float fTimeL3;
        public int BLCount3_1 = 11;
        public int BLCount3_2 = 15;
        public int BLCount3_3 = 24;
        public List<_0_扭曲自机狙.Blt[]> listBL_3 = new List<_0_扭曲自机狙.Blt[]>();
        public float fItvL3 = 0.1f;
        #endregion
        #region L4======
        public float fTimeL4;
        public int BLCount4_1 = 1;
        public int BLCount4_2 = 15;
        public int BLCount4_3 = 24;
        public List<_0_扭曲自机狙.Blt[]> listBL_4 = new List<_0_扭曲自机狙.Blt[]>();
        public float fItvL4 = 0.05f;
        #endregion
        #region L5======
        public float fTimeL5;
        public int BLCount5_1 = 11;
        public int BLCount5_2 = 15;
        public int BLCount5_3 = 24;
        public List<_0_扭曲自机狙.Blt[]> listBL_5 = new List<_0_扭曲自机狙.Blt[]>();
        public float fItvL5 = 0.1f;
        #endregion
        #region L6======
        public float fTimeL6;
        public float fItvL6 = 0.1f;
        /// <summary>
        /// Init_L06 places BL6Prm1 × BL6Prm2 points (3 × 3 = 9) on a lattice of BL6Prm3 + 1 = 5
        /// divisions of width and height. Each point gets one _3_L6.Blt built with
        /// BL6Prm4_BltCount. The later blocks raise all three Prm values by one each time.
        /// </summary>
        public const int BL6Prm1 = 3;
        public const int BL6Prm2 = 3;
        public const int BL6Prm3 = 4;
        public const int BL6Prm4_BltCount = 20;
        public List<Vector2> listBL6_PEd;
        public List<_3_L6.Blt> listBL6;
        /// <summary>
        /// Hold (Res.WMax - Res.WMin) * Res.W and Res.HMax * Res.W. Both are scaled by Res.W, and
        /// only the grid builders Init_L06 to Init_L18 read them.
        /// </summary>
        private float wTmpFor06;
        private float hTmpFor06;

        #endregion
        #region L7======
        public float fTimeL7;
        public float fItvL7 = 0.1f;
        /// <summary>
        /// 4 × 4 = 16 points over 6 divisions.
        /// </summary>
        public const int BL7Prm1 = 4;
        public const int BL7Prm2 = 4;
        public const int BL7Prm3 = 5;
        public const int BL7Prm4_BltCount = 20;
        public List<Vector2> listBL7_PEd;
        public List<_3_L6.Blt> listBL7;
        #endregion
        #region L8======
        public float fTimeL8;
        public float fItvL8 = 0.1f;
        /// <summary>
        /// 5 × 5 = 25 points over 7 divisions.
        /// </summary>
        public const int BL8Prm1 = 5;
        public const int BL8Prm2 = 5;
        public const int BL8Prm3 = 6;
        public const int BL8Prm4_BltCount = 20;
        public List<Vector2> listBL8_PEd;
        public List<_3_L6.Blt> listBL8;
        #endregion
        #region L9======
        public float fTimeL9;
        public float fItvL9 = 0.1f;
        /// <summary>
        /// 6 × 6 = 36 points over 8 divisions.
        /// </summary>
        public const int BL9Prm1 = 6;
        public const int BL9Prm2 = 6;
        public const int BL9Prm3 = 7;
        public const int BL9Prm4_BltCount = 20;
        public List<Vector2> listBL9_PEd;
        public List<_3_L6.Blt> listBL9;
        #endregion
        #region L10======
        public float fTimeL10;
        public float fItvL10 = 0.1f;
        /// <summary>
        /// 7 × 7 = 49 points over 9 divisions.
        /// </summary>
        public const int BL10Prm1 = 7;
        public const int BL10Prm2 = 7;
        public const int BL10Prm3 = 8;
        public const int BL10Prm4_BltCount = 20;
        public List<Vector2> listBL10_PEd;
        public List<_3_L6.Blt> listBL10;
        #endregion
        #region L11======
        public float fTimeL11;
        public float fItvL11 = 0.1f;
        /// <summary>
        /// 8 × 8 = 64 points over 10 divisions.
        /// </summary>
        public const int BL11Prm1 = 8;
        public const int BL11Prm2 = 8;
        public const int BL11Prm3 = 9;
        public const int BL11Prm4_BltCount = 20;
        public List<Vector2> listBL11_PEd;
        public List<_3_L6.Blt> listBL11;
        #endregion
        #region L12======
        public float fTimeL12;
        public float fItvL12 = 0.1f;
        /// <summary>
        /// 9 × 9 = 81 points over 11 divisions.
        /// </summary>
        public const int BL12Prm1 = 9;
        public const int BL12Prm2 = 9;
        public const int BL12Prm3 = 10;
        public const int BL12Prm4_BltCount = 20;
        public List<Vector2> listBL12_PEd;
        public List<_3_L6.Blt> listBL12;
        #endregion
        #region L13======
        public float fTimeL13;
        public float fItvL13 = 0.1f;
        /// <summary>
        /// 10 × 10 = 100 points over 12 divisions.
        /// </summary>
        public const int BL13Prm1 = 10;
        public const int BL13Prm2 = 10;
        public const int BL13Prm3 = 11;
        public const int BL13Prm4_BltCount = 20;
        public List<Vector2> listBL13_PEd;
        public List<_3_L6.Blt> listBL13;
        #endregion
        #region L14======
        public float fTimeL14;
        public float fItvL14 = 0.1f;
        /// <summary>
        /// 11 × 11 = 121 points over 13 divisions.
        /// </summary>
        public const int BL14Prm1 = 11;
        public const int BL14Prm2 = 11;
        public const int BL14Prm3 = 12;
        public const int BL14Prm4_BltCount = 20;
        public List<Vector2> listBL14_PEd;
        public List<_3_L6.Blt> listBL14;
        #endregion
        #region L15======
        public float fTimeL15;
        public float fItvL15 = 0.1f;
        /// <summary>
        /// 12 × 12 = 144 points over 14 divisions.
        /// </summary>
        public const int BL15Prm1 = 12;
        public const int BL15Prm2 = 12;
        public const int BL15Prm3 = 13;
        public const int BL15Prm4_BltCount = 20;
        public List<Vector2> listBL15_PEd;
        public List<_3_L6.Blt> listBL15;
        #endregion
        #region L16======
        public float fTimeL16;
        public float fItvL16 = 0.1f;
        /// <summary>
        /// 13 × 13 = 169 points over 15 divisions.
        /// </summary>
        public const int BL16Prm1 = 13;
        public const int BL16Prm2 = 13;
        public const int BL16Prm3 = 14;
        public const int BL16Prm4_BltCount = 20;
        public List<Vector2> listBL16_PEd;
        public List<_3_L6.Blt> listBL16;
        #endregion
        #region L17======
        public float fTimeL17;
        public float fItvL17 = 0.1f;
        /// <summary>
        /// 14 × 14 = 196 points over 16 divisions.
        /// </summary>
        public const int BL17Prm1 = 14;
        public const int BL17Prm2 = 14;
        public const int BL17Prm3 = 15;
        public const int BL17Prm4_BltCount = 20;
        public List<Vector2> listBL17_PEd;
        public List<_3_L6.Blt> listBL17;
        #endregion
        #region L18======
        public float fTimeL18;
        public float fItvL18 = 0.1f;
        /// <summary>
        /// The largest grid: 15 × 15 = 225 points over 17 divisions, so Init_L18 creates 225
        /// _3_L6.Blt objects.
        /// </summary>
        public const int BL18Prm1 = 15;
        public const int BL18Prm2 = 15;
        public const int BL18Prm3 = 16;
        public const int BL18Prm4_BltCount = 20;
        public List<Vector2> listBL18_PEd;
        public List<_3_L6.Blt> listBL18;

        #endregion



        /// <summary>
        /// Overwrites the Score.S05000 that InitPrm gives p1's enemy with Score.S00000. It needs
        /// InitPrm to have run first, and a later InitPrm call sets the score back to Score.S05000.
        /// </summary>
        public void SetScore0_p1() {
            p1.eny1.faCtrl.BaseScore = Score.S00000;
        }
        /// <summary>
        /// The same as SetScore0_p1, for p4L's enemy.
        /// </summary>
        public void SetScore0_p4L() {
            p4L.eny1.faCtrl.BaseScore = Score.S00000;
        }
        /// <summary>
        /// Allocates every object once and sets the positions that depend only on Res. The last
        /// steps depend on order: wTmpFor06 and hTmpFor06 are assigned before the Init_L calls that
        /// read them. p1 and p4L are left null, so InitPrm must follow before the paths are used.
        /// </summary>
        public Init() : base()
        {
            Flag_Step = 0;
            Flag_Blt = 0;
            Flag_Arrow = 0;

            ptp0 = null;
            ptp1 = null;
            ptp2 = null;
            ptp3 = null;
            ptp4 = null;
            ptp5 = null;
            ptp6 = null;

            //===特效===

            ptc0_0 = new FACtrlPtcType2();
            ptc0_1 = new FACtrlPtcType2();
            ptc0_2 = new FACtrlPtcType2();
            ptc0_3 = new FACtrlPtcType2();
            ptc0_4 = new FACtrlPtcType2();
            ptc0_5 = new FACtrlPtcType2();
            ptc0_6 = new FACtrlPtcType2();

            pBg0_0 = new Vector2(Res.WMin - 100f, -100f) * Res.W;
            pBg0_1 = new Vector2(Res.WMin - 100f, -100f) * Res.W;
            pBg0_2 = new Vector2(Res.WMin - 100f, -100f) * Res.W;
            pBg0_3 = new Vector2(Res.WMin - 100f, -100f) * Res.W;
            pBg0_4 = new Vector2(Res.WMin - 100f, -100f) * Res.W;
            pBg0_5 = new Vector2(Res.WMin - 100f, -100f) * Res.W;
            pBg0_6 = new Vector2(Res.WMin - 100f, -100f) * Res.W;


            //===小层===
            //第一组 扭曲散弹 指示
            pEd0_0 = new Vector2( -50f,-40f ) * Res.V2;
            pEd0_1 = new Vector2( -30f, 40f)  * Res.V2;
            pEd0_2 = new Vector2( 50f,-40f )  * Res.V2;
            pEd0_3 = new Vector2( 30f, 40f)   * Res.V2;
            pEd0_4 = new Vector2( 0f, -70f)   * Res.V2;
            pEd0_5 = new Vector2( 0f, 70f )   * Res.V2;
            pEd0_6 = new Vector2( -80f, 0f) * Res.V2;

            //散弹1
            float dmt = (Res.ScrCenter.X - Res.WMin * Res.W) / 3;
            // dmt is one third of the distance from the left edge (Res.WMin * Res.W) to
            // ScrCenter.X. The four x values sit at 1.5, 2.5, 3.5 and 4.5 times dmt from that
            // edge, so they are evenly spaced and centred on ScrCenter.X. Example: left edge 0 and
            // centre 300 give dmt 100 and x values 150, 250, 350 and 450.
            pEd1_0 = new Vector2( Res.WMin * Res.W + dmt * 1.5f, 80f * Res.W);
            pEd1_1 = new Vector2( Res.WMin * Res.W + dmt * 2.5f, 80f * Res.W);
            pEd1_2 = new Vector2( Res.WMin * Res.W + dmt * 3.5f, 80f * Res.W);
            pEd1_3 = new Vector2( Res.WMin * Res.W + dmt * 4.5f, 80f * Res.W);


            // dmt2 is half that distance. pEd1_4 sits on ScrCenter.X, and pEd1_5 and pEd1_6 lie
            // dmt2 + 50 * Res.W to either side of it: left 0, centre 300 and Res.W 1 give x 100,
            // 300 and 500. pEd1_5 scales its y by Res.W while the other two use Res.H, so the
            // three share a height only when those two values match.
            float dmt2 = (Res.ScrCenter.X - Res.WMin * Res.W) / 2;
            pEd1_4 = new Vector2(Res.ScrCenter.X, 200f * Res.H);
            pEd1_5 = new Vector2(Res.WMin * Res.W + dmt2 - 50f*Res.W, 200f * Res.W);
            pEd1_6 = new Vector2(Res.ScrCenter.X + dmt2+50f*Res.W, 200f * Res.H);

            //扭曲散弹0 设置----
            isPlaySE_扭曲散弹0 = new List<bool>();
            listB0_扭曲散弹0_0 = new List<_0_扭曲散弹.Blt>();
            listTime0_扭曲散弹0_0 = new List<float>();
            listIs0_扭曲散弹0_0 = new List<bool>();

            listB0_扭曲散弹0_1 = new List<_0_扭曲散弹.Blt>();
            listTime0_扭曲散弹0_1 = new List<float>();
            listIs0_扭曲散弹0_1 = new List<bool>();

            listB0_扭曲散弹0_2 = new List<_0_扭曲散弹.Blt>();
            listTime0_扭曲散弹0_2 = new List<float>();
            listIs0_扭曲散弹0_2 = new List<bool>();

            listB0_扭曲散弹0_3 = new List<_0_扭曲散弹.Blt>();
            listTime0_扭曲散弹0_3 = new List<float>();
            listIs0_扭曲散弹0_3 = new List<bool>();



            // Each pass appends one entry to each of the thirteen lists, which keeps them all at
            // count0扭曲散弹0 entries. Every slot starts with time 0 and flag false, and every bullet
            // gets the same constructor arguments.
            for ( int i = 0; i < count0扭曲散弹0; i++) {   
                isPlaySE_扭曲散弹0.Add(false);             
                listB0_扭曲散弹0_0.Add(new _0_扭曲散弹.Blt(9,0.042f,170f,170f,0));
                listTime0_扭曲散弹0_0.Add(0f);              
                listIs0_扭曲散弹0_0.Add(false);            
                                                       
                listB0_扭曲散弹0_1.Add(new _0_扭曲散弹.Blt(9,0.042f,170f,170f,0));
                listTime0_扭曲散弹0_1.Add(0f);             
                listIs0_扭曲散弹0_1.Add(false);            
                                                       
                listB0_扭曲散弹0_2.Add(new _0_扭曲散弹.Blt(9,0.042f,170f,170f,0));
                listTime0_扭曲散弹0_2.Add(0f);             
                listIs0_扭曲散弹0_2.Add(false);            
                                                       
                listB0_扭曲散弹0_3.Add(new _0_扭曲散弹.Blt(9,0.042f,170f,170f,0));
                listTime0_扭曲散弹0_3.Add(0f);             
                listIs0_扭曲散弹0_3.Add(false);            
            }

            //扭曲散弹1 设置----
            isPlaySE_扭曲散弹1 = new List<bool>();
            listB1_扭曲散弹1_0 = new List<_0_扭曲散弹.Blt>();
            listTime1_扭曲散弹1_0 = new List<float>();
            listIs1_扭曲散弹1_0 = new List<bool>();

            listB1_扭曲散弹1_1 = new List<_0_扭曲散弹.Blt>();
            listTime1_扭曲散弹1_1 = new List<float>();
            listIs1_扭曲散弹1_1 = new List<bool>();

            listB1_扭曲散弹1_2 = new List<_0_扭曲散弹.Blt>();
            listTime1_扭曲散弹1_2 = new List<float>();
            listIs1_扭曲散弹1_2 = new List<bool>();

            listB1_扭曲散弹1_3 = new List<_0_扭曲散弹.Blt>();
            listTime1_扭曲散弹1_3 = new List<float>();
            listIs1_扭曲散弹1_3 = new List<bool>();


            // Builds the 扭曲散弹1 lists the same way. All 48 bullets (4 groups × 12) share one
            // argument list that differs from the 扭曲散弹0 set's.
            for (int i = 0; i < count1扭曲散弹1; i++) {          
                isPlaySE_扭曲散弹1.Add(false);              
                listB1_扭曲散弹1_0.Add(new _0_扭曲散弹.Blt(26,0.004f,130f,1400f,1));
                listTime1_扭曲散弹1_0.Add(0f);               
                listIs1_扭曲散弹1_0.Add(false);             
                                                         
                listB1_扭曲散弹1_1.Add(new _0_扭曲散弹.Blt(26,0.004f,130f,1400f,1)); 
                listTime1_扭曲散弹1_1.Add(0f);              
                listIs1_扭曲散弹1_1.Add(false);             
                                                         
                listB1_扭曲散弹1_2.Add(new _0_扭曲散弹.Blt(26,0.004f,130f,1400f,1)); 
                listTime1_扭曲散弹1_2.Add(0f);              
                listIs1_扭曲散弹1_2.Add(false);             
                                                         
                listB1_扭曲散弹1_3.Add(new _0_扭曲散弹.Blt(26,0.004f,130f,1400f,1)); 
                listTime1_扭曲散弹1_3.Add(0f);              
                listIs1_扭曲散弹1_3.Add(false);             
            }

            //※※※※※※※※※※※※※※※※※※※※※※

            //Step 4 七芒星环
            //数量修改在p层，这边为定义,p的实例化是在本类里面的
            pEd2_0 = new Vector2( 400f, 60f ) *Res.W;
            // Seven fixed points multiplied by Res.W. pEd2_0 lies on x = 400, and the rest form
            // mirror pairs about that line (300/500, 244/556, 300/500) whose y values differ
            // slightly within each pair.
            pEd2_1 = new Vector2( 300f, 147f ) *Res.W;
            pEd2_2 = new Vector2( 500f, 141f ) *Res.W;
            pEd2_3 = new Vector2( 244f, 295f ) *Res.W;
            pEd2_4 = new Vector2( 556f, 301f ) *Res.W;
            pEd2_5 = new Vector2( 300f, 394f ) *Res.W;
            pEd2_6 = new Vector2( 500f, 396f ) *Res.W;

            IsOver2_七芒星环 = false;
            // All seven ring objects receive count2七芒星环 and the same two further arguments, so
            // they differ only in the position code gives them later.
            b七芒星环0 = new _1_环.Blt( count2七芒星环, 0.25f, 80f);
            b七芒星环1 = new _1_环.Blt(count2七芒星环, 0.25f, 80f);
            b七芒星环2 = new _1_环.Blt(count2七芒星环, 0.25f, 80f);
            b七芒星环3 = new _1_环.Blt(count2七芒星环, 0.25f, 80f);
            b七芒星环4 = new _1_环.Blt(count2七芒星环, 0.25f, 80f);
            b七芒星环5 = new _1_环.Blt(count2七芒星环, 0.25f, 80f);
            b七芒星环6 = new _1_环.Blt(count2七芒星环, 0.25f, 80f);

            //Step5 光弹
            IsOver3_光弹0 = false;
            IsOver31_光弹1 = false;
            IsOver32_光弹2 = false;

            // Each point lies radius_光弹箭头 * Res.W from ScrCenter along a vector read from
            // Cir.c3600.cir. The seven indices step by 514 from 0 to 3084, and cirFltEd3_0 to
            // cirFltEd3_6 repeat them as floats.
            pEd3_0 = Res.ScrCenter + Cir.c3600.cir[0] * radius_光弹箭头 * Res.W;
            pEd3_1 = Res.ScrCenter + Cir.c3600.cir[514] * radius_光弹箭头 * Res.W;
            pEd3_2 = Res.ScrCenter + Cir.c3600.cir[1028] * radius_光弹箭头 * Res.W;
            pEd3_3 = Res.ScrCenter + Cir.c3600.cir[1542] * radius_光弹箭头 * Res.W;
            pEd3_4 = Res.ScrCenter + Cir.c3600.cir[2056] * radius_光弹箭头 * Res.W;
            pEd3_5 = Res.ScrCenter + Cir.c3600.cir[2570] * radius_光弹箭头 * Res.W;
            pEd3_6 = Res.ScrCenter + Cir.c3600.cir[3084] * radius_光弹箭头 * Res.W;

            cirFltEd3_0 = 0f;
            cirFltEd3_1 = 514f;
            cirFltEd3_2 = 1028f;
            cirFltEd3_3 = 1542f;
            cirFltEd3_4 = 2056f;
            cirFltEd3_5 = 2570f;
            cirFltEd3_6 = 3084f;

            //笔刷版本
            b光弹Type0_0 = new Blt1(count光弹0, itv光弹0, spd光弹0);
            // Every instance of a type gets identical arguments, so the seven objects of one type
            // start out the same.
            b光弹Type0_1 = new Blt1(count光弹0, itv光弹0, spd光弹0);
            b光弹Type0_2 = new Blt1(count光弹0, itv光弹0, spd光弹0);
            b光弹Type0_3 = new Blt1(count光弹0, itv光弹0, spd光弹0);
            b光弹Type0_4 = new Blt1(count光弹0, itv光弹0, spd光弹0);
            b光弹Type0_5 = new Blt1(count光弹0, itv光弹0, spd光弹0);
            b光弹Type0_6 = new Blt1(count光弹0, itv光弹0, spd光弹0);

            b光弹Type1_0 = new Blt2(count光弹1, itv光弹1, spd光弹1);
            b光弹Type1_1 = new Blt2(count光弹1, itv光弹1, spd光弹1);
            b光弹Type1_2 = new Blt2(count光弹1, itv光弹1, spd光弹1);
            b光弹Type1_3 = new Blt2(count光弹1, itv光弹1, spd光弹1);
            b光弹Type1_4 = new Blt2(count光弹1, itv光弹1, spd光弹1);
            b光弹Type1_5 = new Blt2(count光弹1, itv光弹1, spd光弹1);
            b光弹Type1_6 = new Blt2(count光弹1, itv光弹1, spd光弹1);

            fTime光弹2 = 0f;
            b光弹Type2_0 = new _2_光弹.Blt3(count光弹2, itv光弹2, spd光弹2);
            b光弹Type2_1 = new _2_光弹.Blt3(count光弹2, itv光弹2, spd光弹2);
            b光弹Type2_2 = new _2_光弹.Blt3(count光弹2, itv光弹2, spd光弹2);
            b光弹Type2_3 = new _2_光弹.Blt3(count光弹2, itv光弹2, spd光弹2);
            b光弹Type2_4 = new _2_光弹.Blt3(count光弹2, itv光弹2, spd光弹2);
            b光弹Type2_5 = new _2_光弹.Blt3(count光弹2, itv光弹2, spd光弹2);
            b光弹Type2_6 = new _2_光弹.Blt3(count光弹2, itv光弹2, spd光弹2);

            //Step6 台1
            //Back、pEd重复利用

            //Step7 台2 
            //Back、pEd重复利用

            //Stepx 七芒星环2
            //数量修改在p层，这边为定义,p的实例化是在本类里面的
            IsOver2_七芒星环2 = false;
            // Built from count2七芒星环2, so each of these objects receives 36 where the first ring
            // set received 24.
            b七芒星环0_2 = new _1_环.Blt(count2七芒星环2, 0.25f, 80f);
            b七芒星环1_2 = new _1_环.Blt(count2七芒星环2, 0.25f, 80f);
            b七芒星环2_2 = new _1_环.Blt(count2七芒星环2, 0.25f, 80f);
            b七芒星环3_2 = new _1_环.Blt(count2七芒星环2, 0.25f, 80f);
            b七芒星环4_2 = new _1_环.Blt(count2七芒星环2, 0.25f, 80f);
            b七芒星环5_2 = new _1_环.Blt(count2七芒星环2, 0.25f, 80f);
            b七芒星环6_2 = new _1_环.Blt(count2七芒星环2, 0.25f, 80f);



            //L(1) _底 -----------------------------------------------------
            //旧旧符云散发
            bL_01 = new BossBltMov1_1();
            bL_02 = new BossBltMov1_2();

            //神光录
            bL_03 = new BltMov012_1();

            //坤神龙/艮神龙
            bL_04 = new BltMov007();
            bL_05 = new BltMov022_Old();

            //甩1
            bL_甩grp0_01 = new Blt1L();
            bL_甩grp0_02 = new Blt1R();
            bL_甩grp0_03 = new Blt2L();
            bL_甩grp0_04 = new Blt2R();
            // grp1 is built like the other 甩 groups; its extra OTT is created at declaration with
            // 3f and reset only in InitPrm_L.
            bL_甩grp1_01 = new Blt1L();
            bL_甩grp1_02 = new Blt1R();
            bL_甩grp1_03 = new Blt2L();
            bL_甩grp1_04 = new Blt2R();

            bL_甩grp2_01 = new Blt1L();
            bL_甩grp2_02 = new Blt1R();
            bL_甩grp2_03 = new Blt2L();
            bL_甩grp2_04 = new Blt2R();

            bL_甩grp3_01 = new Blt1L();
            bL_甩grp3_02 = new Blt1R();
            bL_甩grp3_03 = new Blt2L();
            bL_甩grp3_04 = new Blt2R();

            bL_甩grp4_01 = new Blt1L();
            bL_甩grp4_02 = new Blt1R();
            bL_甩grp4_03 = new Blt2L();
            bL_甩grp4_04 = new Blt2R();

            bL_甩grp5_01 = new Blt1L();
            bL_甩grp5_02 = new Blt1R();
            bL_甩grp5_03 = new Blt2L();
            bL_甩grp5_04 = new Blt2R();

            bL_甩grp6_01 = new Blt1L();
            bL_甩grp6_02 = new Blt1R();
            bL_甩grp6_03 = new Blt2L();
            bL_甩grp6_04 = new Blt2R();

            bL_甩grp7_01 = new Blt1L();
            bL_甩grp7_02 = new Blt1R();
            bL_甩grp7_03 = new Blt2L();
            bL_甩grp7_04 = new Blt2R();

            bL_甩grp8_01 = new Blt1L();
            bL_甩grp8_02 = new Blt1R();
            bL_甩grp8_03 = new Blt2L();
            bL_甩grp8_04 = new Blt2R();

            bL_甩grp9_01 = new Blt1L();
            bL_甩grp9_02 = new Blt1R();
            bL_甩grp9_03 = new Blt2L();
            bL_甩grp9_04 = new Blt2R();



            //L4 星降
            bL_10 = new BltMov006_1();

            //L(2) 恋色迷宫
            bL_11 = new B1_2.Blt.P2_Blt00.Blt(); 

            //L(2) 月时计
            bL_22 = new B1_2.Blt.P2_Blt1.Blt3();

            //Lunatic 星彗辰散
            OttLunaticStart.Init(); //0开始
            //bL_1 扭曲自机狙满屏
            wTmpFor06 = (Res.WMax - Res.WMin) * Res.W;
            // Both values must be set before the Init_L06 to Init_L18 calls below, which multiply
            // them into grid positions. If they were moved after those calls, every point would be
            // computed from the default 0 and collapse onto x = Res.WMin * Res.W, y = 0.
            hTmpFor06 = Res.HMax * Res.W;
        // 6*6 = 36
        Init_L01();
        // Init_L01 to Init_L05 build the 扭曲自机狙 arrays, and Init_L06 onward build the grids: 9, 16,
        // 25, 36 and 49 points for L06 to L10.
        Init_L02();
        Init_L03();
        Init_L04();
        Init_L05();
        Init_L06();
        Init_L07();
        Init_L08();
        Init_L09();
        Init_L10();

        // 11*11 = 121
        Init_L11();
        // The grids continue with 64, 81, 100, 121, 144, 169, 196 and 225 points for L11 to L18,
        // one _3_L6.Blt per point.
        Init_L12();
        Init_L13();
        Init_L14();
        Init_L15();
        Init_L16();
        Init_L17();
        Init_L18();
        }


        /// <summary>
        /// Replaces bL_1 with a new array of BLCount1 (6) bullets at Spd.B190. Because it assigns a
        /// fresh array, calling it again discards the old bullets rather than adding to them.
        /// </summary>
        private void Init_L01(){


            //扭曲自机狙满屏
            bL_1 = new _0_扭曲自机狙.Blt[BLCount1];
            for (int i = 0; i < bL_1.Length; i++)
            {
                bL_1[i] = new _0_扭曲自机狙.Blt(Spd.B190 );
                
            }
            
        }
        /// <summary>
        /// Appends BLCount2_2 (15) arrays of BLCount2_1 (1) slots, then fills every slot with a
        /// bullet at AldeRen.Spd.B300, 15 bullets in all. The second loop walks only the first
        /// BLCount2_2 entries, so it relies on listBL_2 being empty on entry; that holds because
        /// the constructor is its only caller.
        /// </summary>
        private void Init_L02(){
            //扭曲自机狙满屏
            for (int i = 0; i < BLCount2_2; i++)
            {
                listBL_2.Add(new _0_扭曲自机狙.Blt[BLCount2_1]);
            }
            for (int i = 0; i < BLCount2_2; i++)
            {
                for (int j = 0; j < listBL_2[i].Length; j++)
                {
                    listBL_2[i][j] = new _0_扭曲自机狙.Blt(AldeRen.Spd.B300);
                    
                }
            }
        }
        /// <summary>
        /// The same two-pass build as Init_L02, with 15 arrays of BLCount3_1 = 11 slots: 165
        /// bullets at Spd.B190.
        /// </summary>
        private void Init_L03(){
            //扭曲自机狙满屏
            for (int i = 0; i < BLCount3_2; i++)
            {
                listBL_3.Add( new _0_扭曲自机狙.Blt[BLCount3_1]);
            }
            for (int i = 0; i < BLCount3_2; i++)
            {
                for (int j = 0; j < listBL_3[i].Length; j++)
                {
                    listBL_3[i][j] = new _0_扭曲自机狙.Blt(Spd.B190);
                    
                }
            }
        }
        /// <summary>
        /// The same shape as Init_L02: 15 arrays of one slot, 15 bullets at AldeRen.Spd.B300.
        /// </summary>
        private void Init_L04() {
            //扭曲自机狙满屏
            for (int i = 0; i < BLCount4_2; i++)
            {
                listBL_4.Add( new _0_扭曲自机狙.Blt[BLCount4_1] );
            }
            for (int i = 0; i < BLCount4_2; i++)
            {
                for (int j = 0; j < listBL_4[i].Length; j++)
                {
                    listBL_4[i][j] = new _0_扭曲自机狙.Blt(AldeRen.Spd.B300);
                    
                }
            }
            
        }
        /// <summary>
        /// 15 arrays of BLCount5_1 = 11 slots, 165 bullets at Spd.B230.
        /// </summary>
        private void Init_L05() {
            //扭曲自机狙满屏
            for (int i = 0; i < BLCount5_2; i++)
            {
                listBL_5.Add( new  _0_扭曲自机狙.Blt[BLCount5_1]);
            }
            for (int i = 0; i < BLCount5_2; i++)
            {
                for (int j = 0; j < listBL_5[i].Length; j++)
                {
                    listBL_5[i][j] = new _0_扭曲自机狙.Blt(Spd.B230);
                    
                }
            }
            
        }
        /// <summary>
        /// The outer loop picks x = (i + 1) * wTmpFor06 / (BL6Prm3 + 1) + Res.WMin * Res.W and the
        /// inner loop picks y = (j + 1) * hTmpFor06 / (BL6Prm3 + 1), so the list holds column 0 top
        /// to bottom, then column 1, and so on. Example: wTmpFor06 and hTmpFor06 of 500 with a left
        /// edge of 0 give a divisor of 5, x and y in {100, 200, 300}, and no point at 400. The
        /// second loop keeps the same order, so listBL6[k] is built for listBL6_PEd[k].
        /// </summary>
        private void Init_L06()
        {

            listBL6_PEd = new List<Vector2>();
            for (int i = 0; i < BL6Prm1; i++)
            {
                for (int j = 0; j < BL6Prm2; j++)
                {
                    listBL6_PEd.Add(new Vector2((i + 1) * (wTmpFor06 / (BL6Prm3 + 1)) + Res.WMin * Res.W, (j + 1) * (hTmpFor06 / (BL6Prm3 + 1))));
                }
            }

            listBL6 = new List<_3_L6.Blt>();
            for (int i = 0; i < listBL6_PEd.Count; i++)
            {
                listBL6.Add(new _3_L6.Blt(listBL6_PEd[i],AldeRen.Spd.B190, AldeRen.Spd.B230, BL6Prm4_BltCount));
            }
        }
        /// <summary>
        /// The same layout with 4 × 4 points and a divisor of 6: with the example sizes above, x
        /// and y step by about 83.3. Both lists are assigned new here, so a repeat call replaces
        /// them rather than appending.
        /// </summary>
        private void Init_L07() {
            listBL7_PEd = new List<Vector2>();
            for (int i = 0; i < BL7Prm1; i++)
            {
                for (int j = 0; j < BL7Prm2; j++)
                {
                    listBL7_PEd.Add(new Vector2((i + 1) * (wTmpFor06 / (BL7Prm3 + 1)) + Res.WMin * Res.W, (j + 1) * (hTmpFor06 / (BL7Prm3 + 1))));
                }
            }

            listBL7 = new List<_3_L6.Blt>();
            for (int i = 0; i < listBL7_PEd.Count; i++)
            {
                listBL7.Add(new _3_L6.Blt(listBL7_PEd[i], AldeRen.Spd.B190, AldeRen.Spd.B230, BL7Prm4_BltCount));
            }
        }
        /// <summary>
        /// 5 × 5 points with a divisor of 7; everything else matches Init_L06.
        /// </summary>
        private void Init_L08() {
            listBL8_PEd = new List<Vector2>();
            for (int i = 0; i < BL8Prm1; i++)
            {
                for (int j = 0; j < BL8Prm2; j++)
                {
                    listBL8_PEd.Add(new Vector2((i + 1) * (wTmpFor06 / (BL8Prm3 + 1)) + Res.WMin * Res.W, (j + 1) * (hTmpFor06 / (BL8Prm3 + 1))));
                }
            }

            listBL8 = new List<_3_L6.Blt>();
            for (int i = 0; i < listBL8_PEd.Count; i++)
            {
                listBL8.Add(new _3_L6.Blt(listBL8_PEd[i], AldeRen.Spd.B190, AldeRen.Spd.B230, BL8Prm4_BltCount));
            }
        }
        /// <summary>
        /// 6 × 6 points with a divisor of 8.
        /// </summary>
        private void Init_L09() {
            listBL9_PEd = new List<Vector2>();
            for (int i = 0; i < BL9Prm1; i++)
            {
                for (int j = 0; j < BL9Prm2; j++)
                {
                    listBL9_PEd.Add(new Vector2((i + 1) * (wTmpFor06 / (BL9Prm3 + 1)) + Res.WMin * Res.W, (j + 1) * (hTmpFor06 / (BL9Prm3 + 1))));
                }
            }

            listBL9 = new List<_3_L6.Blt>();
            for (int i = 0; i < listBL9_PEd.Count; i++)
            {
                listBL9.Add(new _3_L6.Blt(listBL9_PEd[i], AldeRen.Spd.B190, AldeRen.Spd.B230, BL9Prm4_BltCount));
            }
        }
        /// <summary>
        /// 7 × 7 points with a divisor of 9.
        /// </summary>
        private void Init_L10() {
            listBL10_PEd = new List<Vector2>();
            for (int i = 0; i < BL10Prm1; i++)
            {
                for (int j = 0; j < BL10Prm2; j++)
                {
                    listBL10_PEd.Add(new Vector2((i + 1) * (wTmpFor06 / (BL10Prm3 + 1)) + Res.WMin * Res.W, (j + 1) * (hTmpFor06 / (BL10Prm3 + 1))));
                }
            }

            listBL10 = new List<_3_L6.Blt>();
            for (int i = 0; i < listBL10_PEd.Count; i++)
            {
                listBL10.Add(new _3_L6.Blt(listBL10_PEd[i], AldeRen.Spd.B190, AldeRen.Spd.B230, BL10Prm4_BltCount));
            }
        }
        /// <summary>
        /// 8 × 8 points with a divisor of 10.
        /// </summary>
        private void Init_L11() {
            listBL11_PEd = new List<Vector2>();
            for (int i = 0; i < BL11Prm1; i++)
            {
                for (int j = 0; j < BL11Prm2; j++)
                {
                    listBL11_PEd.Add(new Vector2((i + 1) * (wTmpFor06 / (BL11Prm3 + 1)) + Res.WMin * Res.W, (j + 1) * (hTmpFor06 / (BL11Prm3 + 1))));
                }
            }

            listBL11 = new List<_3_L6.Blt>();
            for (int i = 0; i < listBL11_PEd.Count; i++)
            {
                listBL11.Add(new _3_L6.Blt(listBL11_PEd[i], AldeRen.Spd.B190, AldeRen.Spd.B230, BL11Prm4_BltCount));
            }
        }
        /// <summary>
        /// 9 × 9 points with a divisor of 11.
        /// </summary>
        private void Init_L12() {
            listBL12_PEd = new List<Vector2>();
            for (int i = 0; i < BL12Prm1; i++)
            {
                for (int j = 0; j < BL12Prm2; j++)
                {
                    listBL12_PEd.Add(new Vector2((i + 1) * (wTmpFor06 / (BL12Prm3 + 1)) + Res.WMin * Res.W, (j + 1) * (hTmpFor06 / (BL12Prm3 + 1))));
                }
            }

            listBL12 = new List<_3_L6.Blt>();
            for (int i = 0; i < listBL12_PEd.Count; i++)
            {
                listBL12.Add(new _3_L6.Blt(listBL12_PEd[i], AldeRen.Spd.B190, AldeRen.Spd.B230, BL12Prm4_BltCount));
            }
        }
        /// <summary>
        /// 10 × 10 points with a divisor of 12.
        /// </summary>
        private void Init_L13() {
            listBL13_PEd = new List<Vector2>();
            for (int i = 0; i < BL13Prm1; i++)
            {
                for (int j = 0; j < BL13Prm2; j++)
                {
                    listBL13_PEd.Add(new Vector2((i + 1) * (wTmpFor06 / (BL13Prm3 + 1)) + Res.WMin * Res.W, (j + 1) * (hTmpFor06 / (BL13Prm3 + 1))));
                }
            }

            listBL13 = new List<_3_L6.Blt>();
            for (int i = 0; i < listBL13_PEd.Count; i++)
            {
                listBL13.Add(new _3_L6.Blt(listBL13_PEd[i], AldeRen.Spd.B190, AldeRen.Spd.B230, BL13Prm4_BltCount));
            }
        }
        /// <summary>
        /// 11 × 11 points with a divisor of 13.
        /// </summary>
        private void Init_L14() {
            listBL14_PEd = new List<Vector2>();
            for (int i = 0; i < BL14Prm1; i++)
            {
                for (int j = 0; j < BL14Prm2; j++)
                {
                    listBL14_PEd.Add(new Vector2((i + 1) * (wTmpFor06 / (BL14Prm3 + 1)) + Res.WMin * Res.W, (j + 1) * (hTmpFor06 / (BL14Prm3 + 1))));
                }
            }

            listBL14 = new List<_3_L6.Blt>();
            for (int i = 0; i < listBL14_PEd.Count; i++)
            {
                listBL14.Add(new _3_L6.Blt(listBL14_PEd[i], AldeRen.Spd.B190, AldeRen.Spd.B230, BL14Prm4_BltCount));
            }
        }
        /// <summary>
        /// 12 × 12 points with a divisor of 14.
        /// </summary>
        private void Init_L15() {
            listBL15_PEd = new List<Vector2>();
            for (int i = 0; i < BL15Prm1; i++)
            {
                for (int j = 0; j < BL15Prm2; j++)
                {
                    listBL15_PEd.Add(new Vector2((i + 1) * (wTmpFor06 / (BL15Prm3 + 1)) + Res.WMin * Res.W, (j + 1) * (hTmpFor06 / (BL15Prm3 + 1))));
                }
            }

            listBL15 = new List<_3_L6.Blt>();
            for (int i = 0; i < listBL15_PEd.Count; i++)
            {
                listBL15.Add(new _3_L6.Blt(listBL15_PEd[i], AldeRen.Spd.B190, AldeRen.Spd.B230, BL15Prm4_BltCount));
            }
        }
        /// <summary>
        /// 13 × 13 points with a divisor of 15.
        /// </summary>
        private void Init_L16() {
            listBL16_PEd = new List<Vector2>();
            for (int i = 0; i < BL16Prm1; i++)
            {
                for (int j = 0; j < BL16Prm2; j++)
                {
                    listBL16_PEd.Add(new Vector2((i + 1) * (wTmpFor06 / (BL16Prm3 + 1)) + Res.WMin * Res.W, (j + 1) * (hTmpFor06 / (BL16Prm3 + 1))));
                }
            }

            listBL16 = new List<_3_L6.Blt>();
            for (int i = 0; i < listBL16_PEd.Count; i++)
            {
                listBL16.Add(new _3_L6.Blt(listBL16_PEd[i], AldeRen.Spd.B190, AldeRen.Spd.B230, BL16Prm4_BltCount));
            }
        }
        /// <summary>
        /// 14 × 14 points with a divisor of 16.
        /// </summary>
        private void Init_L17() {
            listBL17_PEd = new List<Vector2>();
            for (int i = 0; i < BL17Prm1; i++)
            {
                for (int j = 0; j < BL17Prm2; j++)
                {
                    listBL17_PEd.Add(new Vector2((i + 1) * (wTmpFor06 / (BL17Prm3 + 1)) + Res.WMin * Res.W, (j + 1) * (hTmpFor06 / (BL17Prm3 + 1))));
                }
            }

            listBL17 = new List<_3_L6.Blt>();
            for (int i = 0; i < listBL17_PEd.Count; i++)
            {
                listBL17.Add(new _3_L6.Blt(listBL17_PEd[i], AldeRen.Spd.B190, AldeRen.Spd.B230, BL17Prm4_BltCount));
            }
        }
        /// <summary>
        /// 15 × 15 points with a divisor of 17: with the example sizes, x and y step by about 29.4
        /// and stop at 441, one step before 470.6.
        /// </summary>
        private void Init_L18() {
            listBL18_PEd = new List<Vector2>();
            for (int i = 0; i < BL18Prm1; i++)
            {
                for (int j = 0; j < BL18Prm2; j++)
                {
                    listBL18_PEd.Add(new Vector2((i + 1) * (wTmpFor06 / (BL18Prm3 + 1)) + Res.WMin * Res.W, (j + 1) * (hTmpFor06 / (BL18Prm3 + 1))));
                }
            }

            listBL18 = new List<_3_L6.Blt>();
            for (int i = 0; i < listBL18_PEd.Count; i++)
            {
                listBL18.Add(new _3_L6.Blt(listBL18_PEd[i], AldeRen.Spd.B190, AldeRen.Spd.B230, BL18Prm4_BltCount));
            }
        }

        /// <summary>
        /// 设置分数，生成路径对象，分类设置参数，对各个物体进行参数设置
        /// * Flag0       标记
        /// 符云 标记
        /// --------
        /// * Step0      进行一次 5000分加分
        /// * Step1~2    扭曲散弹 8弹
        /// * Step3      特效
        /// * Step4      七芒星1  24弹左右
        /// * Step5      光弹1    每个方位光弹
        /// * Step6      甩 --------光弹1
        /// * Step7      星环     甩2跟着才安排 --------六芒星2
        /// ----
        /// * Step8      六芒星1  36:10s    无符 形状来自于86At3
        /// * Step9      七芒星2  49:0 -59  无符 以上左右 4个慢速层
        /// * Step10     Lunatic  59:0
        ///                                15*15=225 
        ///                               lunatic（光弹满屏，扭曲自机狙满屏）
        /// * Step11     Clear    Clear+光弹直行（含小时计、滴月）（神光）（金神溜弹/银神龙）四类
        /// </summary>
        /// <param name="_amend"></param>
        public void InitPrm( float _hp, AldeRen.EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend) {
             
             // The base Init runs first. Each call then replaces p1 and p4L with new paths, each
             // built around a new FA1_魔女 object; SetNoAddBlts is called on each before its enemy's
             // base score is set to Score.S05000.
             this.Init(_brk);
            p1 = new Path1(new FA1_魔女(AldeRen.Hp.G4B2).fa, _spd,  AldeRen.Hp.G4B2 , 0f ,_amend);
            p1.SetNoAddBlts();
            p1.eny1.faCtrl.BaseScore = Score.S05000;
            // Built like p1 but with AldeRen.Hp.G4B2_L in both places where p1 uses
            // AldeRen.Hp.G4B2.
            p4L = new Path4L(new FA1_魔女(AldeRen.Hp.G4B2_L).fa, _spd, AldeRen.Hp.G4B2_L, 0f ,_amend);
            p4L.SetNoAddBlts();
            p4L.eny1.faCtrl.BaseScore = Score.S05000;

            // The seven effect controllers from the constructor are reset here, once per run.
            ptc0_0.Init();
            ptc0_1.Init();
            ptc0_2.Init();
            ptc0_3.Init();
            ptc0_4.Init();
            ptc0_5.Init();
            ptc0_6.Init();

            //※※※※※※※※※※※※※※※※※※※※※※

           

            //小层
            // 1 扭曲散弹 8发
            IsOver0_扭曲散弹0 = false;
            // Resets every slot of the four 扭曲散弹0 groups in place: bullets through Init, times to
            // 0 and flags to false. Indexer access means the lists must still hold count0扭曲散弹0
            // entries from the constructor.
            for (int i = 0; i < count0扭曲散弹0; i++)
            {
                isPlaySE_扭曲散弹0[i] = false;
                listB0_扭曲散弹0_0[i].Init();
                listTime0_扭曲散弹0_0[i] = 0f;
                listIs0_扭曲散弹0_0[i] = false;

                listB0_扭曲散弹0_1[i].Init();
                listTime0_扭曲散弹0_1[i] = 0f;
                listIs0_扭曲散弹0_1[i] = false;

                listB0_扭曲散弹0_2[i].Init();
                listTime0_扭曲散弹0_2[i] = 0f;
                listIs0_扭曲散弹0_2[i] = false;

                listB0_扭曲散弹0_3[i].Init();
                listTime0_扭曲散弹0_3[i] = 0f;
                listIs0_扭曲散弹0_3[i] = false;

            }
            // After the clear, each group has one flag switched on at a staggered index: group 0
            // at slot 0, group 1 at slot 1, up to group 3 at slot 3. With 12 slots,
            // listIs0_扭曲散弹0_2 starts as false, false, true followed by nine more false.
            listIs0_扭曲散弹0_0[0] = true;
            listIs0_扭曲散弹0_1[1] = true;
            listIs0_扭曲散弹0_2[2] = true;
            listIs0_扭曲散弹0_3[3] = true;

            //扭曲散弹1
            IsOver1_扭曲散弹1 = false;
            // The same in-place reset and staggered start as 扭曲散弹0, applied to the 扭曲散弹1 lists.
            for (int i = 0; i < count1扭曲散弹1; i++)
            {
                isPlaySE_扭曲散弹1[i] = false;
                listB1_扭曲散弹1_0[i].Init();
                listTime1_扭曲散弹1_0[i] = 0f;
                listIs1_扭曲散弹1_0[i] = false;

                listB1_扭曲散弹1_1[i].Init();
                listTime1_扭曲散弹1_1[i] = 0f;
                listIs1_扭曲散弹1_1[i] = false;

                listB1_扭曲散弹1_2[i].Init();
                listTime1_扭曲散弹1_2[i] = 0f;
                listIs1_扭曲散弹1_2[i] = false;


                listB1_扭曲散弹1_3[i].Init();
                listTime1_扭曲散弹1_3[i] = 0f;
                listIs1_扭曲散弹1_3[i] = false;
            }
            listIs1_扭曲散弹1_0[0] = true;
            listIs1_扭曲散弹1_1[1] = true;
            listIs1_扭曲散弹1_2[2] = true;
            listIs1_扭曲散弹1_3[3] = true;


            //3 七芒星环
            ott七芒星环OverDelay.Init();
            b七芒星环0.Init();
            b七芒星环1.Init();
            b七芒星环2.Init();
            b七芒星环3.Init();
            b七芒星环4.Init();
            b七芒星环5.Init();
            b七芒星环6.Init();

            //      Step9 第一组
            pBg5_0 = new Vector2(9999f, 9999f);
            // pBg5_0 to pBg5_6 are set to (9999, 9999) on every InitPrm rather than once in the
            // constructor, so each run starts them from that value.
            pBg5_1 = new Vector2(9999f, 9999f);
            pBg5_2 = new Vector2(9999f, 9999f);
            pBg5_3 = new Vector2(9999f, 9999f);
            pBg5_4 = new Vector2(9999f, 9999f);
            pBg5_5 = new Vector2(9999f, 9999f);
            pBg5_6 = new Vector2(9999f, 9999f);


            //5 光弹
            ott光弹OverDelay0.Init();
            b光弹Type0_0.Init();
            b光弹Type0_1.Init();
            b光弹Type0_2.Init();
            b光弹Type0_3.Init();
            b光弹Type0_4.Init();
            b光弹Type0_5.Init();
            b光弹Type0_6.Init();


            ott光弹OverDelay1.Init();
            b光弹Type1_0.Init();
            b光弹Type1_1.Init();
            b光弹Type1_2.Init();
            b光弹Type1_3.Init();
            b光弹Type1_4.Init();
            b光弹Type1_5.Init();
            b光弹Type1_6.Init();

            ott光弹OverDelay2.Init();
            b光弹Type2_0.Init();
            b光弹Type2_1.Init();
            b光弹Type2_2.Init();
            b光弹Type2_3.Init();
            b光弹Type2_4.Init();
            b光弹Type2_5.Init();
            b光弹Type2_6.Init();

            //8 七芒星环2
            ott七芒星环OverDelay2.Init();
            // The second ring set is reset in the same order as the first: OTT, then the seven
            // objects.
            b七芒星环0_2.Init();
            b七芒星环1_2.Init();
            b七芒星环2_2.Init();
            b七芒星环3_2.Init();
            b七芒星环4_2.Init();
            b七芒星环5_2.Init();
            b七芒星环6_2.Init();
            

            // The L-group bullets and their fTimeL counters are reset last, through InitPrm_L.
            InitPrm_L();

        }


        /// <summary>
        /// 初始化L扩散子弹部分的子弹
        /// </summary>
        private void InitPrm_L() {
            
            //L(1) _底 -----------------------------------------------------
            //旧旧符云散发
            
            bL_01.Init();
            // Called only from InitPrm. It allocates nothing and calls Init on objects the
            // constructor built, so it depends on bL_1, listBL_2 to listBL_5 and listBL6 to
            // listBL18 already being filled.
            bL_02.Init();
            //神光录
            bL_03.Init();

            //坤神龙/艮神龙
            bL_04.Init();
            bL_05.Init();

            //甩1
            bL_甩grp0_01.Init();
            bL_甩grp0_02.Init();
            bL_甩grp0_03.Init();
            bL_甩grp0_04.Init();

            bL_甩grp1_01_ott.Init(); //ott过了才可以设置bL_甩grp1_02，才发射
            // The grp1 OTT is reset just before its four bullets; the other 甩 groups have no OTT
            // of their own.
            bL_甩grp1_01.Init();
            bL_甩grp1_02.Init();
            bL_甩grp1_03.Init();
            bL_甩grp1_04.Init();

            bL_甩grp2_01.Init();
            bL_甩grp2_02.Init();
            bL_甩grp2_03.Init();
            bL_甩grp2_04.Init();

            bL_甩grp3_01.Init();
            bL_甩grp3_02.Init();
            bL_甩grp3_03.Init();
            bL_甩grp3_04.Init();

            bL_甩grp4_01.Init();
            bL_甩grp4_02.Init();
            bL_甩grp4_03.Init();
            bL_甩grp4_04.Init();

            bL_甩grp5_01.Init();
            bL_甩grp5_02.Init();
            bL_甩grp5_03.Init();
            bL_甩grp5_04.Init();

            bL_甩grp6_01.Init();
            bL_甩grp6_02.Init();
            bL_甩grp6_03.Init();
            bL_甩grp6_04.Init();

            bL_甩grp7_01.Init();
            bL_甩grp7_02.Init();
            bL_甩grp7_03.Init();
            bL_甩grp7_04.Init();

            bL_甩grp8_01.Init();
            bL_甩grp8_02.Init();
            bL_甩grp8_03.Init();
            bL_甩grp8_04.Init();

            bL_甩grp9_01.Init();
            bL_甩grp9_02.Init();
            bL_甩grp9_03.Init();
            bL_甩grp9_04.Init();

            //L4 星降
            bL_10.Init( Spd.B300 );
                                 
            //L(2) 恋色迷宫
            bL_11.Init();

            //L(2) 月时计
            bL_22.Init();

            //Lunatic 星彗辰散
            //扭曲自机狙变型满屏
            

            fTimeL1 = 0;
            // fTimeL1 is zeroed and each bullet in bL_1 reset. The loop bound is BLCount1, which
            // matches bL_1.Length only while BLCount1 keeps its construction-time value.
            for (int i = 0; i < BLCount1; i++)
            {
                bL_1[i].Init();
            }
            
            fTimeL2 = 0;
            // The array-list groups are walked by their actual sizes (Count and Length), so these
            // loops follow whatever Init_L02 to Init_L05 built.
            for (int i = 0; i < listBL_2.Count; i++)
            {
                for (int j = 0; j < listBL_2[i].Length; j++)
                {
                    listBL_2[i][j].Init();
                }
            }

            fTimeL3 = 0;
            for (int i = 0; i < listBL_3.Count; i++)
            {
                for (int j = 0; j < listBL_3[i].Length; j++)
                {
                    listBL_3[i][j].Init();
                }
            }

            fTimeL4 = 0;
            for (int i = 0; i < listBL_4.Count; i++)
            {
                for (int j = 0; j < listBL_4[i].Length; j++)
                {
                    listBL_4[i][j].Init();
                }
            }

            fTimeL5 = 0;
            for (int i = 0; i < listBL_5.Count; i++)
            {
                for (int j = 0; j < listBL_5[i].Length; j++)
                {
                    listBL_5[i][j].Init();
                }
            }

            // Each grid group pairs a zeroed fTimeL counter with Init on every _3_L6.Blt in its
            // list, walked by the list's Count.
            fTimeL6 = 0;
            for (int i = 0; i < listBL6.Count; i++)
            {
                listBL6[i].Init();
            }

            fTimeL7 = 0;
            for (int i = 0; i < listBL7.Count; i++)
            {
                listBL7[i].Init();
            }

            fTimeL8 = 0;
            for (int i = 0; i < listBL8.Count; i++)
            {
                listBL8[i].Init();
            }

            fTimeL9 = 0;
            for (int i = 0; i < listBL9.Count; i++)
            {
                listBL9[i].Init();
            }

            fTimeL10 = 0;
            for (int i = 0; i < listBL10.Count; i++)
            {
                listBL10[i].Init();
            }

            fTimeL11 = 0;
            for (int i = 0; i < listBL11.Count; i++)
            {
                listBL11[i].Init();
            }

            fTimeL12 = 0;
            for (int i = 0; i < listBL12.Count; i++)
            {
                listBL12[i].Init();
            }
            fTimeL13 = 0;
            for (int i = 0; i < listBL13.Count; i++)
            {
                listBL13[i].Init();
            }
            fTimeL14 = 0;
            for (int i = 0; i < listBL14.Count; i++)
            {
                listBL14[i].Init();
            }
            fTimeL15 = 0;
            for (int i = 0; i < listBL15.Count; i++)
            {
                listBL15[i].Init();
            }
            fTimeL16 = 0;
            for (int i = 0; i < listBL16.Count; i++)
            {
                listBL16[i].Init();
            }
            fTimeL17 = 0;
            for (int i = 0; i < listBL17.Count; i++)
            {
                listBL17[i].Init();
            }
            // The last and largest group, 225 bullets, is reset here.
            fTimeL18 = 0;
            for (int i = 0; i < listBL18.Count; i++)
            {
                listBL18[i].Init();
            }


    }
    }
}
