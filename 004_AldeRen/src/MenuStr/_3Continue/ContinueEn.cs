/*
 * Holds the English text for the continue screen as public static fields, read by the continue
 * Ctrl into its 001 slots. Only the first label of rows 0, 1 and 2 has text. Every other label,
 * and every dc entry in all eight rows, is an empty string.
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
    /// Assigning a field after the continue Ctrl is constructed does not alter its already built
    /// items, because each item received the string reference held at that moment.
    /// </summary>
    public static class ContinueEn
    {
        /// <summary>
        /// Words here are separated by four spaces, and the value ends in a colon plus one space.
        /// The Es, Fr, Jp and Ru tables use single spaces for the same text.
        /// </summary>
        public static string la0_1 = @"Last    Continue: ";
        public static string la0_2 = @"";
        public static string la0_3 = @"";
        public static string[] dc0 = new string[] { @"", @"", @"", @"", @"", @"" };

        public static string la1_1 = @"Continue?";
        public static string la1_2 = @"";
        public static string la1_3 = @"";
        public static string[] dc1 = new string[] { @"", @"", @"", @"", @"", @"" };

        /// <summary>
        /// Like row 0, this label uses four spaces between words, whereas the other English-text
        /// Continue tables use single spaces.
        /// </summary>
        public static string la2_1 = @"Exit    To    Main";
        public static string la2_2 = @"";
        public static string la2_3 = @"";
        public static string[] dc2 = new string[] { @"", @"", @"", @"", @"", @"" };

        /// <summary>
        /// Rows 3 to 7 hold only empty strings but are still read by name.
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
