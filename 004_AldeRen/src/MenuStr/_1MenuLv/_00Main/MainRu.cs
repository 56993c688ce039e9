/*
 * Holds the Russian main-menu texts for Ctrl's _004 items, in the shared layout of eight groups:
 * the label in la?_1, empty la?_2 and la?_3, and a six-slot dc? description array. Words are
 * separated by four spaces, and longer descriptions are wrapped by hand over several slots, with
 * the unused ones left as empty strings.
 */
namespace AldeRen.MenuStr._1MenuLv._00Main
{
    public static class MainRu
    {
        public static string la0_1 = "Главное    меню";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = { "", "", "", "", "", "" };

        public static string la1_1 = "Аркада";
        public static string la1_2 = "";
        public static string la1_3 = "";
        /// <summary>
        /// The second sentence is split across slots 1 and 2.
        /// </summary>
        public static string[] dc1 = { "Классический    режим", "Предотвращение    вражеского    обстрела", "при    разгроме", "", "", "" };

        public static string la2_1 = "Босс    Раш";
        public static string la2_2 = "";
        public static string la2_3 = "";
        /// <summary>
        /// Two sentences fill slots 0 to 3, and each is wrapped once.
        /// </summary>
        public static string[] dc2 = {
            "Постоянно побеждайте    Босса    в    течение",
            "ограниченного    времени",
            "Разблокировать    награды    за    достижения",
            "в    зависимости    от    прогресса",
            "",
            ""  };

        public static string la3_1 = "Выбор    этапа";
        public static string la3_2 = "";
        public static string la3_3 = "";
        /// <summary>
        /// Four slots are used: the mode name, the unlock sentence wrapped over slots 1 and 2, and
        /// the practice line.
        /// </summary>
        public static string[] dc3 = {
            "Режим    практики",
            "'Аркадный    режим',чтобы    разблокировать",
            "уровни,чтобы    войти",
            "Соответствующие    упражнения    уровня",
            "",
            ""};

        public static string la4_1 = "Высокие    результаты";
        public static string la4_2 = "";
        public static string la4_3 = "";
        /// <summary>
        /// The first slot starts on the same line as the brace; it is still a six-element array
        /// with five empty slots.
        /// </summary>
        public static string[] dc4 = { "Оценка    статистики    и    таблица    лидеров",
            "",
            "",
            "",
            "",
            "" };

        public static string la5_1 = "Параметры";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 ={ "", "", "", "", "", "" };

        public static string la6_1 = "кредиты";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = { "", "", "", "", "", "" };

        public static string la7_1 = "Выход";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = { "", "", "", "", "", "" };
    }
}
