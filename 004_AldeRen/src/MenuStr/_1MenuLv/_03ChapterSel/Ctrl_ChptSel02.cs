/*
 * Builds the localized entries of a sub-weapon selection menu, using the same eight-row,
 * four-value layout as the difficulty menu in Ctrl_ChptSel01. The constructor reads ChptSel02Ch,
 * ChptSel02En, ChptSel02Fr, ChptSel02Jp, ChptSel02Ru and ChptSel02Es field by field into eight
 * MMenuItm objects per group, stored in the inherited fields. ChptSel02Ch below holds a heading,
 * three weapon rows, three blank rows and a back row. Each row has three label slots and a
 * six-level description array.
 */
namespace AldeRen.MenuStr._1MenuLv._03ChapterSel{

    /// <summary>
    /// The inherited field names are the same as in Ctrl_ChptSel01, so the two controllers differ
    /// only in which static classes they read.
    /// </summary>
    public class Ctrl_ChptSel02:BaseLangCtrl{ public Ctrl_ChptSel02(){
            //各メニュー項目
            Ch0_000  = new MMenuItm( ChptSel02Ch.la0_1, ChptSel02Ch.la0_2, ChptSel02Ch.la0_3, ChptSel02Ch.dc0 );
            Ch1_000  = new MMenuItm( ChptSel02Ch.la1_1, ChptSel02Ch.la1_2, ChptSel02Ch.la1_3, ChptSel02Ch.dc1 );
            Ch2_000  = new MMenuItm( ChptSel02Ch.la2_1, ChptSel02Ch.la2_2, ChptSel02Ch.la2_3, ChptSel02Ch.dc2 );
            Ch3_000  = new MMenuItm( ChptSel02Ch.la3_1, ChptSel02Ch.la3_2, ChptSel02Ch.la3_3, ChptSel02Ch.dc3 );
            Ch4_000  = new MMenuItm( ChptSel02Ch.la4_1, ChptSel02Ch.la4_2, ChptSel02Ch.la4_3, ChptSel02Ch.dc4 );
            Ch5_000  = new MMenuItm( ChptSel02Ch.la5_1, ChptSel02Ch.la5_2, ChptSel02Ch.la5_3, ChptSel02Ch.dc5 );
            Ch6_000  = new MMenuItm( ChptSel02Ch.la6_1, ChptSel02Ch.la6_2, ChptSel02Ch.la6_3, ChptSel02Ch.dc6 );
            // Row 7 reads la7 and dc7, which in ChptSel02Ch hold the back label, with the label
            // also placed in the Lv1 description slot.
            Ch7_000  = new MMenuItm( ChptSel02Ch.la7_1, ChptSel02Ch.la7_2, ChptSel02Ch.la7_3, ChptSel02Ch.dc7 );

            //各メニュー項目
            En0_001  = new MMenuItm( ChptSel02En.la0_1, ChptSel02En.la0_2, ChptSel02En.la0_3, ChptSel02En.dc0 );
            // Each language group repeats the eight assignments with its own suffix, 001 for En
            // through 005 for Es, reading the source class that ends in the same two letters.
            En1_001  = new MMenuItm( ChptSel02En.la1_1, ChptSel02En.la1_2, ChptSel02En.la1_3, ChptSel02En.dc1 );
            En2_001  = new MMenuItm( ChptSel02En.la2_1, ChptSel02En.la2_2, ChptSel02En.la2_3, ChptSel02En.dc2 );
            En3_001  = new MMenuItm( ChptSel02En.la3_1, ChptSel02En.la3_2, ChptSel02En.la3_3, ChptSel02En.dc3 );
            En4_001  = new MMenuItm( ChptSel02En.la4_1, ChptSel02En.la4_2, ChptSel02En.la4_3, ChptSel02En.dc4 );
            En5_001  = new MMenuItm( ChptSel02En.la5_1, ChptSel02En.la5_2, ChptSel02En.la5_3, ChptSel02En.dc5 );
            En6_001  = new MMenuItm( ChptSel02En.la6_1, ChptSel02En.la6_2, ChptSel02En.la6_3, ChptSel02En.dc6 );
            En7_001  = new MMenuItm( ChptSel02En.la7_1, ChptSel02En.la7_2, ChptSel02En.la7_3, ChptSel02En.dc7 );

