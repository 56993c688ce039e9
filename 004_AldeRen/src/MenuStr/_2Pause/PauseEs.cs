/*
 * Holds the PauseEs string table in the eight-slot layout shared with the credits tables: for each
 * slot N from 0 to 7, three strings laN_1 to laN_3 and a six-entry array dcN.
 */
namespace AldeRen.MenuStr._2Pause
{
    /// <summary>
    /// Only la0_1, la1_1 and la2_1 hold text, and they are the same three strings as in PauseFr,
    /// PauseJp and PauseRu. All other strings and array entries are empty. Each class has its own
    /// fields, so editing one leaves the others unchanged.
    /// </summary>
    public static class PauseEs
    {
        public static string la0_1 = "暂停";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = {"", "", "", "", "", ""};
        public static string la1_1 = "继续";
        public static string la1_2 = "";
        public static string la1_3 = "";
        public static string[] dc1 = {"", "", "", "", "", ""};
        public static string la2_1 = "退出";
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
