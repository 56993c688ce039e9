/*
 * Loads eight numbered textures for one enemy through the ContentManager into the public Pic
 * field, sets its scale and shadow adjustment, and calls BuildOthers last. No rectangle is
 * assigned here, unlike the three loaders that set _02Rec after BuildOthers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;


namespace ContentSys.ContentCtrl.Ctt.Enemy
{
    public class Eny索伦之眼 : BaseContentMgr
    {
        public PicM_PicsFrms Pic;

        public Eny索伦之眼(string _Prefix1,
                    Vector2 _ResScale_V2
                    , ContentManager _cttMgr) : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            // Textures 1 to 8 are added in order, so index 0 is texture 1.
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enysuolunzhiyan/1"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enysuolunzhiyan/2"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enysuolunzhiyan/3"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enysuolunzhiyan/4"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enysuolunzhiyan/5"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enysuolunzhiyan/6"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enysuolunzhiyan/7"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enysuolunzhiyan/8"));
            Pic._04Scale = 1f * ResScale_V2;
            // Both values scale with ResScale_V2, so (0.5, 0.5) gives a scale of (0.5, 0.5) and a
            // shadow adjustment of (10, 10).
            Pic._11ShadowAdj =20f * ResScale_V2;
            Pic.BuildOthers();
        }


    }
}
