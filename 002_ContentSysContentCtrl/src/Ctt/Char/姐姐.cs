/*
 * Loads a twenty-frame animated sprite set from the content pipeline into one PicM_PicsFrms. It
 * scales the set by a class-wide default times the resolution scale, then finishes it with
 * BuildOthers. All of this happens in the constructor, so the instance is ready as soon as it
 * exists.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace ContentSys.ContentCtrl.Ctt.Char
{
    public class 姐姐 : BaseContentMgr
    {
        /// <summary>
        /// Shared by every instance but read only inside the constructor, so changing it affects
        /// only objects built afterwards. With a resolution scale of (2, 2), the frame scale
        /// becomes (0.68, 0.68).
        /// </summary>
        public static float dftScale=0.34f;
        public PicM_PicsFrms Pic;
        public 姐姐(string _Prefix1, Vector2 _ResScale_V2, Microsoft.Xna.Framework.Content.ContentManager _cttMgr)
            : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            // Frames are appended in file order, so list index 0 holds 01 and index 19 holds 20. A
            // missing asset makes Load throw and the constructor fail.
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/01"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/02"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/03"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/04"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/05"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/06"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/07"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/08"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/09"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/10"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/11"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/12"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/13"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/14"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/15"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/16"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/17"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/18"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/19"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSjie/20"));

            Pic._04Scale = dftScale*ResScale_V2;

            // Called last, once all frames and the scale are in place.
            Pic.BuildOthers();
        }
    }
}
