/*
 * Loads eight numbered textures for one enemy through the ContentManager into the public Pic field
 * within the constructor, setting the scale before BuildOthers and the rectangle after it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;


namespace ContentSys.ContentCtrl.Ctt.Enemy
{
    public class Eny螃蟹精 : BaseContentMgr
    {
        public PicM_PicsFrms Pic;

        public Eny螃蟹精(string _Prefix1,
                    Vector2 _ResScale_V2
                    , ContentManager _cttMgr) : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            // Textures are appended in order 1 to 8 under the base class's Prefix1, and a missing
            // asset makes Load throw.
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enypangxiejing/1"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enypangxiejing/2"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enypangxiejing/3"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enypangxiejing/4"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enypangxiejing/5"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enypangxiejing/6"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enypangxiejing/7"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enypangxiejing/8"));
            Pic._04Scale = 0.27f * ResScale_V2;
            Pic.BuildOthers();
            // Assigned after BuildOthers so it keeps this value: 80% of the width and 65% of the
            // height of texture 1, truncated, so 64x64 gives (0, 0, 51, 41).
            Pic._02Rec = new Rectangle(0, 0, (int)(Pic._01Texture[0].Width * 0.8f), (int)(Pic._01Texture[0].Height * 0.65f));
        }


    }
}
