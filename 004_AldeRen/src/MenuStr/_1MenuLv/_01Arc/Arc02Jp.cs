/*
 * Holds the Japanese texts for the secondary-weapon menu, in the same eight-group la/dc layout as
 * the main-menu classes. Group 0 is the heading, groups 1 to 3 are the three weapon choices,
 * groups 4 to 6 are empty, and group 7 is the back entry. Without space padding, each weapon
 * description fits in a single slot.
 */
namespace AldeRen.MenuStr._1MenuLv._01Arc
{
    public static class Arc02Jp
    {
        public static string la0_1 = "二次兵器";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 ={ "", "", "", "", "", "" };

        public static string la1_1 = "ショットガン";
        public static string la1_2 = "";
        public static string la1_3 = "";
        public static string[] dc1 ={ "攻撃面は広くて弱い", "", "", "", "", "" };

        public static string la2_1 = "集まる";
        public static string la2_2 = "";
        public static string la2_3 = "";
        /// <summary>
        /// The second weapon's one-line description fills slot 0, and the other five slots are
        /// empty.
        /// </summary>
        public static string[] dc2 ={ "攻撃面は狭く強力です","","","","","" };
        /// <summary>
        /// The third weapon has a label but no description.
        /// </summary>
        public static string la3_1 = "追跡";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = { "", "", "", "", "", "" };

        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = { "", "", "", "", "", "" };

        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = { "", "", "", "", "", "" };

        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = { "", "", "", "", "", "" };
        /// <summary>
        /// The back entry is group 7, after the three empty groups.
        /// </summary>
        public static string la7_1 = "バック";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = { "", "", "", "", "", "" };

    }
}
