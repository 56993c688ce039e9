/*
 * Loads eight numbered textures for one enemy through the given ContentManager into a
 * PicM_PicsFrms held in the public Pic field, all within the constructor. The scale is set before
 * BuildOthers runs and the rectangle after it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;


namespace ContentSys.ContentCtrl.Ctt.Enemy
{
    public class Eny小恶魔 : BaseContentMgr
    {
        public PicM_PicsFrms Pic;

        public Eny小恶魔(string _Prefix1,
                    Vector2 _ResScale_V2
                    , ContentManager _cttMgr) : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            // Paths join the base class's Prefix1 with fixed names, and textures are added in
            // order 1 to 8, so index 0 is texture 1.
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyxiaoemo/1"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyxiaoemo/2"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyxiaoemo/3"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyxiaoemo/4"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyxiaoemo/5"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyxiaoemo/6"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyxiaoemo/7"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/Enyxiaoemo/8"));
            Pic._04Scale = 0.27f * ResScale_V2;
            Pic.BuildOthers();
            // Set after BuildOthers, so it keeps this value whatever that call did; a 100x80 first
            // texture gives (0, 0, 80, 52).
            Pic._02Rec = new Rectangle(0, 0, (int)(Pic._01Texture[0].Width * 0.8f), (int)(Pic._01Texture[0].Height * 0.65f));
        }


    }
}
