/*
 * Positions for the G4L dialogue rows, indexed by table row number. Every entry is Down, so each
 * of the four lines gets Down.
 */
using AldeRen.Talk;

namespace AldeRen.Talk.G4L {
    public static class TalkPos {
        #region 变量
        public static ETalkPos[] P = new ETalkPos[] { 
            ETalkPos.Down,
            ETalkPos.Down,
            ETalkPos.Down,
            ETalkPos.Down,
            ETalkPos.Down,
            ETalkPos.Down,
            ETalkPos.Down,
        };
        #endregion
    }
}
