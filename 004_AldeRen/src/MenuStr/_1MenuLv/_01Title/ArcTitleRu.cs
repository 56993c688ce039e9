/*
 * Holds the Russian result-screen text tables with the Title rows and place-name captions shared
 * by the other ArcTitle classes. Result text is chosen in two steps: the play type decides between
 * the arc tables and the NoArc table, then, for the arc play type, the level decides which table.
 * Unknown levels give "Err", while row indexes outside 0 to 5 throw. Ctrl sends ELang._5Ru
 * requests here.
 */
namespace AldeRen.MenuStr._1MenuLv._01Title
{
    /// <summary>
    /// The class is static and exposes only getters. The arrays are assigned once and only read.
    /// </summary>
    public static class ArcTitleRu
    {
        //=============================================================
        //共通
        //=============================================================
        private const int col = 6;

        /// <summary>
        /// Get_Title returns the row at the given index, so only 0 to 5 are valid.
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
            "Игра    закончена",
            "Practice(Not    Arc)",
            "",
            "",
            "",
            ""
        };
        //G1アークあり結果系
        static string[] gameOver_G1 = new string[]
        {
            "Игра    закончена",
            "Богоявление    цивилизации    и    истина    погружается    в    море",
            "",
            "",
            "",
            ""
        };
        //G2アークあり結果系
        static string[] gameOver_G2 = new string[]
        {
            "Игра    закончена",
            "Несуществующий спаситель",
            "",
            "",
            "",
            ""
        };
        //G3アークあり結果系
        static string[] gameOver_G3 = new string[]
        {
            "окончание1",
            "Однокрылый    ангел    и    мечта    двух    тысяч    лет",
            "",
            "",
            "",
            ""
        };
        //G4アークあり結果系
        static string[] gameOver_G4 = new string[]
        {
            "окончание2",
            "Потерянные    близнецы-спасители",
            "",
            "",
            "",
            ""
        };
        //G4Lアークあり結果系
        static string[] gameOver_G4L = new string[]
        {
            "окончание3",
            "Единая    вселенная    и    неисправимая    мировая    линия",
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
            ""
        };

        //=============================================================
        //ゲームコンプリート結果系
        //=============================================================
        static string[] gameComplete_NoArc = new string[]
        {
            "",
            "Миссия    все    выполнена : ",
            "gameComplete(Not    Arc)",
            "",
            "",
            ""
        };
        //G4結果系
        static string[] gameComplete_G4 = new string[]
        {
            "",
            "Миссия все    выполнена : ",
            "Однако    кризис    не    был    снят",
            "",
            "",
            ""
        };
        //G4L結果系
        static string[] gameComplete_G4L = new string[]
        {
            "",
            "Хороший    конец : ",
            "Chrono    Cross",
            "",
            "",
            ""
        };

        //--------------------------------------------------
        public static string Get_GameOver(EPlayType _ePlayType, ELv _eLv, int _count)
        {
            // For example, any non-arc play type with index 0 returns "Игра    закончена" whatever
            // the level is, while (_1Arc, G3, 0) returns "окончание1".
            if (EPlayType._1Arc == _ePlayType)
            {
                // The level is considered only on the arc path. Each case selects one six-row
                // table.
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
                        // This table has six empty rows, so G5 yields "" for any index from 0 to
                        // 5.
                        return gameOver_StageAllOver[_count];
                    default:
                        // Levels without a case return "Err" rather than throwing.
                        return "Err";
                }
            }
            else
            {
                return gameOver_NoArc[_count];
            }
        }
        /// <summary>
        /// Completion text exists for G4 and G4L only. Row 1 is a heading ending in " : ", and row
        /// 2 is the text placed after it.
        /// </summary>
        public static string Get_GameComplete(EPlayType _ePlayType, ELv _eLv, int _count)
        {
            if (EPlayType._1Arc == _ePlayType)
            {
                switch (_eLv)
                {
                    case ELv.G4:
                        // (_1Arc, G4, 2) returns the row 2 sentence of gameComplete_G4.
                        return gameComplete_G4[_count];
                    case ELv.G4L:
                        return gameComplete_G4L[_count];
                    default:
                        // Under the arc play type G1 to G3, G5 and any other level return "Err".
                        return "Err";
                }
            }
            else
            {
                // The non-arc path ignores _eLv and reads gameComplete_NoArc.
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
        /// Row 1 carries the subtitle for this area. placeName_G4_2 has the same strings in its own
        /// array.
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
        /// This table matches placeName_G1_2, so keep both in step when editing.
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
        /// These getters index without checking, so any _num outside 0 to 5 throws.
        /// </summary>
        public static string GetPlaceName_G1_2(int _num) { return placeName_G1_2[_num]; }
        public static string GetPlaceName_G2(int _num) { return placeName_G2[_num]; }
        public static string GetPlaceName_G3(int _num) { return placeName_G3[_num]; }
        public static string GetPlaceName_G4_1(int _num) { return placeName_G4_1[_num]; }
        public static string GetPlaceName_G4_2(int _num) { return placeName_G4_2[_num]; }
    }
}
