/*
 * Moves a picture, or a fixed pair of text lines, in from above the screen to a set height. It
 * then holds there until a delay timer finishes and IsOver turns true. Init must run before the
 * first Draw, because it puts the position back at the start point and restarts the timer. Each
 * Draw call advances the motion itself, so the speed of the slide depends on how often Draw is
 * called.
 */
using ContentSys;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._00_Hlp.Effect2D
{
    public class DrawString_Pic_UpToCenter
    {
        public bool IsOver = false;

        /// <summary>
        /// The start is 50 units above the top edge and the end is 130 units below it, both scaled
        /// by Res.H and centred horizontally.
        /// </summary>
        Vector2 bgPos = new Vector2(AldeRen.Res.ScrW / 2f, -50 * AldeRen.Res.H);
        Vector2 edPos = new Vector2(AldeRen.Res.ScrW / 2f, 130 * AldeRen.Res.H);
        Vector2 p = Vector2.Zero;

        AldeRen.OTT ottOverDelay = new AldeRen.OTT(1);

        Vector2 v2TxtScale = new Vector2(1.5f, 1.5f);
        Vector2 v2TxtAdj1 = new Vector2(100, 100);
        Vector2 v2TxtAdj2 = new Vector2(3, 3);
        Vector2 v2TxtAdj3 = new Vector2(0, 50);


        public DrawString_Pic_UpToCenter()
        {
        }

        public void Init()
        {
            IsOver = false;
            p = bgPos;
            ottOverDelay.Init();
        }

        public void Draw(PicM_OnePic _module, SpriteBatch _sb)
        {
            if (IsOver) return;

            // The position falls 220 units per unit of Cfg.ItvPlus, and the clamp stops it at
            // edPos. The delay timer advances only once that end point is reached.
            p.Y += Cfg.ItvPlus * 220;
            if (p.Y > edPos.Y) p.Y = edPos.Y; if (p.Y == edPos.Y) IsOver = ottOverDelay.Update(Cfg.ItvPlus);

            _sb.Draw(_module._01Texture, p, _module._02Rec, Color.White, 0, _module._03Center, _module._04Scale, SpriteEffects.None, 0);

        }

        public void Draw(string _str, SpriteBatch _sb)
        {
            if (IsOver) return;

            p.Y += Cfg.ItvPlus * 220;
            if (p.Y > edPos.Y) p.Y = edPos.Y; if (p.Y == edPos.Y) IsOver = ottOverDelay.Update(Cfg.ItvPlus);


            // Each line is drawn twice, black and offset by (3,3) first, then yellow on top, which
            // gives a drop shadow. The text is placed by offsets from the screen centre, not by p,
            // and the second line sits 50 units lower.
            Game1.Ctt.c.DrawT(Game1.sbNM, "Gamer Over", AldeRen.Res.ScrCenter - v2TxtAdj1 * AldeRen.Res.V2 + v2TxtAdj2 * AldeRen.Res.V2, Color.Black, v2TxtScale);
            Game1.Ctt.c.DrawT(Game1.sbNM, "Gamer Over", AldeRen.Res.ScrCenter - v2TxtAdj1 * AldeRen.Res.V2, Color.Yellow, v2TxtScale);

            Game1.Ctt.c.DrawT(Game1.sbNM, "满目疮痍", AldeRen.Res.ScrCenter - v2TxtAdj1 * AldeRen.Res.V2 + v2TxtAdj2 * AldeRen.Res.V2+ v2TxtAdj3 * AldeRen.Res.V2, Color.Black, v2TxtScale);
            Game1.Ctt.c.DrawT(Game1.sbNM, "满目疮痍", AldeRen.Res.ScrCenter - v2TxtAdj1 * AldeRen.Res.V2 + v2TxtAdj3 * AldeRen.Res.V2, Color.Yellow, v2TxtScale);

        }
    }
}
