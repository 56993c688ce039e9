/*
 * Builds a six-frame picture at half the resolution scale. After BuildOthers, it replaces the
 * source rectangle with a cropped one based on the first frame's size.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace ContentSys.ContentCtrl.Ctt.Enemy
{
    public class Eny七星瓢虫 : BaseContentMgr
    {

        public PicM_PicsFrms Pic;
        public Eny七星瓢虫(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr) : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyqixingpiaochong/1"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyqixingpiaochong/2"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyqixingpiaochong/3"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyqixingpiaochong/4"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyqixingpiaochong/5"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyqixingpiaochong/6"));
            Pic._04Scale = 0.5f*ResScale_V2;

            // BuildOthers runs before the rectangle below is written, so the cropped rectangle is
            // what _02Rec holds once construction ends.
            Pic.BuildOthers();
            // The rectangle keeps the top-left 80% of the width and 65% of the height of frame 0:
            // a 100×80 texture gives 80×52, and the product is truncated by the int cast.
            Pic._02Rec = new Rectangle(0, 0, (int)(Pic._01Texture[0].Width * .8f), (int)(Pic._01Texture[0].Height * .65f));

        }

    }
}
