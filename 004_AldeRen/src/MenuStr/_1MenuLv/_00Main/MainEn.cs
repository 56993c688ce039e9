/*
 * Holds the English main-menu texts for Ctrl's _001 items, in the same eight-group layout as the
 * other language classes. Words are separated by runs of four spaces, not one. Longer descriptions
 * are wrapped by hand across successive slots of the six-element dc arrays, and the trailing slots
 * are left empty.
 */
namespace AldeRen.MenuStr._1MenuLv._00Main
{
    public static class MainEn
    {
              /// <summary>
              /// The title uses the same four-space gaps, so edits should keep that spacing to
              /// match the other labels.
              /// </summary>
              public static string la0_1 = "Main    Menu";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = { "", "", "", "", "", "" };

        public static string la1_1 = "Arcade";
        public static string la1_2 = "";
        public static string la1_3 = "";
        public static string[] dc1 = { "Classic    mode", "Avoiding    the    enemy's    barrage", "while    breaking    the    enemy", "", "", "" };

        public static string la2_1 = "Boss    Rush";
        public static string la2_2 = "";
        public static string la2_3 = "";
        /// <summary>
        /// The second sentence runs on from slot 1 into slot 2, so the slots must stay in reading
        /// order.
        /// </summary>
        public static string[] dc2 = {
            "Continuously    defeat    Boss    for    a    limited    time",
            "Unlock    achievement    rewards    based",
            "on    progress",
            "",
            "",
            ""  };

        public static string la3_1 = "Stage    Select";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = {
            "Practice mode",
            "'Arcade Mode'    to unlock    levels    to    enter",
            "Corresponding    level    exercises",
            "",
            "",
            ""};

        public static string la4_1 = "High    Scores";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = {
            "Score    Statistics    &    Leaderboard",
            "",
            "",
            "",
            "",
            "" };

        public static string la5_1 = "Options";
        public static string la5_2 = "";
        public static string la5_3 = "";
        /// <summary>
        /// Options, Credits and Exit have no description; all six slots are empty.
        /// </summary>
        public static string[] dc5 ={ "", "", "", "", "", "" };

        public static string la6_1 = "Credits";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = { "", "", "", "", "", "" };

        public static string la7_1 = "Exit";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = { "", "", "", "", "", "" };
    }
}
