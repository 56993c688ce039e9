/*
 * Builds a multi-frame picture for this boss from eight textures in one folder, appended in file
 * order 1 to 8. The two constructors load the same files. They differ only in the scale written
 * before BuildOthers: the first uses ResScale_V2 alone, and the second multiplies it by a caller
 * factor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace ContentSys.ContentCtrl.Ctt.Enemy
{
    public class BOSS太空巨蜂 : BaseContentMgr
    {
        public PicM_PicsFrms Pic;
        public BOSS太空巨蜂(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr) : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufeng/1"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufeng/2"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufeng/3"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufeng/4"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufeng/5"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufeng/6"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufeng/7"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufeng/8"));
            // Scale 1 times ResScale_V2: (2, 2) stays (2, 2).
            Pic._04Scale = 1f*ResScale_V2;
            // This runs after the frames and scale are set, so it is always the final step of
            // construction.
            Pic.BuildOthers();
        }

        /// <summary>
        /// The ContentManager returns its cached asset when the same name is loaded again, so these
        /// eight loads reuse textures already loaded under the same names.
        /// </summary>
        public BOSS太空巨蜂(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr,float _scale) : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufeng/1"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufeng/2"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufeng/3"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufeng/4"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufeng/5"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufeng/6"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufeng/7"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSStaikongjufeng/8"));
            // The caller factor multiplies both axes: _scale 1.5 with ResScale_V2 (2, 2) gives (3,
            // 3); a _scale of 0 gives a zero scale.
            Pic._04Scale = 1f * _scale * ResScale_V2;
            Pic.BuildOthers();
        }
    }
}
