/*
 * Gives the position for each G3 dialogue row, indexed by the same running row number as the MLang
 * tables; all seven entries are Down.
 */
namespace AldeRen.Talk.G3 {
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
