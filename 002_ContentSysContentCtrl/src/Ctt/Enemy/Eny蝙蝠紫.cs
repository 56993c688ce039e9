/*
 * Builds a four-frame picture from the Enybianfuzi folder at the full resolution scale. It then
 * replaces the source rectangle with a crop of frame 0 once BuildOthers is done.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace ContentSys.ContentCtrl.Ctt.Enemy
{
    public class Eny蝙蝠紫 : BaseContentMgr
    {
        public PicM_PicsFrms Pic;

        public Eny蝙蝠紫(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr)
            : base(_Prefix1, _ResScale_V2, _cttMgr)
        {

            Pic = new PicM_PicsFrms();
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enybianfuzi/01"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enybianfuzi/02"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enybianfuzi/03"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enybianfuzi/04"));
            Pic._04Scale = 1f*ResScale_V2;
            Pic.BuildOthers();
            // The crop takes only frame 0's size: 50×40 gives 40×26, so frames of another size use
            // the same rectangle.
            Pic._02Rec = new Rectangle(0, 0, (int)(Pic._01Texture[0].Width * .8f), (int)(Pic._01Texture[0].Height * .65f));

        }
    }
}
