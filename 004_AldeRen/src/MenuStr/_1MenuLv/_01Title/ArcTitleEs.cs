/*
 * Holds the Spanish result-screen text tables together with the same Title rows and place names
 * found in the other ArcTitle classes. Each public getter either indexes one array directly or
 * first chooses an array. For Get_GameOver and Get_GameComplete the choice is made by play type:
 * the arc play type then chooses by level, and any other play type uses a NoArc table. Unknown
 * levels under the arc play type return "Err", while an index outside the chosen array throws.
 * Ctrl calls into this class for ELang._6Es.
 */
namespace AldeRen.MenuStr._1MenuLv._01Title
{
    /// <summary>
    /// The class is static and has no mutable state beyond the arrays built in the field
    /// initializers. Callers only receive strings from it.
    /// </summary>
    public static class ArcTitleEs
    {
        //=============================================================
        //共通
        //=============================================================
        private const int col = 6;

        /// <summary>
        /// The rows are identical to the Title rows in the other ArcTitle classes. Get_Title
        /// accepts indexes 0 to 5.
        /// </summary>
        private static string[] Title = new string[]
        {
            "异变为何起", 
            "神迹终现世", 
            "群魔乱舞", 
            "天地变色", 
            "幕后黑手为何人?", 
            "谜题终将解!"
        };

        //=============================================================
        //取得
        //=============================================================
        public static string Get_Title(int _count) { return Title[_count]; }

        //=============================================================
        //結果系
        //=============================================================
        //=============================================================
        //ゲームオーバー結果系
        //=============================================================
        static string[] gameOver_NoArc = new string[]
        {
            "Juego    terminado",
            "Practice(Not    Arc)",
            "",
            "",
            "",
            ""
        };
        //G1アークあり結果系
        static string[] gameOver_G1 = new string[]
        {
            "Juego    terminado",
            "La    epifanía    de    la    civilización    y    la    verdad    hundiéndose    en    el    mar.",
            "",
            "",
            "",
            ""
        };
        //G2アークあり結果系
        static string[] gameOver_G2 = new string[]
        {
            "Juego    terminado",
            "Salvador    inexistente",
            "",
            "",
            "",
            ""
        };
        //G3アークあり結果系
        static string[] gameOver_G3 = new string[]
        {
            "Finalizando1",
            "Un    ángel    alado    y    un    sueño    de    dos    mil    años",
            "",
            "",
            "",
            ""
        };
        //G4アークあり結果系
        static string[] gameOver_G4 = new string[]
        {
            "Finalizando2",
            "Los    gemelos    salvadores    perdidos",
            "",
            "",
            "",
            ""
        };
        //G4Lアークあり結果系
        static string[] gameOver_G4L = new string[]
        {
            "Finalizando3",
            "Un    universo    único    y    una    línea    mundial    irrecuperable",
            "",
            "",
            "",
            ""
        };
        //================================
        //G5アークあり結果系
        static string[] gameOver_StageAllOver = new string[]
        {
            "",
            "",
            "",
            "",
            "",
            "",
            ""
        };

        //=============================================================
        //ゲームコンプリート結果系
        //=============================================================
        static string[] gameComplete_NoArc = new string[]
        {
            "",
            "Misión    completada : ",
            "gameComplete(Not    Arc)",
            "",
            "",
            ""
        };
        //G4結果系
        static string[] gameComplete_G4 = new string[]
        {
            "",
            "Misión    completada : ",
            "Sin    embargo,    la    crisis    no    se    levantó",
            "",
            "",
            ""
        };
        //G4L結果系
        static string[] gameComplete_G4L = new string[]
        {
            "",
            "Buen    final : ",
            "Chrono    Cross",
            "",
            "",
            ""
        };

