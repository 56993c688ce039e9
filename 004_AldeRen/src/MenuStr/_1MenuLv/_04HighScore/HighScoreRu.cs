/*
 * Holds menu strings for a high-score screen: a heading, Up and Down rows, four blank rows and a
 * back row. It uses the same layout as the chapter selection menus: labels la<n>_1 to la<n>_3 plus
 * a six-entry dc<n>. HighScoreRu and HighScoreEn contain the same values field for field.
 */
namespace AldeRen.MenuStr._1MenuLv._04HighScore{

    //ハイスコア
    public static class HighScoreRu{
        /// <summary>
        /// Unlike the chapter selection classes, rows 0 to 2 fill all three label slots with the
        /// same word.
        /// </summary>
        public static string la0_1 = "HighScore";
        public static string la0_2 = "HighScore";
        public static string la0_3 = "HighScore";
        /// <summary>
        /// Every description array except dc7 is six empty strings, one per level Lv1 to Lv6.
        /// </summary>
        public static string[] dc0 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la1_1 = "Up";
        public static string la1_2 = "Up";
        public static string la1_3 = "Up";
        public static string[] dc1 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la2_1 = "Down";
        public static string la2_2 = "Down";
        public static string la2_3 = "Down";
        public static string[] dc2 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la3_1 = "";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = new string[]{
            "","","","","","",//Lv1-6
        };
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
        /// <summary>
        /// Row 7 is the only row whose three label slots differ: la7_1 is English, la7_2 is Chinese
        /// and la7_3 is empty.
        /// </summary>
        public static string la7_1 = "Back";
        public static string la7_2 = "后退";
        public static string la7_3 = "";
        /// <summary>
        /// dc7 puts the back label in the Lv1 slot and leaves the other five empty.
        /// </summary>
        public static string[] dc7 = new string[]{
            "后退","","","","","",//Lv1-6
        };
    }

    //HighScore
    public static class HighScoreEn{
        /// <summary>
        /// HighScoreEn has the same values as HighScoreRu. Each class declares its own fields and
        /// arrays, so changing one does not change the other.
        /// </summary>
        public static string la0_1 = "HighScore";
        public static string la0_2 = "HighScore";
        public static string la0_3 = "HighScore";
        public static string[] dc0 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la1_1 = "Up";
        public static string la1_2 = "Up";
        public static string la1_3 = "Up";
        public static string[] dc1 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la2_1 = "Down";
        public static string la2_2 = "Down";
        public static string la2_3 = "Down";
        public static string[] dc2 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la3_1 = "";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = new string[]{
            "","","","","","",//Lv1-6
        };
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
        public static string la7_1 = "Back";
        public static string la7_2 = "后退";
        public static string la7_3 = "";
        public static string[] dc7 = new string[]{
            "后退","","","","","",//Lv1-6
        };
    }

}
