/*
 * Builds a multi-frame picture from eight textures in the Act1 folder, appended in order 1 to 8,
 * so list index n holds file n+1. Both constructors load the same frames. The second multiplies
 * the resolution scale by a caller factor before BuildOthers runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace ContentSys.ContentCtrl.Ctt.Enemy
{
    public class BOSS太空巨蜂Act1 : BaseContentMgr
    {
        public PicM_PicsFrms Pic;
        public BOSS太空巨蜂Act1(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr) : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufengAct1/1"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufengAct1/2"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufengAct1/3"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufengAct1/4"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufengAct1/5"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufengAct1/6"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufengAct1/7"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufengAct1/8"));
            // Scale is ResScale_V2 unchanged: (1.5, 1.5) stays (1.5, 1.5).
            Pic._04Scale = 1f*ResScale_V2;
            Pic.BuildOthers();
        }

        /// <summary>
        /// This overload follows the same sequence as the constructor above, except for the scale
        /// line.
        /// </summary>
        public BOSS太空巨蜂Act1(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr, float _scale)
            : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufengAct1/1"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufengAct1/2"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufengAct1/3"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufengAct1/4"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufengAct1/5"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufengAct1/6"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufengAct1/7"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufengAct1/8"));
            // With _scale 0.5 and ResScale_V2 (2, 1) the scale becomes (1, 0.5); the factor is
            // applied before BuildOthers so that call sees it.
            Pic._04Scale = 1f*_scale*ResScale_V2;
            Pic.BuildOthers();
        }
    }
}
