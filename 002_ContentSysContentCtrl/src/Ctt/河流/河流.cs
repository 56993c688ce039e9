/*
 * Holds two single-image textures and offers four draw calls, drawing each image either plainly or
 * horizontally flipped with the rotation c0360.ro[180]. Every draw uses the image's precomputed
 * center as its origin and takes position, color and scale from the caller.
 */
using AldeRen;
using static AldeRen.Cir;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ContentSys.ContentCtrl.Ctt.河流
{
    public class 波纹1 : BaseContentMgr
    {
        public PicM_OnePic pic1;
        public PicM_OnePic pic2;
        public 波纹1(string _Prefix1, Vector2 _ResScale_V2, Microsoft.Xna.Framework.Content.ContentManager _cttMgr)
            : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            pic1 = new PicM_OnePic();
            pic2 = new PicM_OnePic();

            pic1 = new PicM_OnePic();
            // The source rectangle covers the whole texture. Center and origin use integer halves,
            // so a 65 by 33 texture gets (32, 16).
            pic1._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/bowen1/01");
            pic1._02Rec = new Rectangle(0, 0, pic1._01Texture.Width, pic1._01Texture.Height);
            pic1._03Center = new Vector2(pic1._01Texture.Width / 2, pic1._01Texture.Height / 2);
            pic1._04Scale = 1f * ResScale_V2;
            pic1._05Origin = new Vector2(pic1._01Texture.Width / 2, pic1._01Texture.Height / 2);

            pic2 = new PicM_OnePic();
            pic2._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/bowen1/02");
            pic2._02Rec = new Rectangle(0, 0, pic2._01Texture.Width, pic2._01Texture.Height);
            pic2._03Center = new Vector2(pic2._01Texture.Width / 2, pic2._01Texture.Height / 2);
            pic2._04Scale = 1f * ResScale_V2;
            pic2._05Origin = new Vector2(pic2._01Texture.Width / 2, pic2._01Texture.Height / 2);
        }
        public void Draw_1(Vector2 _p, SpriteBatch _sb, Color _c, float _scale)
        {
            // The scale argument comes from the caller, not from pic1._04Scale, and the layer
            // depth is always 0.
            _sb.Draw(pic1._01Texture, _p, pic1._02Rec, _c, 0f, pic1._03Center, _scale, SpriteEffects.None, 0f);
        }
        public void Draw_1_水平翻转再旋转180度(Vector2 _p, SpriteBatch _sb, Color _c, float _scale)
        {
            // Combines SpriteEffects.FlipHorizontally with the rotation c0360.ro[180] about the
            // same center, so the image turns in place rather than around a corner.
            _sb.Draw(pic1._01Texture, _p, pic1._02Rec, _c, c0360.ro[180], pic1._03Center, _scale, SpriteEffects.FlipHorizontally, 0f);
        }

        public void Draw_2(Vector2 _p, SpriteBatch _sb, Color _c, float _scale)
        {
            _sb.Draw(pic2._01Texture, _p, pic2._02Rec, _c, 0f, pic2._03Center, _scale, SpriteEffects.None, 0f);
        }
        public void Draw_2_水平翻转再旋转180度(Vector2 _p, SpriteBatch _sb, Color _c, float _scale)
        {
            _sb.Draw(pic2._01Texture, _p, pic2._02Rec, _c, c0360.ro[180], pic2._03Center, _scale, SpriteEffects.FlipHorizontally, 0f);
        }
    }
}
