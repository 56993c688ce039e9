/*
 * Chooses which layers of the G4 background change, based on three show flags. The flags come from
 * the first boss's enemy for the current difficulty, using the _1N set for any other difficulty.
 * Every frame, Draw first calls SetBegin on the common layers, then applies at most one of three
 * cumulative stages: flag 1 alone, flags 1 and 2, or all three. Other combinations, such as flag 2
 * without flag 1, run only the common set.
 */
using RalriNix._08_UI;

namespace RalriNix._10_Play.G4
{
    public class Play_Ctrl_Bg
    {
        Play c;

        /// <summary>
        /// Each of the three flag readers takes the Play explicitly, and Draw passes the stored
        /// field c.
        /// </summary>
        bool isShowBg1(Play c)
        {
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N: return c.wave._01_boss1P1.eny._1N.GetIsBgShow1;
                case AldeRen.EDifficulty._2H: return c.wave._01_boss1P1.eny._2H.GetIsBgShow1;
                case AldeRen.EDifficulty._3L: return c.wave._01_boss1P1.eny._3L.GetIsBgShow1;
                default: return c.wave._01_boss1P1.eny._1N.GetIsBgShow1;
            }
        }
        bool isShowBg2(Play c)
        {
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N: return c.wave._01_boss1P1.eny._1N.GetIsBgShow2;
                case AldeRen.EDifficulty._2H: return c.wave._01_boss1P1.eny._2H.GetIsBgShow2;
                case AldeRen.EDifficulty._3L: return c.wave._01_boss1P1.eny._3L.GetIsBgShow2;
                default: return c.wave._01_boss1P1.eny._1N.GetIsBgShow2;
            }
        }
        bool isShowBg3(Play c)
        {
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N: return c.wave._01_boss1P1.eny._1N.GetIsBgShow3;
                case AldeRen.EDifficulty._2H: return c.wave._01_boss1P1.eny._2H.GetIsBgShow3;
                case AldeRen.EDifficulty._3L: return c.wave._01_boss1P1.eny._3L.GetIsBgShow3;
                default: return c.wave._01_boss1P1.eny._1N.GetIsBgShow3;
            }
        }
        /// <summary>
        /// The chk methods are mutually exclusive because each fixes all three flags. For example,
        /// flags (true, true, false) fail chk1 on !isShowBg2 and pass chk2.
        /// </summary>
        bool chk1(Play c) { return isShowBg1(c) && !isShowBg2(c) && !isShowBg3(c); }
        bool chk2(Play c) { return isShowBg1(c) && isShowBg2(c) && !isShowBg3(c); }
        bool chk3(Play c) { return isShowBg1(c) && isShowBg2(c) && isShowBg3(c); }


        public Play_Ctrl_Bg(Play _c)
        {
            c = _c;
        }
        /// <summary>
        /// The common SetBegin calls repeat on every frame, before any stage branch.
        /// </summary>
        public void Draw()
        {
            //common set
            Game1.bg4._00_BToTran.SetBegin();
            _1_漩涡云_SetBegin();
            _3_法阵_SetBegin();


            //first Tran
            if (c.talk.GetIsLast1)
            {
            }


            //enable effect2D
            if (chk1(c))
            {
                // Stage 1 decreases _1_漩涡云's color, arms _2_左下右上云 and increases its color, and
                // gives _3_法阵 scale step 1 and color step 1.
                _1_漩涡云_DecreaseColor();
                _2_左下右上云_SetBegin();
                _2_左下右上云_IncreaseColor();
                _3_法阵_IncreaseScale1();
                _3_法阵_IncreaseColor1();
            }
            else if (chk2(c))
            {
                // Stage 2 decreases _2_左下右上云's color again and keeps _3_法阵 on scale step 1, but
                // moves it to color step 2. It also arms _4_底层淡云.
                _2_左下右上云_DecreaseColor();

                _3_法阵_IncreaseScale1();
                _3_法阵_IncreaseColor2();


                _4_底层淡云_下云_SetBegin();
            }
            else if (chk3(c))
            {
                // Stage 3 switches _3_法阵 to scale step 2 and arms the 3D background layer; no
                // cloud color calls are made here.
                _3_法阵_IncreaseScale2();

                _5_3DBg_SetBegin();
            }
        }

        /// <summary>
        /// Arms _00_TopPic together with _10_漩涡云, so the top picture is part of the common set.
        /// </summary>
        void _1_漩涡云_SetBegin()
        {
            Game1.bg4._00_TopPic.SetBegin();
            Game1.bg4._10_漩涡云.SetBegin();
        }
        void _1_漩涡云_DecreaseColor()
        {
            Game1.bg4._10_漩涡云.DecreaseColor();
        }

        void _2_左下右上云_SetBegin()
        {
            Game1.bg4._20_左下右上云.SetBegin();
        }
        void _2_左下右上云_DecreaseColor()
        {
            Game1.bg4._20_左下右上云.DecreaseColor();
        }
        void _2_左下右上云_IncreaseColor()
        {
            Game1.bg4._20_左下右上云.IncreaseColor();
        }

        void _3_法阵_SetBegin()
        {
            Game1.bg4._30_Magic大法阵.SetBegin();
        }
        void _3_法阵_IncreaseScale1()
        {
            Game1.bg4._30_Magic大法阵.IncreaseScale1();
        }
        void _3_法阵_IncreaseScale2()
        {
            Game1.bg4._30_Magic大法阵.IncreaseScale2();
        }
        void _3_法阵_IncreaseColor1()
        {
            Game1.bg4._30_Magic大法阵.IncreaseColor1();
        }
        void _3_法阵_IncreaseColor2()
        {
            Game1.bg4._30_Magic大法阵.IncreaseColor2();
        }

        void _4_底层淡云_下云_SetBegin()
        {
            Game1.bg4._40_底层淡云.SetBegin();
        }
        void _4_底层淡云_下云_IncreaseColor()
        {
            Game1.bg4._40_底层淡云.IncreaseColor();
        }

        void _5_3DBg_SetBegin()
        {
            Game1.bg4._50_3DBg.SetBegin();
        }

        void _60_ptc_SetBegin()
        {
            Game1.bg4._60_ptcs.SetBegin();
        }
        void _60_ptc_SetOver()
        {
            Game1.bg4._60_ptcs.SetOver();
        }

        void _61_ptc_SetBegin()
        {
            Game1.bg4._61_ptc.SetBegin();
        }
        void _61_ptc_SetOver()
        {
            Game1.bg4._61_ptc.SetOver();
        }
    }
}
