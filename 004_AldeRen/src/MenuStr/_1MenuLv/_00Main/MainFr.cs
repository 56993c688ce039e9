/*
 * Holds the French main-menu texts for Ctrl's _002 items, in the shared layout of eight groups:
 * the label in la?_1, empty la?_2 and la?_3, and a six-slot dc? description array. Words are
 * separated by four spaces. Longer descriptions are wrapped by hand over consecutive slots, and
 * the trailing slots are empty strings.
 */
namespace AldeRen.MenuStr._1MenuLv._00Main
{
    public static class MainFr
    {
        public static string la0_1 = "Menu    principal";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = { "", "", "", "", "", "" };

        public static string la1_1 = "Arcade";
        public static string la1_2 = "";
        public static string la1_3 = "";
        /// <summary>
        /// Slot 2 finishes the sentence that slot 1 begins.
        /// </summary>
        public static string[] dc1 = { "Mode    classique", "Éviter    le    barrage    ennemi    tout    en", "brisant    l'ennemi", "", "", "" };

        public static string la2_1 = "Boss    Rush";
        public static string la2_2 = "";
        public static string la2_3 = "";
        /// <summary>
        /// Two sentences, each wrapped over two slots, fill slots 0 to 3.
        /// </summary>
        public static string[] dc2 = {
            "Vaincre    Boss    en    continu    pendant    un",
            "temps    limité",
            "Débloquez    des    récompenses    de    réussite",
            "en    fonction    des    progrès",
            "",
            ""  };

        public static string la3_1 = "Sélection    de    scène";
        public static string la3_2 = "";
        public static string la3_3 = "";
        /// <summary>
        /// Four slots are used: the mode name, the unlock sentence wrapped over slots 1 and 2, and
        /// then the practice line.
        /// </summary>
        public static string[] dc3 = {
            "Mode    d    entraînement",
            "'Mode    Arcade'    pour    débloquer    des    niveaux",
            "pour    entrer",
            "Exercices    de    niveau    correspondant",
            "",
            ""};

        public static string la4_1 = "Scores    élevés";
        public static string la4_2 = "";
        public static string la4_3 = "";
        /// <summary>
        /// Unlike the Spanish text, this line fits in one slot, which leaves five slots empty.
        /// </summary>
        public static string[] dc4 = {
            "Statistiques    de    score    et    classement",
            "",
            "",
            "",
            "",
            "" };

        public static string la5_1 = "Les    options";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 ={ "", "", "", "", "", "" };

        public static string la6_1 = "Crédits";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = { "", "", "", "", "", "" };

        /// <summary>
        /// The exit label ends the fixed set of eight groups that Ctrl reads.
        /// </summary>
        public static string la7_1 = "Sortie";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = { "", "", "", "", "", "" };
    }
}
