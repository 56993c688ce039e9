/*
 * Holds the English result-screen text tables, plus a shared Title list and place-name captions,
 * as fixed string arrays that are read by row index. Get_GameOver and Get_GameComplete use the
 * level to choose a table only when the play type is EPlayType._1Arc; any other play type reads
 * the NoArc table. A level with no table returns the literal "Err", but an index past a table's
 * end throws IndexOutOfRangeException. Ctrl reaches this class when the language is ELang._2En.
 */
namespace AldeRen.MenuStr._1MenuLv._01Title
{
    /// <summary>
    /// The class is static and keeps no per-call state. Each array is set once in its field
    /// initializer and is only read afterwards, so to change the text you edit the rows here.
    /// </summary>
    public static class ArcTitleEn
    {
        //=============================================================
        //共通
        //=============================================================
        private const int col = 6;
        /// <summary>
        /// ColCount returns col, which is 6. That is the row count of Title and of every table in
        /// this class, so a loop from 0 to ColCount - 1 stays within any of them.
        /// </summary>
        public static int ColCount { get { return col; } }

        /// <summary>
        /// Get_Title reads these rows by position, indexes 0 to 5. Inserting a row moves every
        /// later title to a new index.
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
            "GameOver",
            "Practice(Not    Arc)",
            "",
            "",
            "",
            ""
        };
        //G1アークあり結果系
        static string[] gameOver_G1 = new string[]
        {
            "GameOver",
            "The    epiphany    of    civilization    and    the    truth    sinking    into    the    sea",
            "",
            "",
            "",
            ""
        };
        //G2アークあり結果系
        static string[] gameOver_G2 = new string[]
        {
            "GameOver",
            "Non-existent    savior",
            "",
            "",
            "",
            ""
        };
        //G3アークあり結果系
        static string[] gameOver_G3 = new string[]
        {
            "Ending1",
            "One-Winged    Angel    and    Two    Thousand    Years    Dream",
            "",
            "",
            "",
            ""
        };
        //G4アークあり結果系
        static string[] gameOver_G4 = new string[]
        {
            "Ending2",
            "The    lost    savior    twins",
            "",
            "",
            "",
            ""
        };
        //G4Lアークあり結果系
        static string[] gameOver_G4L = new string[]
        {
            "Ending3",
            "A    single    universe    and    an    uncorrectable    world    line",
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
            "Mission    All    Complete : ",
            "gameComplete(Not    Arc)",
            "",
            "",
            ""
        };
        //G4アークあり結果系
        static string[] gameComplete_G4 = new string[]
        {
            "",
            "Mission    All    Complete : ",
            "However, the    crisis    was    not    lifted    after    all",
            "",
            "",
            ""
        };
        //G4Lアークあり結果系
        static string[] gameComplete_G4L = new string[]
        {
            "",
            "Good    Ending : ",
            "Chrono    Cross",
            "",
            "",
            ""
        };

        //--------------------------------------------------
        public static string Get_GameOver(EPlayType _ePlayType, ELv _eLv, int _count)
        {
            // Only the arc play type looks at _eLv. For example, a non-arc run at G3 with _count 1
            // returns "Practice(Not    Arc)" from gameOver_NoArc.
            if (EPlayType._1Arc == _ePlayType)
            {
                // Each listed level maps to its own six-row table, and rows 2 to 5 of every table
                // are empty strings. G5 maps to gameOver_StageAllOver, which returns "" for every
                // index from 0 to 5.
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
                        return gameOver_StageAllOver[_count];
                    default:
                        // A level with no case here gives back the text "Err" without throwing, so
                        // a caller that shows the result shows that text.
                        return "Err";
                }
            }
            else
            {
                return gameOver_NoArc[_count];
            }
        }
        /// <summary>
        /// This uses the same play-type-then-level choice as Get_GameOver. Under the arc play type
        /// only G4 and G4L have tables, so G1 to G3 and G5 reach the default and return "Err". Row
        /// 0 of each completion table is empty, and row 1 ends in " : ", ready for the row 2 text
        /// to follow it.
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
                        return "Err";
                }
            }
            else
            {
                // Non-arc play types get gameComplete_NoArc whatever _eLv is.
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
        /// Each place-name table has a bracketed name in row 0 and, where present, a subtitle in
        /// row 1. placeName_G1_2 and placeName_G4_2 hold the same strings, as do placeName_G1_1 and
        /// placeName_G4_1, but they are separate arrays, so editing one leaves its twin unchanged.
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
        /// This table matches placeName_G1_2 row for row, so edit both to keep the two captions
        /// alike.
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
        /// The place-name getters index with no range check, so _num must be between 0 and 5.
        /// </summary>
        public static string GetPlaceName_G1_2(int _num) { return placeName_G1_2[_num]; }
        public static string GetPlaceName_G2(int _num) { return placeName_G2[_num]; }
        public static string GetPlaceName_G3(int _num) { return placeName_G3[_num]; }
        public static string GetPlaceName_G4_1(int _num) { return placeName_G4_1[_num]; }
        public static string GetPlaceName_G4_2(int _num) { return placeName_G4_2[_num]; }
    }
}
