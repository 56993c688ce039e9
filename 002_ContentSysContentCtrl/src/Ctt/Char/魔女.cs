/*
 * Loads twenty frame textures for one character into a single PicM_PicsFrms, in order from files
 * 01 to 20, sets its scale, then calls BuildOthers. BuildOthers runs only after the texture list
 * and scale are set, so any new frame or scale change belongs before that call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using System;

namespace ContentSys.ContentCtrl.Ctt.Char
{
    public class 魔女 : BaseContentMgr
    {
        /// <summary>
        /// A static default multiplier shared by all instances; it is read once in the constructor,
        /// so changing it affects only pictures built afterwards.
        /// </summary>
        public static float dftScale = 0.34f;

        /// <summary>
        /// The only picture this class holds; the constructor fills it completely.
        /// </summary>
        public PicM_PicsFrms Pic;

        public 魔女(
            string _Prefix1,
            Vector2 _ResScale_V2,
            ContentManager _cttMgr)
            : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            // Load order sets list order: index 0 holds file 01 and index 19 holds file 20, so
            // inserting a frame shifts every later index.
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/01"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/02"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/03"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/04"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/05"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/06"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/07"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/08"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/09"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/10"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/11"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/12"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/13"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/14"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/15"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/16"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/17"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/18"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/19"));
            Pic._01Texture.Add(_cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_EnemyPixel/BOSSmonv/20"));
            // With dftScale 0.34 and ResScale_V2 (2, 2), the stored scale is (0.68, 0.68).
            Pic._04Scale = dftScale * ResScale_V2;

            Pic.BuildOthers();
        }
    }
}
