/*
 * Draws and slides the two side menu panels. Menu_Left draws the left panel at pBaseL, three title
 * glyphs and two particle controllers that share the point list listP. Menu_Left_Base holds the
 * left and right base positions and moves them between the center stops (208 and 592, scaled) and
 * the edge stops (0 and screen width). BaseInit must run before either slide method, because it
 * sets the start positions and clears both arrival flags.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using AldeRen;
using RalriNix._00_Hlp;
namespace RalriNix._08_UI
{
    public class Menu_Left : Menu_Left_Base
    {
        const float timeLmt = 5;
        const float spd = 1f;
        const float scalePrm = 1f;

        /// <summary>
        /// Glyph offsets are relative to pBaseL, so the glyphs move with the panel; the negative X
        /// places them left of the panel origin.
        /// </summary>
        static Vector2 p月 = new Vector2(-120, 125) * Res.V2;
        static Vector2 p之 = new Vector2(-80, 250) * Res.V2;
        static Vector2 p泪 = new Vector2(-135, 375) * Res.V2;
        static Vector2[] listP=
        {
            new Vector2(67,86)*Res.V2,
            new Vector2(93,137)*Res.V2,
            new Vector2(108,182)*Res.V2,
            new Vector2(80,242)*Res.V2,
            new Vector2(152,306)*Res.V2,
            new Vector2(53,315)*Res.V2,
            new Vector2(28,435)*Res.V2,
            new Vector2(122,410)*Res.V2
        };
        /// <summary>
        /// Both particle controllers get the same listP array of scaled points.
        /// </summary>
        _043_FA.Ptc._7.FACtrl7_3 ptc1 = new _043_FA.Ptc._7.FACtrl7_3(listP);
        _043_FA.Ptc._7.FACtrl7_4 ptc2 = new _043_FA.Ptc._7.FACtrl7_4(listP);
        public Menu_Left() { }
        public void Init() { BaseInit(); }
        public void Draw()
        {
            if (!Cfg.IsShowPlay_MenuL) return;
            Game1.Ctt.c.DrawMenuL(Game1.sbMenuR, pBaseL);
            // Each glyph is drawn in black at the Cfg.PTxtAdj offset first and then in white at
            // its true place, so the black copy shows as a shadow under the white one.
            Game1.Ctt.c.title.Draw_月(Game1.sbMenuR, pBaseL + p月 + Cfg.PTxtAdj, 1f, Color.Black);
            Game1.Ctt.c.title.Draw_月(Game1.sbMenuR, pBaseL + p月, 1f, Color.White);
            Game1.Ctt.c.title.Draw_之(Game1.sbMenuR, pBaseL + p之 + Cfg.PTxtAdj, 1f, Color.Black);
            Game1.Ctt.c.title.Draw_之(Game1.sbMenuR, pBaseL + p之, 1f, Color.White);
            Game1.Ctt.c.title.Draw_泪(Game1.sbMenuR, pBaseL + p泪 + Cfg.PTxtAdj, 1f, Color.Black);
            Game1.Ctt.c.title.Draw_泪(Game1.sbMenuR, pBaseL + p泪, 1f, Color.White);
            // The flag is true while the panel has moved away from the position recorded by
            // BaseInit.
            ptc1.Draw(Game1.sbMenuRPtc,pBaseL!=pBaseL_Static);
            ptc2.Draw(Game1.sbMenuRPtc,pBaseL != pBaseL_Static);
        }
    }

    public class Menu_Left_Base
    {
        /// <summary>
        /// These stops are static, so every instance slides between the same positions.
        /// </summary>
        public static float pDestPosL1 = 0f * Res.W, pDestPosR1 = Res.ScrW;
        public static float pDestPosL2 = 208f * Res.W, pDestPosR2 = 592f * Res.W;
        public Vector2 pBaseL, pBaseR;
        public static Vector2 pBaseL_Static;
        public Vector2 pBaseR_For_Txt;
        public bool IsOverToLR, IsOverToCenter;
        public void BaseInit()
        {
            pBaseL = new Vector2(pDestPosL2, 0f * Res.H);
            // pBaseL_Static is static, so the last BaseInit call sets the reference position that
            // Draw compares against.
            pBaseL_Static = pBaseL;
            pBaseR = new Vector2(pDestPosR2, 0f * Res.H);
            pBaseR_For_Txt = pBaseR;
            IsOverToLR = false;
            IsOverToCenter = false;
        }
        /// <summary>
        /// The same speed is used in both slide directions.
        /// </summary>
        const float ToLeftSpd = 120;
        public void UpdateToLR()
        {
            if (IsOverToLR) return;
            // Each call moves both panels apart by TElps times 120. Once the left X reaches 0 or
            // less, both snap exactly to the edge stops and later calls return at once.
            if (pBaseL.X > pDestPosL1)
            {
                pBaseL.X -= MovTimeHlp.TElps * ToLeftSpd;
                pBaseR.X += MovTimeHlp.TElps * ToLeftSpd;
            }
            else
            {
                pBaseL.X = pDestPosL1;
                pBaseR.X = pDestPosR1;
                IsOverToLR = true;
            }
        }
        public void UpdateToCenter()
        {
            if (IsOverToCenter) return;
            // The left panel moves right and the right panel moves left at the same rate. On
            // arrival both snap to the center stops, which removes any overshoot from the last
            // step.
            if (pBaseL.X < pDestPosL2)
            {
                pBaseL.X += MovTimeHlp.TElps * ToLeftSpd;
                pBaseR.X -= MovTimeHlp.TElps * ToLeftSpd;
            }
            else
            {
                pBaseL.X = pDestPosL2;
                pBaseR.X = pDestPosR2;
                IsOverToCenter = false;
            }
        }
    }
}
