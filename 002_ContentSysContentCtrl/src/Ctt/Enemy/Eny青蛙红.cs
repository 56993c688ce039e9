/*
 * Builds a six-frame picture from files 001 to 006, sets a scale of 1.2 times the resolution scale
 * and a shadow adjustment, and then calls BuildOthers. The source rectangle is left to that call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;


namespace ContentSys.ContentCtrl.Ctt.Enemy
{
    public class Eny青蛙红 : BaseContentMgr
    {
        public PicM_PicsFrms Pic;

        
        public Eny青蛙红(string _Prefix1, Vector2 _ResScale_V2,ContentManager _cttMgr) : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyqingwahong/001"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyqingwahong/002"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyqingwahong/003"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyqingwahong/004"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyqingwahong/005"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyqingwahong/006"));
            
            // A ResScale_V2 of (1, 1) gives (1.2, 1.2).
            Pic._04Scale = 1.2f*ResScale_V2;
            // _11ShadowAdj is a Vector2 tied to resolution: ResScale_V2 (2, 2) gives (40, 40).
            Pic._11ShadowAdj = 20 * ResScale_V2;
            Pic.BuildOthers();

        }
    }
}
