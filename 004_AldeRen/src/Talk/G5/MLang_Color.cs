/*
 * Gives a color for each cell of the G5 credit table, using the framework's Color type.
 */
using Microsoft.Xna.Framework;

namespace AldeRen.Talk.G5 {
    public static class MLang_Color {
        #region 变量
        /// <summary>
        /// This table is 7×8, the same shape as MLang.en. Rows 2–5 color their first two
        /// label/value pairs (columns 0–3) yellow and the rest white. Rows 0, 1 and 6 are white
        /// throughout.
        /// </summary>
        public static Color[,] c = new Color[,] {
            { Color.White,Color.White,Color.White,Color.White,Color.White,Color.White,Color.White,Color.White },
            { Color.White,Color.White,Color.White,Color.White,Color.White,Color.White,Color.White,Color.White },
            { Color.Yellow,Color.Yellow,Color.Yellow,Color.Yellow,Color.White,Color.White,Color.White,Color.White },
            { Color.Yellow,Color.Yellow,Color.Yellow,Color.Yellow,Color.White,Color.White,Color.White,Color.White },
            { Color.Yellow,Color.Yellow,Color.Yellow,Color.Yellow,Color.White,Color.White,Color.White,Color.White },
            { Color.Yellow,Color.Yellow,Color.Yellow,Color.Yellow,Color.White,Color.White,Color.White,Color.White },
            { Color.White,Color.White,Color.White,Color.White,Color.White,Color.White,Color.White,Color.White },
        };
        #endregion
    }
}
