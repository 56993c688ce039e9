/*
 * Holds the Japanese result-screen text tables alongside the shared Title rows and place-name
 * captions. The result getters take a play type and a level: the arc play type picks a per-level
 * table, and any other play type falls back to a NoArc table. Levels with no table return "Err",
 * and row indexes must fall within the six rows of the chosen array. Ctrl routes ELang._4Jp
 * requests here.
 */
namespace AldeRen.MenuStr._1MenuLv._01Title
{
    /// <summary>
    /// The class is static and its arrays are set up in field initializers and never reassigned, so
    /// results depend only on the arguments.
    /// </summary>
    public static class ArcTitleJp
    {
        //=============================================================
        //共通
        //=============================================================
        private const int col = 6;

        /// <summary>
        /// Get_Title reads this array with indexes 0 to 5. The rows match the Title rows in the
        /// other ArcTitle classes.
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
            "ゲームオーバー",
            "Practice(Not    Arc)",
            "",
            "",
            "",
            ""
        };
        //G1アークあり結果系
        static string[] gameOver_G1 = new string[]
        {
            "ゲームオーバー",
            "文明の啓示と海に沈む真実",
            "",
            "",
            "",
            ""
        };
        //G2アークあり結果系
        static string[] gameOver_G2 = new string[]
        {
            "ゲームオーバー",
            "存在しない救世主",
            "",
            "",
            "",
            ""
        };
        //G3アークあり結果系
        static string[] gameOver_G3 = new string[]
        {
            "エンディング1",
            "片翼の天使と二千年の夢",
            "",
            "",
            "",
            ""
        };
        //G4アークあり結果系
        static string[] gameOver_G4 = new string[]
        {
            "エンディング2",
            "失われた救世主の双子",
            "",
            "",
            "",
            ""
        };
        //G4Lアークあり結果系
        static string[] gameOver_G4L = new string[]
        {
            "エンディング3",
            "単一の宇宙と修正不可能な世界の線",
            "",
            "",
            "",
            ""
        };
        //G5アークあり結果系
        static string[] gameOver_StageAllOver = new string[]
        {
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
            "ミッションすべて完了 : ",
            "gameComplete(Not    Arc)",
            "",
            "",
            ""
        };
        //G4アークあり結果系
        static string[] gameComplete_G4 = new string[]
        {
            "",
            "ミッションすべて完了 : ",
            "しかし、結局危機は解除されなかった",
            "",
            "",
            ""
        };
        //G4Lアークあり結果系
        static string[] gameComplete_G4L = new string[]
        {
            "",
            "グッドエンディング : ",
            "Chrono    Cross",
            "",
            "",
            ""
        };

        //--------------------------------------------------
        public static string Get_GameOver(EPlayType _ePlayType, ELv _eLv, int _count)
        {
            // For example, (_1Arc, G2, 1) returns "存在しない救世主" from gameOver_G2. Any non-arc play
            // type with index 1 returns "Practice(Not    Arc)" instead, whatever the level is.
            if (EPlayType._1Arc == _ePlayType)
            {
                // Six levels have game-over tables here. Only rows 0 and 1 of each hold text.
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
                        // G5's table holds only empty strings, so this returns "" for indexes 0 to
                        // 5.
                        return gameOver_StageAllOver[_count];
                    default:
                        // Any other level returns the text "Err".
                        return "Err";
                }
            }
            else
            {
                return gameOver_NoArc[_count];
            }
        }
        /// <summary>
        /// Only G4 and G4L have completion rows under the arc play type. In each table row 0 is
        /// empty, row 1 is a heading ending in " : ", and row 2 is the text that follows it.
        /// </summary>
        public static string Get_GameComplete(EPlayType _ePlayType, ELv _eLv, int _count)
        {
            if (EPlayType._1Arc == _ePlayType)
            {
                switch (_eLv)
                {
                    case ELv.G4:
                        return gameComplete_G4[_count];
                    case ELv.G4L:
                        return gameComplete_G4L[_count];
                    default:
                        // Under the arc play type G1 to G3 and G5 end up here and return "Err".
                        return "Err";
                }
            }
            else
            {
                // The NoArc completion table is used for every non-arc play type.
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
        /// Row 0 is the bracketed area name and row 1 its subtitle. placeName_G4_2 holds a separate
        /// copy of the same two strings.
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
        /// Identical text to placeName_G1_2, so edit both arrays together if they must stay the
        /// same.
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
        /// Each place-name getter is a direct array read. _num must be 0 to 5 or the read throws.
        /// </summary>
        public static string GetPlaceName_G1_2(int _num) { return placeName_G1_2[_num]; }
        public static string GetPlaceName_G2(int _num) { return placeName_G2[_num]; }
        public static string GetPlaceName_G3(int _num) { return placeName_G3[_num]; }
        public static string GetPlaceName_G4_1(int _num) { return placeName_G4_1[_num]; }
        public static string GetPlaceName_G4_2(int _num) { return placeName_G4_2[_num]; }
    }
}
