/*
 * Holds the French texts for the secondary-weapon menu, in the same eight-group la/dc layout as
 * the main-menu classes. Group 0 is the heading, groups 1 to 3 are the three weapon choices,
 * groups 4 to 6 are entirely empty, and group 7 is the back entry. Only the first two weapons have
 * a description, and each takes one slot.
 */
namespace AldeRen.MenuStr._1MenuLv._01Arc
{
    public static class Arc02Fr
    {
        public static string la0_1 = "Arme    secondaire";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 ={ "", "", "", "", "", "" };

        public static string la1_1 = "Fusil    à    pompe";
        public static string la1_2 = "";
        public static string la1_3 = "";
        /// <summary>
        /// The description, like all the French labels, keeps the four-space word gaps.
        /// </summary>
        public static string[] dc1 ={ "La    surface    d'attaque    est    large    et    faible", "", "", "", "", "" };

        public static string la2_1 = "Grappe";
        public static string la2_2 = "";
        public static string la2_3 = "";
        public static string[] dc2 ={ "La    surface    d'attaque    est    étroite    et    puissante","","","","","" };

        /// <summary>
        /// The third weapon has a label, but its description is all empty strings.
        /// </summary>
        public static string la3_1 = "Piste";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = { "", "", "", "", "", "" };

        /// <summary>
        /// Groups 4 to 6 have neither label nor description, yet they keep the same shape as the
        /// filled groups.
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
        /// The back entry sits in group 7, the last of the eight groups.
        /// </summary>
        public static string la7_1 = "Arrière";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = { "", "", "", "", "", "" };
    }
}
