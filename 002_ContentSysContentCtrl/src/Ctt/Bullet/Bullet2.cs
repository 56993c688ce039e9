/*
 * Loads two bullet sheets and slices them into animation frame lists and one single picture, each
 * frame a PicM_OnePic holding texture, source rectangle, centre and scale. The constructor loads
 * both textures first, then the Init methods fill the lists; they read t1, t2 and ResScale_V2, so
 * that order must stay. Draw methods pick a frame by index from a list and draw it centred on a
 * position with a caller rotation, and some overloads add a scale factor and tint. Adding or
 * removing list entries changes which indices the draw methods accept.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace ContentSys.ContentCtrl.Ctt.Bullet
{
    public class Bullet2 : BaseContentMgr
    {
        /// <summary>
        /// Sheet loaded from BULLET2; every frame in the lists below points to this texture.
        /// </summary>
        private Texture2D t1;
        /// <summary>
        /// Sheet loaded from BULLET5; only the single picture t5 uses it.
        /// </summary>
        private Texture2D t2;
        private PicM_OnePic t5;

        /// <summary>
        /// The T2 lists get eight frames each, T3 four each and T4_Red eight; index i in a list is
        /// frame i in left-to-right order on the sheet.
        /// </summary>
        public List<PicM_OnePic> T2_Red = new List<PicM_OnePic>();
        public List<PicM_OnePic> T2_Green = new List<PicM_OnePic>();
        public List<PicM_OnePic> T2_Blue = new List<PicM_OnePic>();
        public List<PicM_OnePic> T2_Yellow = new List<PicM_OnePic>();
        public List<PicM_OnePic> T3_Red = new List<PicM_OnePic>();
        public List<PicM_OnePic> T3_Green = new List<PicM_OnePic>();
        public List<PicM_OnePic> T3_Blue = new List<PicM_OnePic>();
        public List<PicM_OnePic> T3_Yellow = new List<PicM_OnePic>();
        public List<PicM_OnePic> T4_Red = new List<PicM_OnePic>();

        public Bullet2(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr)
            : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            t1 = _cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_Bullet/BULLET2");
            t2 = _cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_Bullet/BULLET5");

            // Init_T5 reads t2.Width and t2.Height, so t2 must be loaded above; the other three
            // read t1.
            Init_T2();
            Init_T3();
            Init_T4();
            Init_T5();
        }

        private void Init_T2()
        {
            // A fresh PicM_OnePic is created before each Add, so every list entry is its own
            // object even though the variable is reused.
            PicM_OnePic _ = null;

            // i runs from 8 to 15, giving eight 32x32 frames at x = 256, 288, ... 480; the four
            // colours sit in rows y = 128, 160, 192 and 224.
            for (int i = 8; i <= 15; i++)
            {
                _ = new PicM_OnePic();
                _._01Texture = t1;
                _._02Rec = new Microsoft.Xna.Framework.Rectangle(32 * i, 128, 32, 32);
                // 32 / 2 = 16, so every frame's centre is (16, 16) and it is drawn centred on the
                // draw position.
                _._03Center = new Vector2(_._02Rec.Width / 2, _._02Rec.Height / 2);
                _._04Scale = ResScale_V2;
                T2_Red.Add(_);

                _ = new PicM_OnePic();
                _._01Texture = t1;
                _._02Rec = new Microsoft.Xna.Framework.Rectangle(32 * i, 160, 32, 32);
                _._03Center = new Vector2(_._02Rec.Width / 2, _._02Rec.Height / 2);
                _._04Scale = ResScale_V2;
                T2_Green.Add(_);

                _ = new PicM_OnePic();
                _._01Texture = t1;
                _._02Rec = new Microsoft.Xna.Framework.Rectangle(32 * i, 192, 32, 32);
                _._03Center = new Vector2(_._02Rec.Width / 2, _._02Rec.Height / 2);
                _._04Scale = ResScale_V2;
                T2_Blue.Add(_);

                _ = new PicM_OnePic();
                _._01Texture = t1;
                _._02Rec = new Microsoft.Xna.Framework.Rectangle(32 * i, 224, 32, 32);
                _._03Center = new Vector2(_._02Rec.Width / 2, _._02Rec.Height / 2);
                _._04Scale = ResScale_V2;
                T2_Yellow.Add(_);
            }
        }

        private void Init_T3()
        {
            PicM_OnePic _ = null;

            // x = 128 + 32 * i gives four frames at x = 128, 160, 192 and 224 in the same four
            // colour rows as T2, directly left of the T2 frames.
            for (int i = 0; i < 4; i++)
            {
                _ = new PicM_OnePic();
                _._01Texture = t1;
                _._02Rec = new Microsoft.Xna.Framework.Rectangle(128 + 32 * i, 128, 32, 32);
                _._03Center = new Vector2(_._02Rec.Width / 2, _._02Rec.Height / 2);
                _._04Scale = ResScale_V2;
                T3_Red.Add(_);

                _ = new PicM_OnePic();
                _._01Texture = t1;
                _._02Rec = new Microsoft.Xna.Framework.Rectangle(128 + 32 * i, 160, 32, 32);
                _._03Center = new Vector2(_._02Rec.Width / 2, _._02Rec.Height / 2);
                _._04Scale = ResScale_V2;
                T3_Green.Add(_);

                _ = new PicM_OnePic();
                _._01Texture = t1;
                _._02Rec = new Microsoft.Xna.Framework.Rectangle(128 + 32 * i, 192, 32, 32);
                _._03Center = new Vector2(_._02Rec.Width / 2, _._02Rec.Height / 2);
                _._04Scale = ResScale_V2;
                T3_Blue.Add(_);

                _ = new PicM_OnePic();
                _._01Texture = t1;
                _._02Rec = new Microsoft.Xna.Framework.Rectangle(128 + 32 * i, 224, 32, 32);
                _._03Center = new Vector2(_._02Rec.Width / 2, _._02Rec.Height / 2);
                _._04Scale = ResScale_V2;
                T3_Yellow.Add(_);
            }
        }

        private void Init_T4()
        {
            PicM_OnePic _ = null;

            _ = new PicM_OnePic();
            _._01Texture = t1;
            // Each x is 32 * 8 - 1 = 255 plus a 32-pixel step, so the eight frames start at 255,
            // 287, ... 479, one pixel left of the T2_Red frames on row 128.
            _._02Rec = new Microsoft.Xna.Framework.Rectangle(0 + 32 * 8 - 1, 128, 32, 32);
            _._03Center = new Vector2(_._02Rec.Width / 2, _._02Rec.Height / 2);
            _._04Scale = ResScale_V2;
            T4_Red.Add(_);

            _ = new PicM_OnePic();
            _._01Texture = t1;
            _._02Rec = new Microsoft.Xna.Framework.Rectangle(32 + 32 * 8 - 1, 128, 32, 32);
            _._03Center = new Vector2(_._02Rec.Width / 2, _._02Rec.Height / 2);
            _._04Scale = ResScale_V2;
            T4_Red.Add(_);

            _ = new PicM_OnePic();
            _._01Texture = t1;
            _._02Rec = new Microsoft.Xna.Framework.Rectangle(64 + 32 * 8 - 1, 128, 32, 32);
            _._03Center = new Vector2(_._02Rec.Width / 2, _._02Rec.Height / 2);
            _._04Scale = ResScale_V2;
            T4_Red.Add(_);

            _ = new PicM_OnePic();
            _._01Texture = t1;
            _._02Rec = new Microsoft.Xna.Framework.Rectangle(96 + 32 * 8 - 1, 128, 32, 32);
            _._03Center = new Vector2(_._02Rec.Width / 2, _._02Rec.Height / 2);
            _._04Scale = ResScale_V2;
            T4_Red.Add(_);

            _ = new PicM_OnePic();
            _._01Texture = t1;
            _._02Rec = new Microsoft.Xna.Framework.Rectangle(128 + 32 * 8 - 1, 128, 32, 32);
            _._03Center = new Vector2(_._02Rec.Width / 2, _._02Rec.Height / 2);
            _._04Scale = ResScale_V2;
            T4_Red.Add(_);

            _ = new PicM_OnePic();
            _._01Texture = t1;
            _._02Rec = new Microsoft.Xna.Framework.Rectangle(160 + 32 * 8 - 1, 128, 32, 32);
            _._03Center = new Vector2(_._02Rec.Width / 2, _._02Rec.Height / 2);
            _._04Scale = ResScale_V2;
            T4_Red.Add(_);

            _ = new PicM_OnePic();
            _._01Texture = t1;
            _._02Rec = new Microsoft.Xna.Framework.Rectangle(192 + 32 * 8 - 1, 128, 32, 32);
            _._03Center = new Vector2(_._02Rec.Width / 2, _._02Rec.Height / 2);
            _._04Scale = ResScale_V2;
            T4_Red.Add(_);

            _ = new PicM_OnePic();
            _._01Texture = t1;
            _._02Rec = new Microsoft.Xna.Framework.Rectangle(224 + 32 * 8 - 1, 128, 32, 32);
            _._03Center = new Vector2(_._02Rec.Width / 2, _._02Rec.Height / 2);
            _._04Scale = ResScale_V2;
            T4_Red.Add(_);
        }

        private void Init_T5()
        {
            t5 = new PicM_OnePic();
            t5._01Texture = t2;
            // The rectangle covers the top-left quarter of t2; integer division drops the
            // remainder, so a 65x65 texture gives a 32x32 rectangle.
            t5._02Rec = new Microsoft.Xna.Framework.Rectangle(0, 0, t2.Width / 2, t2.Height / 2);
            // The centre is taken from the rectangle's size, not from the whole texture's. For a
            // 64x64 texture, it is (16, 16).
            t5._03Center = new Vector2(t5._02Rec.Width / 2, t5._02Rec.Height / 2);
            // The stored scale equals ResScale_V2; DrawT5 multiplies it by its own factor.
            t5._04Scale = 1.0f * ResScale_V2;
        }

        /// <summary>
        /// _i must be 0 to 7 for the T2 lists, since any other index makes the List indexer throw
        /// ArgumentOutOfRangeException. _ro is a rotation in radians about the frame centre.
        /// </summary>
        public void DrawT2_Red(Vector2 _p, int _i, float _ro, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            _sb.Draw(T2_Red[_i]._01Texture, _p, T2_Red[_i]._02Rec, Color.White, _ro, T2_Red[_i]._03Center, T2_Red[_i]._04Scale,
                   Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }

        public void DrawT2_Green(Vector2 _p, int _i, float _ro, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            _sb.Draw(T2_Green[_i]._01Texture, _p, T2_Green[_i]._02Rec, Color.White, _ro, T2_Green[_i]._03Center, T2_Green[_i]._04Scale,
                   Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }

        public void DrawT2_Blue(Vector2 _p, int _i, float _ro, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            _sb.Draw(T2_Blue[_i]._01Texture, _p, T2_Blue[_i]._02Rec, Color.White, _ro, T2_Blue[_i]._03Center, T2_Blue[_i]._04Scale,
                   Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }

        public void DrawT2_Yellow(Vector2 _p, int _i, float _ro, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            _sb.Draw(T2_Yellow[_i]._01Texture, _p, T2_Yellow[_i]._02Rec, Color.White, _ro, T2_Yellow[_i]._03Center, T2_Yellow[_i]._04Scale,
                   Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }

        /// <summary>
        /// The T3 lists hold four frames, so _i runs from 0 to 3 here.
        /// </summary>
        public void DrawT3_Red(Vector2 _p, int _i, float _ro, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            _sb.Draw(T3_Red[_i]._01Texture, _p, T3_Red[_i]._02Rec, Color.White, _ro, T3_Red[_i]._03Center, T3_Red[_i]._04Scale,
                 Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }

        /// <summary>
        /// Multiplies the stored scale by _scl; with _scl 0.5 and a stored (1, 1), the 32x32 frame
        /// draws at 16x16.
        /// </summary>
        public void DrawT3_Red(Vector2 _p, int _i, float _ro, float _scl, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            _sb.Draw(T3_Red[_i]._01Texture, _p, T3_Red[_i]._02Rec, Color.White, _ro, T3_Red[_i]._03Center, T3_Red[_i]._04Scale * _scl,
                 Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }

        /// <summary>
        /// Uses the tint _c in place of white; passing white leaves the texture colours unchanged.
        /// </summary>
        public void DrawT3_Red(Vector2 _p, int _i, float _ro, float _scl, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb, Color _c)
        {
            _sb.Draw(T3_Red[_i]._01Texture, _p, T3_Red[_i]._02Rec, _c, _ro, T3_Red[_i]._03Center, T3_Red[_i]._04Scale * _scl,
                 Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }

        public void DrawT3_Green(Vector2 _p, int _i, float _ro, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            _sb.Draw(T3_Green[_i]._01Texture, _p, T3_Green[_i]._02Rec, Color.White, _ro, T3_Green[_i]._03Center, T3_Green[_i]._04Scale,
                 Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }

        public void DrawT3_Blue(Vector2 _p, int _i, float _ro, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            _sb.Draw(T3_Blue[_i]._01Texture, _p, T3_Blue[_i]._02Rec, Color.White, _ro, T3_Blue[_i]._03Center, T3_Blue[_i]._04Scale,
                 Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }

        public void DrawT3_Yellow(Vector2 _p, int _i, float _ro, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            _sb.Draw(T3_Yellow[_i]._01Texture, _p, T3_Yellow[_i]._02Rec, Color.White, _ro, T3_Yellow[_i]._03Center, T3_Yellow[_i]._04Scale,
                 Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }

        /// <summary>
        /// Draws the single t5 picture; unlike the list draws it takes no index, and both the scale
        /// factor and the tint are required.
        /// </summary>
        public void DrawT5(Vector2 _p, float _ro, float _scl, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb, Color _c)
        {
            _sb.Draw(t5._01Texture, _p, t5._02Rec, _c, _ro, t5._03Center, t5._04Scale * _scl,
                   Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }
    }
}
