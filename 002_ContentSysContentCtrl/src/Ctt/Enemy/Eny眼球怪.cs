/*
 * Builds one enemy's textures in its constructor: fifteen numbered textures are loaded through the
 * ContentManager into a PicM_PicsFrms kept in the public Pic field. Its scale is set before
 * BuildOthers is called, and its rectangle is assigned only after that call, from the first
 * texture's size.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;


namespace ContentSys.ContentCtrl.Ctt.Enemy
{
    public class Eny眼球怪 : BaseContentMgr
    {
        public PicM_PicsFrms Pic;

        public Eny眼球怪(string _Prefix1,
                    Vector2 _ResScale_V2
                    , ContentManager _cttMgr) : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            // Names are two-digit, 01 to 15, joined to the base class's Prefix1, and list order
            // makes index 0 texture 01. If any asset is missing, Load throws and no instance is
            // made.
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyyanqiuguai/01"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyyanqiuguai/02"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyyanqiuguai/03"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyyanqiuguai/04"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyyanqiuguai/05"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyyanqiuguai/06"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyyanqiuguai/07"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyyanqiuguai/08"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyyanqiuguai/09"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyyanqiuguai/10"));  
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyyanqiuguai/11"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyyanqiuguai/12"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyyanqiuguai/13"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyyanqiuguai/14"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyyanqiuguai/15"));
            // ResScale_V2 of (2, 2) gives a scale of (0.34, 0.34).
            Pic._04Scale = 0.17f * ResScale_V2;
            Pic.BuildOthers();
            // Width is 80% and height 65% of texture 01, truncated to int: 120x90 gives (0, 0, 96,
            // 58).
            Pic._02Rec = new Rectangle(0, 0, (int)(Pic._01Texture[0].Width * 0.8f), (int)(Pic._01Texture[0].Height * 0.65f));
        }


    }
}
