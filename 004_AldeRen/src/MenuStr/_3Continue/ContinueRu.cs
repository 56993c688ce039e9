/*
 * Holds the continue-screen text for the Ru slot as public static fields, read by the continue
 * Ctrl into its 004 slots. The three non-empty labels are English, matching ContinueEs, ContinueFr
 * and ContinueJp. All remaining labels and every dc entry are empty strings.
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
    /// The fields are public and writable, so the text can be replaced before the continue Ctrl is
    /// constructed; later assignments do not reach the Ru items already built.
    /// </summary>
    public static class ContinueRu
    {
        /// <summary>
        /// Row 0 becomes Ru0_004. The text is single-spaced and ends with a colon and one space.
        /// </summary>
        public static string la0_1 = @"Last Continue: ";
        public static string la0_2 = @"";
        public static string la0_3 = @"";
        public static string[] dc0 = new string[] { @"", @"", @"", @"", @"", @"" };

        public static string la1_1 = @"Continue?";
        public static string la1_2 = @"";
        public static string la1_3 = @"";
        public static string[] dc1 = new string[] { @"", @"", @"", @"", @"", @"" };

        /// <summary>
        /// Row 2 becomes Ru2_004, with the same text as row 2 in the other single-spaced Continue
        /// tables.
        /// </summary>
        public static string la2_1 = @"Exit To Main";
        public static string la2_2 = @"";
        public static string la2_3 = @"";
        public static string[] dc2 = new string[] { @"", @"", @"", @"", @"", @"" };

        /// <summary>
        /// Rows 3 to 7 contain only empty strings but are still referenced by the continue Ctrl.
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
