/*
 * Loads one texture into a PicM_OnePic at construction and draws it whole, centered on a point the
 * caller chooses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ContentSys.ContentCtrl.Ctt.河流
{
    public class 河流底 : BaseContentMgr
    {
        public PicM_OnePic pic;
        public 河流底(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr)
            : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            pic = new PicM_OnePic();
            pic._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/heliudi01");
            // _02Rec covers the whole image, and the center uses integer division. For example, a
            // 1920 by 1080 texture gives (960, 540).
            pic._02Rec = new Rectangle(0, 0, pic._01Texture.Width, pic._01Texture.Height);
            pic._03Center = new Vector2(pic._01Texture.Width / 2, pic._01Texture.Height / 2);
            pic._04Scale = 1f * ResScale_V2;
            pic._05Origin = new Vector2(pic._01Texture.Width / 2, pic._01Texture.Height / 2);

        }

        /// <summary>
        /// The size comes from _scale, not from pic._04Scale. Rotation and layer depth are both
        /// fixed at 0.
        /// </summary>
        public void Draw(Vector2 _p, float _scale, SpriteBatch _sb, Color _c)
        {
            _sb.Draw(pic._01Texture, _p, pic._02Rec, _c, 0, pic._03Center, _scale, SpriteEffects.None, 0);
        }
    }
}