        //--------------------------------------------------
        public static string Get_GameOver(EPlayType _ePlayType, ELv _eLv, int _count)
        {
            // The play type is tested before the level. For example, (_1Arc, G3, 0) returns
            // "Finalizando1", while any non-arc play type with index 0 returns "Juego
            // terminado" whatever the level is.
            if (EPlayType._1Arc == _ePlayType)
            {
                // G1 to G4L each read a six-row table. Only rows 0 and 1 of those tables carry
                // text.
                switch (_eLv)
                {
                    case ELv.G1:
                        return gameOver_G1[_count];
                    case ELv.G2:
                        return gameOver_G2[_count];
                    case ELv.G3:
                        return gameOver_G3[_count];
                    case ELv.G4:
                        return gameOver_G4[_count];
                    case ELv.G4L:
                        return gameOver_G4L[_count];
                    case ELv.G5:
                        // gameOver_StageAllOver here has seven empty rows, so indexes 0 to 6 all
                        // return "". Index 6 is valid only on this path; every other table in this
                        // class ends at 5.
                        return gameOver_StageAllOver[_count];
                    default:
                        // Levels without a game-over table return "Err" rather than throwing.
                        return "Err";
                }
            }
            else
            {
                return gameOver_NoArc[_count];
            }
        }
        /// <summary>
        /// Only two levels have completion text under the arc play type. Row 1 of each table is a
        /// heading that ends in " : ", and row 2 is the text shown after it.
        /// </summary>
        public static string Get_GameComplete(EPlayType _ePlayType, ELv _eLv, int _count)
        {
            if (EPlayType._1Arc == _ePlayType)
            {
                switch (_eLv)
                {
                    // (_1Arc, G4, 2) returns the G4 crisis sentence from gameComplete_G4.
                    case ELv.G4:
                        return gameComplete_G4[_count];
                    case ELv.G4L:
                        return gameComplete_G4L[_count];
                    default:
                        // G1, G2, G3, G5 and any other level reach here under the arc play type.
                        return "Err";
                }
            }
            else
            {
                // Any non-arc play type returns the NoArc completion rows and ignores _eLv.
                return gameComplete_NoArc[_count];
            }
        }


        //=============================================================
        //1000年前01 混沌時空狭間
        //=============================================================
        static string[] placeName_G1_1 = new string[]
        {
            "『混沌时空狭缝』",
            "",
            "",
            "",
            "",
            ""
        };
        /// <summary>
        /// Row 1 holds this area's subtitle. placeName_G4_2 repeats these strings in a separate
        /// array, so a change to one does not reach the other.
        /// </summary>
        static string[] placeName_G1_2 = new string[]
        {
            "『灾祸平原』",
            "月之泪发生点",
            "",
            "",
            "",
            ""
        };
        //=============================================================
        //1000年前02 林樹海
        //=============================================================
        static string[] placeName_G2 = new string[]
        {
            "『林叶林树海』",
            "古代月之泪发生点",
            "",
            "",
            "",
            ""
        };
        //=============================================================
        //1000年前03 太古文明
        //=============================================================
        static string[] placeName_G3 = new string[]
        {
            "『迷失之湖』",
            "古代神迹坠落点",
            "",
            "",
            "",
            ""
        };
        //=============================================================
        //現代01 混沌時空狭間
        //=============================================================
        static string[] placeName_G4_1 = new string[]
        {
            "『混沌时空狭缝』",
            "",
            "",
            "",
            "",
            ""
        };
        /// <summary>
        /// This table must be edited together with placeName_G1_2 if the two captions are to stay
        /// the same.
        /// </summary>
        static string[] placeName_G4_2 = new string[]
        {
            "『灾祸平原』",
            "月之泪发生点",
            "",
            "",
            "",
            ""
        };

        //=============================================================
        //地名
        //=============================================================

        public static string GetPlaceName_G1_1(int _num) { return placeName_G1_1[_num]; }
        /// <summary>
        /// Like GetPlaceName_G1_1 above, this indexes with no check, so any _num outside 0 to 5
        /// throws.
        /// </summary>
        public static string GetPlaceName_G1_2(int _num) { return placeName_G1_2[_num]; }
        public static string GetPlaceName_G2(int _num) { return placeName_G2[_num]; }
        public static string GetPlaceName_G3(int _num) { return placeName_G3[_num]; }
        public static string GetPlaceName_G4_1(int _num) { return placeName_G4_1[_num]; }
        public static string GetPlaceName_G4_2(int _num) { return placeName_G4_2[_num]; }
    }
}
