/*
 * Builds a four-frame picture at the full resolution scale. It then overwrites the source
 * rectangle with a crop of the first frame, after BuildOthers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace ContentSys.ContentCtrl.Ctt.Enemy
{
    public class Eny蝙蝠 : BaseContentMgr
    {
        public PicM_PicsFrms Pic;

        public Eny蝙蝠(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr) : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enybianfu/01"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enybianfu/02"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enybianfu/03"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enybianfu/04"));
            Pic._04Scale = 1f*ResScale_V2;
            Pic.BuildOthers();
            // This is written after BuildOthers so it is the final _02Rec: a 120×90 frame 0 gives
            // 96×58, truncated from 58.5.
            Pic._02Rec = new Rectangle(0, 0, (int)(Pic._01Texture[0].Width * .8f), (int)(Pic._01Texture[0].Height * .65f));

        }
    }
}
