/*
 * Builds an eight-frame picture at 0.2 of the resolution scale from files 1 to 8 in order. It then
 * overwrites the source rectangle with a crop of frame 0 once BuildOthers has run.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using AldeRen;

namespace ContentSys.ContentCtrl.Ctt.Enemy
{
    public class Eny蝴蝶2 : BaseContentMgr
    {
        public PicM_PicsFrms Pic;

        public Eny蝴蝶2(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr) : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyhudie2/1"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyhudie2/2"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyhudie2/3"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyhudie2/4"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyhudie2/5"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyhudie2/6"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyhudie2/7"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyhudie2/8"));

            Pic._04Scale = 0.2f * ResScale_V2;

            Pic.BuildOthers();
            // Frame 0 at 150×100 gives a 120×65 rectangle anchored at (0, 0), so the right and
            // bottom edges of each frame are left out.
            Pic._02Rec = new Rectangle(0, 0, (int)(Pic._01Texture[0].Width * .8f), (int)(Pic._01Texture[0].Height * .65f));
        }
    }
}
