/*
 * Loads six numbered textures for one enemy into the public Pic field, sets its scale and shadow
 * adjustment from ResScale_V2, then calls BuildOthers; no rectangle is set here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;


namespace ContentSys.ContentCtrl.Ctt.Enemy
{
    public class Eny青蛙: BaseContentMgr
    {
        public PicM_PicsFrms Pic;

        public Eny青蛙(string _Prefix1,
                    Vector2 _ResScale_V2
                    , ContentManager _cttMgr) : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            // Names run 001 to 006, and list order makes index 0 texture 001.
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyqingwa/001"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyqingwa/002"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyqingwa/003"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyqingwa/004"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyqingwa/005"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyqingwa/006"));
            // ResScale_V2 of (1, 1) gives a scale of (1.2, 1.2) and, on the next line, a shadow
            // adjustment of (20, 20).
            Pic._04Scale = 1.2f * ResScale_V2;
            Pic._11ShadowAdj = 20f * ResScale_V2;
            Pic.BuildOthers();
           
        }


    }
}