            //各メニュー項目
            Fr0_002  = new MMenuItm( ChptSel02Fr.la0_1, ChptSel02Fr.la0_2, ChptSel02Fr.la0_3, ChptSel02Fr.dc0 );
            Fr1_002  = new MMenuItm( ChptSel02Fr.la1_1, ChptSel02Fr.la1_2, ChptSel02Fr.la1_3, ChptSel02Fr.dc1 );
            Fr2_002  = new MMenuItm( ChptSel02Fr.la2_1, ChptSel02Fr.la2_2, ChptSel02Fr.la2_3, ChptSel02Fr.dc2 );
            Fr3_002  = new MMenuItm( ChptSel02Fr.la3_1, ChptSel02Fr.la3_2, ChptSel02Fr.la3_3, ChptSel02Fr.dc3 );
            Fr4_002  = new MMenuItm( ChptSel02Fr.la4_1, ChptSel02Fr.la4_2, ChptSel02Fr.la4_3, ChptSel02Fr.dc4 );
            Fr5_002  = new MMenuItm( ChptSel02Fr.la5_1, ChptSel02Fr.la5_2, ChptSel02Fr.la5_3, ChptSel02Fr.dc5 );
            Fr6_002  = new MMenuItm( ChptSel02Fr.la6_1, ChptSel02Fr.la6_2, ChptSel02Fr.la6_3, ChptSel02Fr.dc6 );
            Fr7_002  = new MMenuItm( ChptSel02Fr.la7_1, ChptSel02Fr.la7_2, ChptSel02Fr.la7_3, ChptSel02Fr.dc7 );

            //各メニュー項目
            Jp0_003  = new MMenuItm( ChptSel02Jp.la0_1, ChptSel02Jp.la0_2, ChptSel02Jp.la0_3, ChptSel02Jp.dc0 );
            Jp1_003  = new MMenuItm( ChptSel02Jp.la1_1, ChptSel02Jp.la1_2, ChptSel02Jp.la1_3, ChptSel02Jp.dc1 );
            Jp2_003  = new MMenuItm( ChptSel02Jp.la2_1, ChptSel02Jp.la2_2, ChptSel02Jp.la2_3, ChptSel02Jp.dc2 );
            Jp3_003  = new MMenuItm( ChptSel02Jp.la3_1, ChptSel02Jp.la3_2, ChptSel02Jp.la3_3, ChptSel02Jp.dc3 );
            Jp4_003  = new MMenuItm( ChptSel02Jp.la4_1, ChptSel02Jp.la4_2, ChptSel02Jp.la4_3, ChptSel02Jp.dc4 );
            Jp5_003  = new MMenuItm( ChptSel02Jp.la5_1, ChptSel02Jp.la5_2, ChptSel02Jp.la5_3, ChptSel02Jp.dc5 );
            Jp6_003  = new MMenuItm( ChptSel02Jp.la6_1, ChptSel02Jp.la6_2, ChptSel02Jp.la6_3, ChptSel02Jp.dc6 );
            Jp7_003  = new MMenuItm( ChptSel02Jp.la7_1, ChptSel02Jp.la7_2, ChptSel02Jp.la7_3, ChptSel02Jp.dc7 );

            //各メニュー項目
            Ru0_004  = new MMenuItm( ChptSel02Ru.la0_1, ChptSel02Ru.la0_2, ChptSel02Ru.la0_3, ChptSel02Ru.dc0 );
            Ru1_004  = new MMenuItm( ChptSel02Ru.la1_1, ChptSel02Ru.la1_2, ChptSel02Ru.la1_3, ChptSel02Ru.dc1 );
            Ru2_004  = new MMenuItm( ChptSel02Ru.la2_1, ChptSel02Ru.la2_2, ChptSel02Ru.la2_3, ChptSel02Ru.dc2 );
            Ru3_004  = new MMenuItm( ChptSel02Ru.la3_1, ChptSel02Ru.la3_2, ChptSel02Ru.la3_3, ChptSel02Ru.dc3 );
            Ru4_004  = new MMenuItm( ChptSel02Ru.la4_1, ChptSel02Ru.la4_2, ChptSel02Ru.la4_3, ChptSel02Ru.dc4 );
            Ru5_004  = new MMenuItm( ChptSel02Ru.la5_1, ChptSel02Ru.la5_2, ChptSel02Ru.la5_3, ChptSel02Ru.dc5 );
            Ru6_004  = new MMenuItm( ChptSel02Ru.la6_1, ChptSel02Ru.la6_2, ChptSel02Ru.la6_3, ChptSel02Ru.dc6 );
            Ru7_004  = new MMenuItm( ChptSel02Ru.la7_1, ChptSel02Ru.la7_2, ChptSel02Ru.la7_3, ChptSel02Ru.dc7 );

