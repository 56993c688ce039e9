/*
 * Builds a ten-frame picture at 0.2 of the resolution scale, appending files 01 to 10 in order. It
 * then replaces the source rectangle with a top-left crop sized from the first frame, after
 * BuildOthers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using AldeRen;

namespace ContentSys.ContentCtrl.Ctt.Enemy
{
    public class Eny蝴蝶1:BaseContentMgr
    {
        public PicM_PicsFrms Pic;

        public Eny蝴蝶1(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr) : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();

            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyhudie1/01"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyhudie1/02"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyhudie1/03"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyhudie1/04"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyhudie1/05"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyhudie1/06"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyhudie1/07"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyhudie1/08"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyhudie1/09"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyhudie1/10"));

            // At 0.2 per axis, ResScale_V2 (2, 2) gives (0.4, 0.4).
            Pic._04Scale = 0.2f*ResScale_V2;

            Pic.BuildOthers();

            // This rectangle is computed once from frame 0: a 200×150 texture gives 160×97, where
            // 97.5 is truncated to 97.
            Pic._02Rec = new Rectangle(0, 0, (int)(Pic._01Texture[0].Width * .8f), (int)(Pic._01Texture[0].Height * .65f));
        }
    }
}
