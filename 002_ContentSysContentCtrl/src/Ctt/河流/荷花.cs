/*
 * Loads four separate images in the constructor, each set up by its own Init method with a
 * full-texture source rectangle and a centered origin. The four Draw_PicN methods forward to
 * Draw_Sub, which draws the chosen image at a caller-given position, scale, color and rotation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ContentSys.ContentCtrl.Ctt.河流
{
    public class 荷花 : BaseContentMgr
    {
        public PicM_OnePic pic1;
        public PicM_OnePic pic2;
        public PicM_OnePic pic3;
        public PicM_OnePic pic4;
        public 荷花(string _Prefix1, Vector2 _ResScale_V2, Microsoft.Xna.Framework.Content.ContentManager _cttMgr)
            : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            // Each Init method builds a new PicM_OnePic and sets only its own field, so the four
            // calls could run in any order. A missing asset throws from Load and aborts
            // construction.
            Init_Pic1(_cttMgr);
            Init_Pic2(_cttMgr);
            Init_Pic3(_cttMgr);
            Init_Pic4(_cttMgr);
        }

        private void Init_Pic1(Microsoft.Xna.Framework.Content.ContentManager _cttMgr)
        {
            pic1 = new PicM_OnePic();
            pic1._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_hehua/01");
            pic1._02Rec = new Rectangle(0, 0, pic1._01Texture.Width, pic1._01Texture.Height);
            // Width / 2 and Height / 2 are integer divisions done before conversion to float, so a
            // width of 101 yields a center x of 50, not 50.5.
            pic1._03Center = new Vector2(pic1._01Texture.Width / 2, pic1._01Texture.Height / 2);
            // Stored for callers; Draw_Sub itself takes its scale from its argument instead.
            pic1._04Scale = 1f * ResScale_V2;
            pic1._05Origin = new Vector2(pic1._01Texture.Width / 2, pic1._01Texture.Height / 2);
        }
        private void Init_Pic2(Microsoft.Xna.Framework.Content.ContentManager _cttMgr)
        {
            pic2 = new PicM_OnePic();
            pic2._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_hehua/02");
            pic2._02Rec = new Rectangle(0, 0, pic2._01Texture.Width, pic2._01Texture.Height);
            pic2._03Center = new Vector2(pic2._01Texture.Width / 2, pic2._01Texture.Height / 2);
            pic2._04Scale = 1f * ResScale_V2;
            pic2._05Origin = new Vector2(pic2._01Texture.Width / 2, pic2._01Texture.Height / 2);
        }
        private void Init_Pic3(Microsoft.Xna.Framework.Content.ContentManager _cttMgr)
        {
            pic3 = new PicM_OnePic();
            pic3._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_hehua/03");
            pic3._02Rec = new Rectangle(0, 0, pic3._01Texture.Width, pic3._01Texture.Height);
            pic3._03Center = new Vector2(pic3._01Texture.Width / 2, pic3._01Texture.Height / 2);
            pic3._04Scale = 1f * ResScale_V2;
            pic3._05Origin = new Vector2(pic3._01Texture.Width / 2, pic3._01Texture.Height / 2);
        }
        private void Init_Pic4(Microsoft.Xna.Framework.Content.ContentManager _cttMgr)
        {
            pic4 = new PicM_OnePic();
            pic4._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_hehua/04");
            pic4._02Rec = new Rectangle(0, 0, pic4._01Texture.Width, pic4._01Texture.Height);
            pic4._03Center = new Vector2(pic4._01Texture.Width / 2, pic4._01Texture.Height / 2);
            pic4._04Scale = 1f * ResScale_V2;
            pic4._05Origin = new Vector2(pic4._01Texture.Width / 2, pic4._01Texture.Height / 2);
        }

        /// <summary>
        /// The rotation _ro goes straight to SpriteBatch.Draw in radians and turns the image about
        /// pic1._03Center.
        /// </summary>
        public void Draw_Pic1(Vector2 _p,float _scale,SpriteBatch _sb,Color _c,float _ro)
        {
            Draw_Sub(pic1,_p,_scale,_sb,_c,_ro);
        }
        public void Draw_Pic2(Vector2 _p, float _scale, SpriteBatch _sb, Color _c, float _ro)
        {
            Draw_Sub(pic2, _p, _scale, _sb, _c, _ro);
        }
        public void Draw_Pic3(Vector2 _p, float _scale, SpriteBatch _sb, Color _c, float _ro)
        {
            Draw_Sub(pic3, _p, _scale, _sb, _c, _ro);
        }
        public void Draw_Pic4(Vector2 _p, float _scale, SpriteBatch _sb, Color _c, float _ro)
        {
            Draw_Sub(pic4, _p, _scale, _sb, _c, _ro);
        }

        /// <summary>
        /// Public so any PicM_OnePic can be drawn the same way. The origin is the stored center, no
        /// sprite effects are applied, and the layer depth is always 0.
        /// </summary>
        public void Draw_Sub(PicM_OnePic _pic, Vector2 _p, float _scale, SpriteBatch _sb, Color _c, float _ro)
        {
            _sb.Draw(_pic._01Texture, _p, _pic._02Rec, _c, _ro, _pic._03Center, _scale, SpriteEffects.None, 0f);
        }
    }
}
