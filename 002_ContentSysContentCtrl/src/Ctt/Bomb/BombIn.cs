/*
 * Loads one bomb texture through the content manager into a single picture record. The record
 * holds the full-frame source rectangle, the centre origin and a scale tied to resolution. Both
 * Draw overloads pass that record to SpriteBatch.Draw with a white tint, so the texture's own
 * colours are unchanged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using ContentSys.ContentCtrl;
using ContentSys.ContentCtrl.Ctt;

namespace ContentSys.ContentCtrl.Ctt.Bomb
{
    public class BombIn : BaseContentMgr
    {
        public PicM_OnePic pic1;
        public BombIn(string _Prefix1,Vector2 _ResScale_V2, ContentManager _cttMgr)
            : base(_Prefix1,_ResScale_V2,_cttMgr)
        {
            pic1 = new PicM_OnePic();
            // The asset path is built from the base class's Prefix1, not from the _Prefix1
            // parameter directly.
            pic1._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_Bomb/Bomb_In");
            pic1._02Rec = new Rectangle(0, 0, pic1._01Texture.Width, pic1._01Texture.Height);
            // A centre origin makes the sprite draw centred on the given position and rotate about
            // its middle.
            pic1._03Center = new Vector2(pic1._01Texture.Width / 2f, pic1._01Texture.Height / 2f);
            // The scale is a Vector2: a ResScale_V2 of (2, 1.5) gives (0.8, 0.6).
            pic1._04Scale = 0.4f*ResScale_V2;
        }
        public void Draw(Vector2 _pos, SpriteBatch _sb, float _ro)
        {
            _sb.Draw(pic1._01Texture, _pos, pic1._02Rec, Color.White, _ro, pic1._03Center, pic1._04Scale, SpriteEffects.None, 0);
        }
        /// <summary>
        /// This overload is the same as the one above with a rotation of zero.
        /// </summary>
        public void Draw(Vector2 _pos, SpriteBatch _sb )
        {
            _sb.Draw(pic1._01Texture, _pos, pic1._02Rec, Color.White, 0, pic1._03Center, pic1._04Scale, SpriteEffects.None, 0);
        }
    }
}
