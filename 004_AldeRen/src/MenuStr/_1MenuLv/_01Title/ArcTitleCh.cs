/*
 * Holds fixed text tables for the arc mode's title lines, game-over and completion screens and
 * stage place names, and returns one row at a time by index. Most tables have six rows, so callers
 * pass 0 to 5. The game-over and completion getters first choose a table by play type and then by
 * level, and use a no-arc table when the play type is anything other than _1Arc. An index outside
 * a table's length throws IndexOutOfRangeException, while a level with no table returns the
 * literal "Err".
 */
namespace AldeRen.MenuStr._1MenuLv._01Title
{
    //============================================================
    public static class ArcTitleCh
    {
        //============================================================
        private static string[] Title
            = new string[] { 
                "异变为何起",
                "神迹终现世",
                "群魔乱舞",
                "天地变色",
                "幕后黑手为何人?",
                "谜题终将解!",
            };

        //============================================================
        //没有Arc的情况
        private static string[] gameOver_NoArc
            = new string[] { 
                "GameOver", 
                "Practice(Not    Arc)", 
                "", 
                "", 
                "", 
                "", 
            };

        //阿尔法
        private static string[] gameOver_G1
            = new string[] { 
                "GameOver", 
                "昙花一现的文明与沉入海底的真相", 
                "", 
                "", 
                "", 
                "", 
            };

        //贝塔
        private static string[] gameOver_G2
            = new string[] { 
                "GameOver", 
                "不存在的救世主", 
                "", 
                "", 
                "", 
                "", 
            };

        //伽玛
        private static string[] gameOver_G3
            = new string[] { 
                "Ending1", 
                "单翼天使与两千年梦境", 
                "", 
                "", 
                "", 
                "", 
            };

        //德尔塔
        private static string[] gameOver_G4
            = new string[] { 
                "Ending2", 
                "消失的救世主双子", 
                "", 
                "", 
                "", 
                "", 
            };

        //O米伽
        private static string[] gameOver_G4L
            = new string[] { 
                "Ending3", 
                "单一宇宙与无法修正的世界线", 
                "", 
                "", 
                "", 
                "", 
            };

        //全游戏
        private static string[] gameOver_StageAllOver
            = new string[] { 
                "", 
                "", 
                "", 
                "", 
                "", 
                "", 
                "", 
            };

        //============================================================
        private static string[] gameComplete_NoArc
            = new string[] { 
                "", 
                "Mission All Complete : ", 
                "gameComplete(Not    Arc)", 
                "", 
                "", 
                "", 
            };

        /// <summary>
        /// Completion text for level G4 under _1Arc play: row 1 ends with a colon and row 2 holds
        /// the text that follows it, while rows 0 and 3 to 5 are empty.
        /// </summary>
        private static string[] gameComplete_G4
            = new string[] { 
                "", 
                "Mission All Complete : ", 
                "然而危机终究没有解除", 
                "", 
                "", 
                "", 
            };

        /// <summary>
        /// Completion text for G4L, laid out like the G4 table, with the label in row 1 and its
        /// text in row 2.
        /// </summary>
        private static string[] gameComplete_G4L
            = new string[] { 
                "", 
                "Good Ending : ", 
                "Chrono Cross", 
                "", 
                "", 
                "", 
            };

        //============================================================
        private static string[] placeName_G1_1
            = new string[] { 
                "『混沌时空狭缝』", 
                "", 
                "", 
                "", 
                "", 
                "", 
            };
        /// <summary>
        /// Each place-name table keeps the name in row 0 and, where there is one, a second line in
        /// row 1. G1_2 and G4_2 hold the same text, as do G1_1 and G4_1.
        /// </summary>
        private static string[] placeName_G1_2
            = new string[] { 
                "『灾祸平原』",
                "月之泪发生点",
                "", 
                "", 
                "", 
                "", 
            };
        private static string[] placeName_G2
            = new string[] { 
                "『林叶林树海』",
                "古代月之泪发生点",
                "", 
                "", 
                "", 
                "", 
            };
        private static string[] placeName_G3
            = new string[] { 
                "『迷失之湖』",
                "古代神迹坠落点",
                "", 
                "", 
                "", 
                "", 
            };
        private static string[] placeName_G4_1
            = new string[] { 
                "『混沌时空狭缝』",
                "", 
                "", 
                "", 
                "", 
                "", 
            };
        private static string[] placeName_G4_2
            = new string[] { 
                "『灾祸平原』",
                "月之泪发生点", 
                "", 
                "", 
                "", 
                "", 
            };
 
        //============================================================
        private const int col = 6;

        //============================================================
        public static string Get_Title(int _count)
        {
            // Returns one title line; _count must be 0 to 5, the length of Title.
            return Title[_count];
        }
        /// <summary>
        /// Chooses the game-over table by play type and then by level, and returns row _count.
        /// Example: _ePlayType = _1Arc, _eLv = G3, _count = 1 returns row 1 of gameOver_G3, while
        /// any other play type returns gameOver_NoArc[1] whatever the level.
        /// </summary>
        public static string Get_GameOver(EPlayType _ePlayType ,ELv _eLv,int _count)
        {
            //------------------------------
            if (_ePlayType == EPlayType._1Arc)
            {
                switch (_eLv)
                {
                    case ELv.G1: return gameOver_G1[_count];
                    case ELv.G2: return gameOver_G2[_count];
                    case ELv.G3: return gameOver_G3[_count];
                    case ELv.G4: return gameOver_G4[_count];
                    case ELv.G4L: return gameOver_G4L[_count];
                    // G5 uses the all-over table, which has seven rows, all empty, so _count 6 is
                    // in range only in this case.
                    case ELv.G5: return gameOver_StageAllOver[_count];
                    // Levels with no table return "Err" without reading _count, so an out-of-range
                    // index raises no exception on this path.
                    default: return "Err";
               }
            }
            // Reached for every play type except _1Arc; the level argument is not used here.
            return gameOver_NoArc[_count];
            //------------------------------
        }
        /// <summary>
        /// Uses the same dispatch as Get_GameOver, but under _1Arc only G4 and G4L have completion
        /// text. For example, G1 under _1Arc yields "Err", while G1 under another play type yields
        /// gameComplete_NoArc[_count].
        /// </summary>
        public static string Get_GameComplete(EPlayType _ePlayType, ELv _eLv,int _count)
        {
            //------------------------------
            if (_ePlayType == EPlayType._1Arc)
            {
                switch (_eLv)
                {
                    case ELv.G4: return gameComplete_G4[_count];
                    case ELv.G4L: return gameComplete_G4L[_count];
                    default: return "Err";

                }
            }
            // Every play type other than _1Arc ends here regardless of level, so the no-arc
            // completion rows are shared by all of them.
            return gameComplete_NoArc[_count];
            //------------------------------
        }

        //============================================================
        public static string GetPlaceName_G1_1(int _num) { return placeName_G1_1[_num]; }
        /// <summary>
        /// Each place-name getter reads its own six-row table and does no checking, so _num must be
        /// 0 to 5.
        /// </summary>
        public static string GetPlaceName_G1_2(int _num) { return placeName_G1_2[_num]; }
        public static string GetPlaceName_G2(int _num) { return placeName_G2[_num]; }
        public static string GetPlaceName_G3(int _num) { return placeName_G3[_num]; }
        public static string GetPlaceName_G4_1(int _num) { return placeName_G4_1[_num]; }
        public static string GetPlaceName_G4_2(int _num) { return placeName_G4_2[_num]; }

    }

}
