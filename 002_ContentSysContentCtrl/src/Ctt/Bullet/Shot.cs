/*
 * Loads one shot sprite sheet and cuts nine single pictures from it, each a PicM_OnePic with
 * texture, source rectangle, centre and scale, all set in the constructor. The pictures are public
 * fields. Four draw methods draw the big red, big purple, small red and smallest red pictures
 * centred on a position, unrotated and untinted. The elliptical pictures get a 1.5 multiplier on
 * ResScale_V2 and the rest 1.0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace ContentSys.ContentCtrl.Ctt.Bullet
{
    public class Shot : BaseContentMgr
    {
        /// <summary>
        /// The sheet loaded from _shot; every picture below shares it.
        /// </summary>
        private Texture2D texTemp;

        public PicM_OnePic Pic_BltElps_Red;
        public PicM_OnePic Pic_BltElps_Orange;
        public PicM_OnePic Pic_BltElps_Yellow;
        public PicM_OnePic Pic_BltElps_Green;

        public PicM_OnePic Pic_BltSmallRed;
        public PicM_OnePic Pic_BltBigRed;

        public PicM_OnePic Pic_BltSmallPurple;
        public PicM_OnePic Pic_BltBigPurple;

        public PicM_OnePic Pic_BltSmallSmallRed;


        public Shot(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr)
            : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            texTemp = _cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_Bullet/_shot");

            Pic_BltElps_Red = new PicM_OnePic();

            Pic_BltElps_Red = new PicM_OnePic();
            Pic_BltElps_Red._01Texture = texTemp;
            // An 8x14 cut-out on row y = 41, whose centre (4, 7) comes from integer halves of
            // width and height; the four ellipse colours differ only in x: 1, 21, 41 and 91.
            Pic_BltElps_Red._02Rec = new Microsoft.Xna.Framework.Rectangle(1, 41, 8, 14);
            Pic_BltElps_Red._03Center = new Vector2(Pic_BltElps_Red._02Rec.Width / 2, Pic_BltElps_Red._02Rec.Height / 2);
            // With ResScale_V2 (1, 1), the 8x14 cut-out draws at 12x21 pixels.
            Pic_BltElps_Red._04Scale = 1.5f * ResScale_V2;

            Pic_BltElps_Green = new PicM_OnePic();

            Pic_BltElps_Green = new PicM_OnePic();
            Pic_BltElps_Green._01Texture = texTemp;
            Pic_BltElps_Green._02Rec = new Microsoft.Xna.Framework.Rectangle(41, 41, 8, 14);
            Pic_BltElps_Green._03Center = new Vector2(Pic_BltElps_Green._02Rec.Width / 2, Pic_BltElps_Green._02Rec.Height / 2);
            Pic_BltElps_Green._04Scale = 1.5f * ResScale_V2;

            Pic_BltElps_Orange = new PicM_OnePic();

            Pic_BltElps_Orange = new PicM_OnePic();
            Pic_BltElps_Orange._01Texture = texTemp;
            Pic_BltElps_Orange._02Rec = new Microsoft.Xna.Framework.Rectangle(91, 41, 8, 14);
            Pic_BltElps_Orange._03Center = new Vector2(Pic_BltElps_Orange._02Rec.Width / 2, Pic_BltElps_Orange._02Rec.Height / 2);
            Pic_BltElps_Orange._04Scale = 1.5f * ResScale_V2;

            Pic_BltElps_Yellow = new PicM_OnePic();

            Pic_BltElps_Yellow = new PicM_OnePic();
            Pic_BltElps_Yellow._01Texture = texTemp;
            Pic_BltElps_Yellow._02Rec = new Microsoft.Xna.Framework.Rectangle(21, 41, 8, 14);
            Pic_BltElps_Yellow._03Center = new Vector2(Pic_BltElps_Yellow._02Rec.Width / 2, Pic_BltElps_Yellow._02Rec.Height / 2);
            Pic_BltElps_Yellow._04Scale = 1.5f * ResScale_V2;

            Pic_BltSmallRed = new PicM_OnePic();
            Pic_BltSmallRed._01Texture = texTemp;
            // A 14x14 cut-out with centre (7, 7), drawn at ResScale_V2 alone.
            Pic_BltSmallRed._02Rec = new Microsoft.Xna.Framework.Rectangle(1, 57, 14, 14);
            Pic_BltSmallRed._03Center = new Vector2(Pic_BltSmallRed._02Rec.Width / 2, Pic_BltSmallRed._02Rec.Height / 2);
            Pic_BltSmallRed._04Scale = 1.0f * ResScale_V2;

            Pic_BltBigRed = new PicM_OnePic();
            Pic_BltBigRed._01Texture = texTemp;
            // A 24x24 cut-out with centre (12, 12); the big purple one lies on the same row at x =
            // 216.
            Pic_BltBigRed._02Rec = new Microsoft.Xna.Framework.Rectangle(0, 168, 24, 24);
            Pic_BltBigRed._03Center = new Vector2(Pic_BltBigRed._02Rec.Width / 2, Pic_BltBigRed._02Rec.Height / 2);
            Pic_BltBigRed._04Scale = 1.0f * ResScale_V2;

            Pic_BltSmallPurple = new PicM_OnePic();
            Pic_BltSmallPurple._01Texture = texTemp;
            // Same row and size as the small red one, 160 pixels to its right.
            Pic_BltSmallPurple._02Rec = new Microsoft.Xna.Framework.Rectangle(161, 57, 14, 14);
            Pic_BltSmallPurple._03Center = new Vector2(Pic_BltSmallPurple._02Rec.Width / 2, Pic_BltSmallPurple._02Rec.Height / 2);
            Pic_BltSmallPurple._04Scale = 1.0f * ResScale_V2;

            Pic_BltBigPurple = new PicM_OnePic();
            Pic_BltBigPurple._01Texture = texTemp;
            Pic_BltBigPurple._02Rec = new Microsoft.Xna.Framework.Rectangle(216, 168, 24, 24);
            Pic_BltBigPurple._03Center = new Vector2(Pic_BltBigPurple._02Rec.Width / 2, Pic_BltBigPurple._02Rec.Height / 2);
            Pic_BltBigPurple._04Scale = 1.0f * ResScale_V2;

            Pic_BltSmallSmallRed = new PicM_OnePic();
            Pic_BltSmallSmallRed._01Texture = texTemp;
            // The smallest cut-out, 10x10 starting one pixel in from the sheet's top-left corner,
            // with centre (5, 5).
            Pic_BltSmallSmallRed._02Rec = new Microsoft.Xna.Framework.Rectangle(1, 1, 10, 10);
            Pic_BltSmallSmallRed._03Center = new Vector2(Pic_BltSmallSmallRed._02Rec.Width / 2, Pic_BltSmallSmallRed._02Rec.Height / 2);
            Pic_BltSmallSmallRed._04Scale = 1.0f * ResScale_V2;
        }

        /// <summary>
        /// The origin is the stored centre, so the picture is centred on _p; rotation 0 and white
        /// draw it exactly as cut.
        /// </summary>
        public void DrawBig红(Vector2 _p, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            _sb.Draw(Pic_BltBigRed._01Texture, _p, Pic_BltBigRed._02Rec, Color.White, 0f, Pic_BltBigRed._03Center, Pic_BltBigRed._04Scale,
                Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }

        public void DrawBig紫(Vector2 _p, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            _sb.Draw(Pic_BltBigPurple._01Texture, _p, Pic_BltBigPurple._02Rec, Color.White, 0f, Pic_BltBigPurple._03Center, Pic_BltBigPurple._04Scale,
                Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }

        public void DrawSmall红(Vector2 _p, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            _sb.Draw(Pic_BltSmallRed._01Texture, _p, Pic_BltSmallRed._02Rec, Color.White, 0f, Pic_BltSmallRed._03Center, Pic_BltSmallRed._04Scale,
                Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }

        /// <summary>
        /// With ResScale_V2 (2, 2), the 10x10 picture covers 20x20 pixels centred on _p.
        /// </summary>
        public void DrawSmallSmall红(Vector2 _p, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            _sb.Draw(Pic_BltSmallSmallRed._01Texture, _p, Pic_BltSmallSmallRed._02Rec, Color.White, 0f, Pic_BltSmallSmallRed._03Center, Pic_BltSmallSmallRed._04Scale,
                Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }
    }
}
