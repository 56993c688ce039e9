/*
 * Holds score-screen labels for the Es slot as public static fields. It uses the same eight-row
 * shape as the Pause and Continue tables: three label strings and a six-entry dc array per row. In
 * each row, la{n}_1 holds an English label and la{n}_2 holds a label in Chinese script, while
 * la{n}_3 is always empty. This table is identical in content to ScoreFr, ScoreJp and ScoreRu.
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
    /// The fields are mutable statics, so a reader sees whatever values are assigned at the time it
    /// reads them.
    /// </summary>
    public static class ScoreEs
    {
        /// <summary>
        /// Row 0 is the only row with an empty first label and a non-empty second label.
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
        /// dc3 through dc7 each have a non-empty first entry and five empty ones. dc0 through dc2
        /// are entirely empty.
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
        /// Unlike the other English labels in this table, this one separates its words with four
        /// spaces.
        /// </summary>
        public static string la6_1 = @"Boss    Time    Left:";
        public static string la6_2 = @"时间得分:";
        public static string la6_3 = @"";
        public static string[] dc6 = new string[] { @"后退", @"", @"", @"", @"", @"" };

        /// <summary>
        /// Row 7 is the last row. The English label for this row and its Chinese-script counterpart
        /// in la7_2 sit in the first two label slots.
        /// </summary>
        public static string la7_1 = @"Total:";
        public static string la7_2 = @"本关得分:";
        public static string la7_3 = @"";
        public static string[] dc7 = new string[] { @"后退", @"", @"", @"", @"", @"" };
    }
}

//========================================================================================//
