/*
 * Holds score-screen labels for the Jp slot as public static fields, laid out as eight rows of
 * three label strings plus a six-entry dc array. Every row pairs an English first label with a
 * Chinese-script second label and leaves the third empty. Its contents are the same as ScoreEs,
 * ScoreFr and ScoreRu.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

//========================================================================================//

namespace AldeRen.MenuStr._4Score
{
    /// <summary>
    /// Any text assigned to these public fields replaces the default for every later reader.
    /// </summary>
    public static class ScoreJp
    {
        /// <summary>
        /// Only row 0 leaves the first label empty while filling the second.
        /// </summary>
        public static string la0_1 = @"";
        public static string la0_2 = @"得分:";
        public static string la0_3 = @"";
        public static string[] dc0 = new string[] { @"", @"", @"", @"", @"", @"" };

        public static string la1_1 = @"Stage Score:";
        public static string la1_2 = @"基础得分:";
        public static string la1_3 = @"";
        public static string[] dc1 = new string[] { @"", @"", @"", @"", @"", @"" };

        public static string la2_1 = @"Max Combo:";
        public static string la2_2 = @"最大连击:";
        public static string la2_3 = @"";
        public static string[] dc2 = new string[] { @"", @"", @"", @"", @"", @"" };

        /// <summary>
        /// Rows 3 to 7 differ from rows 0 to 2 in that their dc arrays start with a non-empty
        /// entry.
        /// </summary>
        public static string la3_1 = @"Gem:";
        public static string la3_2 = @"消弹:";
        public static string la3_3 = @"";
        public static string[] dc3 = new string[] { @"后退", @"", @"", @"", @"", @"" };

        public static string la4_1 = @"Graze:";
        public static string la4_2 = @"擦弹:";
        public static string la4_3 = @"";
        public static string[] dc4 = new string[] { @"后退", @"", @"", @"", @"", @"" };

        public static string la5_1 = @"Boss Bonus:";
        public static string la5_2 = @"Boss击破:";
        public static string la5_3 = @"";
        public static string[] dc5 = new string[] { @"后退", @"", @"", @"", @"", @"" };

        /// <summary>
        /// The words in this English label are spaced four apart, unlike the single spacing
        /// elsewhere in the table.
        /// </summary>
        public static string la6_1 = @"Boss    Time    Left:";
        public static string la6_2 = @"时间得分:";
        public static string la6_3 = @"";
        public static string[] dc6 = new string[] { @"后退", @"", @"", @"", @"", @"" };

        /// <summary>
        /// Row 7 ends the table. As in every row here, la7_3 is an empty string.
        /// </summary>
        public static string la7_1 = @"Total:";
        public static string la7_2 = @"本关得分:";
        public static string la7_3 = @"";
        public static string[] dc7 = new string[] { @"后退", @"", @"", @"", @"", @"" };
    }
}

//========================================================================================//
