/*
 * Holds the PauseEn string table in the same eight-slot layout as the credits tables. For each
 * slot N from 0 to 7, it has three strings laN_1 to laN_3 and a six-entry array dcN.
 */
namespace AldeRen.MenuStr._2Pause
{
    /// <summary>
    /// Only la0_1, la1_1 and la2_1 hold text; every other string and every array entry is empty.
    /// </summary>
    public static class PauseEn
    {
        public static string la0_1 = "Pause";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = {"", "", "", "", "", ""};
        public static string la1_1 = "Continue";
        public static string la1_2 = "";
        public static string la1_3 = "";
        public static string[] dc1 = {"", "", "", "", "", ""};
        /// <summary>
        /// The runs of four spaces between the words are part of the value. Trimming or collapsing
        /// them would change the text given to any code that reads this field.
        /// </summary>
        public static string la2_1 = "Exit    To    Main";
        public static string la2_2 = "";
        public static string la2_3 = "";
        public static string[] dc2 = {"", "", "", "", "", ""};
        public static string la3_1 = "";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = {"", "", "", "", "", ""};
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = {"", "", "", "", "", ""};
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = {"", "", "", "", "", ""};
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = {"", "", "", "", "", ""};
        public static string la7_1 = "";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = {"", "", "", "", "", ""};
    }
}
