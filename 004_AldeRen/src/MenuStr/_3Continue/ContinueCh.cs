/*
 * Holds the Chinese text for the continue screen as public static fields, read row by row by the
 * continue Ctrl. Eight rows each carry three label strings and a six-entry dc array. Text is
 * present only in la0_1, la1_1 and la2_1; all other entries are empty strings.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

//========================================================================================//

namespace AldeRen.MenuStr._3Continue
{
    /// <summary>
    /// Row shape and field names match every other Continue table, so the continue Ctrl can read
    /// each language with the same code.
    /// </summary>
    public static class ContinueCh
    {
        /// <summary>
        /// Row 0 becomes Ch0_000, row 1 becomes Ch1_000, and row 2 becomes Ch2_000 in the continue
        /// Ctrl. The la0_1 text ends in a colon with no trailing space, unlike the English-text
        /// tables.
        /// </summary>
        public static string la0_1 = @"续关次数还有:";
        public static string la0_2 = @"";
        public static string la0_3 = @"";
        public static string[] dc0 = new string[] { @"", @"", @"", @"", @"", @"" };

        public static string la1_1 = @"继续?";
        public static string la1_2 = @"";
        public static string la1_3 = @"";
        public static string[] dc1 = new string[] { @"", @"", @"", @"", @"", @"" };

        /// <summary>
        /// Row 2's label is identical to PauseCh.la2_1.
        /// </summary>
        public static string la2_1 = @"退出";
        public static string la2_2 = @"";
        public static string la2_3 = @"";
        public static string[] dc2 = new string[] { @"", @"", @"", @"", @"", @"" };

        /// <summary>
        /// Rows 3 to 7 are empty placeholders that must stay, because the continue Ctrl references
        /// each of them.
        /// </summary>
        public static string la3_1 = @"";
        public static string la3_2 = @"";
        public static string la3_3 = @"";
        public static string[] dc3 = new string[] { @"", @"", @"", @"", @"", @"" };

        public static string la4_1 = @"";
        public static string la4_2 = @"";
        public static string la4_3 = @"";
        public static string[] dc4 = new string[] { @"", @"", @"", @"", @"", @"" };

        public static string la5_1 = @"";
        public static string la5_2 = @"";
        public static string la5_3 = @"";
        public static string[] dc5 = new string[] { @"", @"", @"", @"", @"", @"" };

        public static string la6_1 = @"";
        public static string la6_2 = @"";
        public static string la6_3 = @"";
        public static string[] dc6 = new string[] { @"", @"", @"", @"", @"", @"" };

        public static string la7_1 = @"";
        public static string la7_2 = @"";
        public static string la7_3 = @"";
        public static string[] dc7 = new string[] { @"", @"", @"", @"", @"", @"" };
    }
}

//========================================================================================//
