/*
 * Holds the Spanish main-menu texts for Ctrl's _005 items, in the same eight groups as the other
 * language classes: the label in la?_1, empty la?_2 and la?_3, and a six-slot dc? description
 * array. Words are spaced with four blanks. Descriptions are wrapped by hand across slots, so
 * Spanish often fills more slots than English for the same content.
 */
namespace AldeRen.MenuStr._1MenuLv._00Main
{
    public static class MainEs
    {
        public static string la0_1 = "Menú    principal";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = { "", "", "", "", "", "" };

        public static string la1_1 = "Arcada";
        public static string la1_2 = "";
        public static string la1_3 = "";
        /// <summary>
        /// The sentence spans slots 1 and 2, and slot 2 holds only its last word.
        /// </summary>
        public static string[] dc1 = { "Modo    clásico", "Evitar    el    aluvión    del    enemigo    mientras    lo", "destruye", "", "", "" };

        public static string la2_1 = "Boss    Rush";
        public static string la2_2 = "";
        public static string la2_3 = "";
        /// <summary>
        /// Two sentences fill four slots: slots 0 and 1 form the first, slots 2 and 3 the second,
        /// and the last two slots are empty.
        /// </summary>
        public static string[] dc2 = {
            "Vence    continuamente    al    Jefe    por    un",
            "tiempo    limitado",
            "Desbloquee    recompensas    de    logros    en",
            "función    del    progreso",
            "",
            ""  };

        public static string la3_1 = "Seleccionar    etapa";
        public static string la3_2 = "";
        public static string la3_3 = "";
        /// <summary>
        /// All four used slots hold text, one more than English uses for the same content.
        /// </summary>
        public static string[] dc3 = {
            "Modo    de    práctica",
            "'Modo    Arcade'    para    desbloquear    niveles",
            "para    ingresar",
            "Ejercicios    de    nivel    correspondientes",
            "",
            ""};

        public static string la4_1 = "Puntuaciones    altas";
        public static string la4_2 = "";
        public static string la4_3 = "";
        /// <summary>
        /// The wrap falls inside a phrase, which leaves slot 1 with a single word.
        /// </summary>
        public static string[] dc4 = {
            "Estadísticas    de    puntaje    y    tabla    de",
            "clasificación",
            "",
            "",
            "",
            "" };

        public static string la5_1 = "Opciones";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 ={ "", "", "", "", "", "" };

        public static string la6_1 = "Créditos";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = { "", "", "", "", "", "" };

        public static string la7_1 = "Salida";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = { "", "", "", "", "", "" };
    }
}
