/*
 * Holds the continue-screen text for the Es slot as public static fields, read by the continue
 * Ctrl into its 005 slots. The three non-empty labels are English and match the Fr, Jp and Ru
 * tables word for word. All other labels and every dc entry are empty strings.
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
    /// The fields are mutable statics, so any replacement text must be assigned before the continue
    /// Ctrl is constructed to reach the Es items.
    /// </summary>
    public static class ContinueEs
    {
        /// <summary>
        /// Single-spaced English with a trailing space after the colon. Row 0 becomes Es0_005.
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
        /// Row 2 becomes Es2_005. Its text matches ContinueEn.la2_1 except that the words are
        /// separated by one space instead of four.
        /// </summary>
        public static string la2_1 = @"Exit To Main";
        public static string la2_2 = @"";
        public static string la2_3 = @"";
        public static string[] dc2 = new string[] { @"", @"", @"", @"", @"", @"" };

        /// <summary>
        /// Rows 3 to 7 are empty placeholders that the continue Ctrl still references.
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
