/*
 * Positions for G4 rows 0–4: the three labeled rows are Up and the last two are Down.
 */
using AldeRen.Talk;

namespace AldeRen.Talk.G4 {
    public static class TalkPos {
        #region 变量
        public static ETalkPos[] P = new ETalkPos[] { 
            ETalkPos.Up,
            ETalkPos.Up,
            ETalkPos.Up,
            ETalkPos.Down,
            ETalkPos.Down,
        };
        #endregion
    }
}