            //各メニュー項目
            Es0_005  = new MMenuItm( ChptSel02Es.la0_1, ChptSel02Es.la0_2, ChptSel02Es.la0_3, ChptSel02Es.dc0 );
            Es1_005  = new MMenuItm( ChptSel02Es.la1_1, ChptSel02Es.la1_2, ChptSel02Es.la1_3, ChptSel02Es.dc1 );
            Es2_005  = new MMenuItm( ChptSel02Es.la2_1, ChptSel02Es.la2_2, ChptSel02Es.la2_3, ChptSel02Es.dc2 );
            Es3_005  = new MMenuItm( ChptSel02Es.la3_1, ChptSel02Es.la3_2, ChptSel02Es.la3_3, ChptSel02Es.dc3 );
            Es4_005  = new MMenuItm( ChptSel02Es.la4_1, ChptSel02Es.la4_2, ChptSel02Es.la4_3, ChptSel02Es.dc4 );
            Es5_005  = new MMenuItm( ChptSel02Es.la5_1, ChptSel02Es.la5_2, ChptSel02Es.la5_3, ChptSel02Es.dc5 );
            Es6_005  = new MMenuItm( ChptSel02Es.la6_1, ChptSel02Es.la6_2, ChptSel02Es.la6_3, ChptSel02Es.dc6 );
            Es7_005  = new MMenuItm( ChptSel02Es.la7_1, ChptSel02Es.la7_2, ChptSel02Es.la7_3, ChptSel02Es.dc7 );
    }}


    //項目
    public static class ChptSel02Ch{
        //各項目
        public static string la0_1 = "副武器";
        /// <summary>
        /// Only la&lt;n&gt;_1 carries text in this class; the second and third label slots are
        /// empty strings in every row.
        /// </summary>
        public static string la0_2 = "";
        public static string la0_3 = "";
        /// <summary>
        /// The heading row has six empty descriptions, one per level.
        /// </summary>
        public static string[] dc0 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la1_1 = "散弹";
        public static string la1_2 = "";
        public static string la1_3 = "";
        /// <summary>
        /// Spread row: only Lv1 has a description (wide coverage, weak power), and indices 1 to 5
        /// are empty.
        /// </summary>
        public static string[] dc1 = new string[]{
            "攻击面广威力弱",//Lv1
            "","","","","",//Lv2-6
        };
        public static string la2_1 = "集束";
        public static string la2_2 = "";
        public static string la2_3 = "";
        /// <summary>
        /// Focused row: Lv1 describes narrow coverage with strong power, the opposite trade-off to
        /// row 1; the other levels are empty.
        /// </summary>
        public static string[] dc2 = new string[]{
            "攻击面窄威力强", //Lv1
            "","","","","",//Lv2-6
        };
        public static string la3_1 = "追踪";
        public static string la3_2 = "";
        public static string la3_3 = "";
        /// <summary>
        /// The tracking row has a label, but all six descriptions are empty strings.
        /// </summary>
        public static string[] dc3 = new string[]{
            "", //Lv1
            "",//Lv2
            "",//Lv3
            "",//Lv4
            "",//Lv5
            "",//Lv6
        };
        /// <summary>
        /// Rows 4 to 6 are blank but still become MMenuItm objects through the constructor.
        /// </summary>
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la7_1 = "后退";
        public static string la7_2 = "";
        public static string la7_3 = "";
        /// <summary>
        /// As in ChptSel01Ch, the Lv1 slot repeats the back label and the other five entries are
        /// empty.
        /// </summary>
        public static string[] dc7 = new string[]{
            "后退","","","","","",//Lv1-6
        };
    }

}
