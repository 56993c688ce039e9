/*
 * Builds a four-frame picture scaled to 0.6 of the resolution scale. It then sets the source
 * rectangle to a top-left crop of the first frame, after BuildOthers has run.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace ContentSys.ContentCtrl.Ctt.Enemy
{
    public class Eny蜜蜂 : BaseContentMgr
    {
        public PicM_PicsFrms Pic;

        public Eny蜜蜂(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr) : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enymifeng/1"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enymifeng/2"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enymifeng/3"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enymifeng/4"));
            Pic._04Scale = 0.6f*ResScale_V2;
            Pic.BuildOthers();
            // From frame 0's size: 64×64 gives (int)51.2 = 51 by (int)41.6 = 41.
            Pic._02Rec = new Rectangle(0, 0, (int)(Pic._01Texture[0].Width * .8f), (int)(Pic._01Texture[0].Height * .65f));
        }
    }
}
