/*
 * Loads one bomb texture into a picture record that holds the full-frame source rectangle, the
 * centre origin and a scale tied to resolution. Both DrawBig overloads centre the sprite on the
 * given point and rotate it by the given angle; the second overload also scales it further.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace ContentSys.ContentCtrl.Ctt.Bomb
{
    public class BombOut : BaseContentMgr
    {
        public PicM_OnePic pic1;
        public BombOut(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr)
            : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            pic1 = new PicM_OnePic();
            pic1._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_Bomb/Bomb_Out");
            pic1._02Rec = new Rectangle(0, 0, pic1._01Texture.Width, pic1._01Texture.Height);
            pic1._03Center = new Vector2(pic1._01Texture.Width / 2f, pic1._01Texture.Height / 2f);
            // The scale is half of ResScale_V2 on each axis: (2, 2) gives (1, 1).
            pic1._04Scale = 0.5f * ResScale_V2;
        }
        public void DrawBig(Vector2 _p, SpriteBatch _sb, float _ro)
        {
            _sb.Draw(pic1._01Texture, _p, pic1._02Rec, Color.White, _ro, pic1._03Center, pic1._04Scale, SpriteEffects.None, 0);

        }
        /// <summary>
        /// _scalePrm multiplies per axis on top of the stored scale: a stored (0.5, 0.5) times (2,
        /// 1) draws at (1, 0.5).
        /// </summary>
        public void DrawBig(Vector2 _p, SpriteBatch _sb, float _ro,Vector2 _scalePrm)
        {
            _sb.Draw(pic1._01Texture, _p, pic1._02Rec, Color.White, _ro, pic1._03Center, pic1._04Scale*_scalePrm, SpriteEffects.None, 0);

        }
    }
}
