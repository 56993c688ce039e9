/*
 * Provides the shared helpers and screen layout for the option rows. There are clamps for the
 * value ranges of each setting and a pad that turns a value into three characters. The constructor
 * computes, once, the arrow positions, text positions and mouse hit rectangles for six rows from
 * base coordinates scaled by Res. DrawStr draws a row's text. Subclasses read the fields for their
 * own row and set isRecInMouseL and isRecInMouseR each frame for Draw to use.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._08_UI._1MenuLv._05Options
{
    public class Options_Mgr_Base
    {
        /// <summary>
        /// The clamps limit a value to the given range, for example -5 becomes 0 and 105 becomes
        /// 100 here.
        /// </summary>
        public int 范围修正0To100(int _int) { if (_int < 0) _int = 0; if (_int > 100) _int = 100; return _int; }
        public int 范围修正0To1(int _int) { if (_int < 0) _int = 0; if (_int > 1) _int = 1; return _int; }
        public int 范围修正0To4(int _int) { if (_int < 0) _int = 0; if (_int > 4) _int = 4; return _int; }
        public int 范围修正0To5(int _int) { if (_int < 0) _int = 0; if (_int > 5) _int = 5; return _int; }
        /// <summary>
        /// Pads a value to three characters: 5 gives "005", 45 gives "045" and 100 gives "100". A
        /// length of 4 or more returns "050". A negative such as -5 has length 2 and would give
        /// "0-5", but the shown callers clamp the value first.
        /// </summary>
        public string 返回三位Str(int _int)
        {
            switch (_int.ToString().Length)
            {
                // For inputs of one or two digits the number is appended after the padding string,
                // so the result is always three characters long.
                case 1: return "00" + _int; case 2: return "0" + _int; case 3: return _int.ToString();
                default: return "050";
            }
        }

        /// <summary>
        /// Hover scale used by the subclasses' Draw for an arrow that is under the mouse.
        /// ScaleSmall is used for an arrow that is not.
        /// </summary>
        public Vector2 ScaleBig = new Vector2(1.2f, 1.2f);
        public Vector2 ScaleSmall = new Vector2(1.0f, 1.0f);
        /// <summary>
        /// Written by each subclass's mouse update and read by its Draw. On a frame where no mouse
        /// update runs, they keep their previous values.
        /// </summary>
        public bool isRecInMouseL, isRecInMouseR;
        const int pL0BaseX = 290, pStrBaseX = 380, pR0BaseX = 520;
        public Vector2 pL0, pStr0, pR0;
        public Rectangle recL0, recR0;
        public Vector2 pL1, pStr1, pR1;
        public Rectangle recL1, recR1;
        public Vector2 pL2, pStr2, pR2;
        public Rectangle recL2, recR2;
        public Vector2 pL3, pStr3, pR3;
        public Rectangle recL3, recR3;
        public Vector2 pL4, pStr4, pR4;
        public Rectangle recL4, recR4;
        public Vector2 pL5, pStr5, pR5;
        public Rectangle recL5, recR5;

        /// <summary>
        /// Each hit rectangle starts recPrm base units to the left of and above its arrow position.
        /// </summary>
        public const int recPrm = 23;
        public const int recPrmAdjX = 15;
        public const int recPrmAdjY = 10;
        public Options_Mgr_Base()
        {
            // Row 0 arrows sit at base y 169, and every later row is 33 base units lower (202,
            // 235, 268, 301, 334). Each row's text sits 20 units above its arrow y.
            pL0 = new Vector2(290, 169) * Res.V2;
            pStr0 = new Vector2(pStrBaseX, 149) * Res.V2;
            pR0 = new Vector2(520, 169) * Res.V2;
            // Example with Res.W, Res.H and Res.V2 all at 1: pL0 (290, 169) gives recL0 at x 267,
            // y 146, with size 38×33. Each part is cast to int separately, which truncates
            // fractions.
            recL0 = new Rectangle((int)pL0.X - (int)(recPrm * Res.W), (int)pL0.Y - (int)(recPrm * Res.H), (int)((38) * Res.W), (int)((33) * Res.H));
            recR0 = new Rectangle((int)pR0.X - (int)(recPrm * Res.W), (int)pR0.Y - (int)(recPrm * Res.H), (int)((38) * Res.W), (int)((33) * Res.H));

            pL1 = new Vector2(290, 202) * Res.V2;
            pStr1 = new Vector2(pStrBaseX, 182) * Res.V2;
            pR1 = new Vector2(520, 202) * Res.V2;
            recL1 = new Rectangle((int)pL1.X - (int)(recPrm * Res.W), (int)pL1.Y - (int)(recPrm * Res.H), (int)((38) * Res.W), (int)((33) * Res.H));
            recR1 = new Rectangle((int)pR1.X - (int)(recPrm * Res.W), (int)pR1.Y - (int)(recPrm * Res.H), (int)((38) * Res.W), (int)((33) * Res.H));


            pL2 = new Vector2(290, 235) * Res.V2;
            pStr2 = new Vector2(pStrBaseX, 215) * Res.V2;
            pR2 = new Vector2(520, 235) * Res.V2;
            recL2 = new Rectangle((int)pL2.X - (int)(recPrm * Res.W), (int)pL2.Y - (int)(recPrm * Res.H), (int)((38) * Res.W), (int)((33) * Res.H));
            recR2 = new Rectangle((int)pR2.X - (int)(recPrm * Res.W), (int)pR2.Y - (int)(recPrm * Res.H), (int)((38) * Res.W), (int)((33) * Res.H));

            pL3 = new Vector2(290, 268) * Res.V2;
            pStr3 = new Vector2(pStrBaseX, 248) * Res.V2;
            pR3 = new Vector2(520, 268) * Res.V2;
            recL3 = new Rectangle((int)pL3.X - (int)(recPrm * Res.W), (int)pL3.Y - (int)(recPrm * Res.H), (int)((38) * Res.W), (int)((33) * Res.H));
            recR3 = new Rectangle((int)pR3.X - (int)(recPrm * Res.W), (int)pR3.Y - (int)(recPrm * Res.H), (int)((38) * Res.W), (int)((33) * Res.H));

            pL4 = new Vector2(290, 301) * Res.V2;
            pStr4 = new Vector2(pStrBaseX, 281) * Res.V2;
            pR4 = new Vector2(520, 301) * Res.V2;
            recL4 = new Rectangle((int)pL4.X - (int)(recPrm * Res.W), (int)pL4.Y - (int)(recPrm * Res.H), (int)((38) * Res.W), (int)((33) * Res.H));
            recR4 = new Rectangle((int)pR4.X - (int)(recPrm * Res.W), (int)pR4.Y - (int)(recPrm * Res.H), (int)((38) * Res.W), (int)((33) * Res.H));

            pL5 = new Vector2(290, 334) * Res.V2;
            pStr5 = new Vector2(pStrBaseX, 314) * Res.V2;
            pR5 = new Vector2(520, 334) * Res.V2;
            recL5 = new Rectangle((int)pL5.X - (int)(recPrm * Res.W), (int)pL5.Y - (int)(recPrm * Res.H), (int)((38) * Res.W), (int)((33) * Res.H));
            recR5 = new Rectangle((int)pR5.X - (int)(recPrm * Res.W), (int)pR5.Y - (int)(recPrm * Res.H), (int)((38) * Res.W), (int)((33) * Res.H));
        }

        /// <summary>
        /// DrawStr draws the text in white with fontCH at position _p, with the origin at the
        /// top-left and a uniform scale of Res.W.
        /// </summary>
        public void DrawStr(string _str, Vector2 _p)
        {
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _str, _p, Color.White, 0, Vector2.Zero, Res.W, SpriteEffects.None, 0);
        }
    }
}
