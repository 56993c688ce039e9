/*
 * Does the same as 鱼1, but loads ten frames from TEX_heliu/yu/_03 under Prefix1 in file order 01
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
    public class 鱼3:BaseContentMgr
    {
        public PicM_PicsFrms Pic;
        public 鱼3(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr): base(_Prefix1,_ResScale_V2,_cttMgr)
        {
            // Frames are appended in the order listed, so the list runs from file 01 at index 0 to
            // file 10 at index 9.
            Pic = new PicM_PicsFrms();
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_03/01"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_03/02"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_03/03"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_03/04"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_03/05"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_03/06"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_03/07"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_03/08"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_03/09"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_03/10"));
            // BuildOthers is called only after the last of the ten frames has been added.
            Pic.BuildOthers();
            // The value is 15 per frame: ten frames give 150, and removing one would lower it to
            // 135.
            Pic._05Itv = 15 * Pic._01Texture.Count;
        }
    }
}
