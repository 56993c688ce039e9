/*
 * Holds the Russian texts for the secondary-weapon menu, in the same eight-group la/dc layout as
 * the main-menu classes. Group 0 is the heading, groups 1 to 3 are the three weapon choices,
 * groups 4 to 6 are entirely empty strings, and group 7 is the back entry. The first two weapons
 * each have a one-slot description with four-space word gaps.
 */
namespace AldeRen.MenuStr._1MenuLv._01Arc
{
    public static class Arc02Ru
    {
        public static string la0_1 = "Вторичное    оружие";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 ={ "", "", "", "", "", "" };

        public static string la1_1 = "Дробовик";
        public static string la1_2 = "";
        public static string la1_3 = "";
        public static string[] dc1 ={ "Поверхность    атаки    широкая    и    слабая", "", "", "", "", "" };

        public static string la2_1 = "кластер";
        public static string la2_2 = "";
        public static string la2_3 = "";
        /// <summary>
        /// This description mirrors the first weapon's, and each keeps to slot 0.
        /// </summary>
        public static string[] dc2 ={ "Поверхность    атаки    узкая    и    мощная", "", "", "", "", "" };

        /// <summary>
        /// The third weapon has a label but an all-empty description.
        /// </summary>
        public static string la3_1 = "отслеживать";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = { "", "", "", "", "", "" };

        /// <summary>
        /// Groups 4 to 6 keep the full shape of a group, with three labels and six description
        /// slots, all empty.
        /// </summary>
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
        /// The back entry closes the eight groups as group 7.
        /// </summary>
        public static string la7_1 = "назад";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = { "", "", "", "", "", "" };
    }
}
