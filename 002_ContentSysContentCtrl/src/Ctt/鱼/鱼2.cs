/*
 * Does the same as 鱼1, but loads ten frames from TEX_heliu/yu/_02 under Prefix1 in file order 01
 * to 10, then calls BuildOthers and sets _05Itv from the frame count, all inside the constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using AldeRen;
namespace ContentSys.ContentCtrl.Ctt.鱼
{
    public class 鱼2:BaseContentMgr
    {
        public PicM_PicsFrms Pic;
        public 鱼2(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr): base(_Prefix1,_ResScale_V2,_cttMgr)
        {
            // The order of the Add calls sets the list order, so index 0 is file 01 and index 9 is
            // file 10.
            Pic = new PicM_PicsFrms();
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_02/01"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_02/02"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_02/03"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_02/04"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_02/05"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_02/06"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_02/07"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_02/08"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_02/09"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_02/10"));
            // BuildOthers is called only once every frame has been added.
            Pic.BuildOthers();
            // The value is 15 per frame, so ten frames give 150 and an eleventh frame would raise
            // it to 165.
            Pic._05Itv = 15 * Pic._01Texture.Count;
        }
    }
}
