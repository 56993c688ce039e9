/*
 * Loads ten frames from TEX_heliu/yu/_01 under Prefix1 into one PicM_PicsFrms, in file order 01 to
 * 10, then calls BuildOthers and sets _05Itv from the frame count. All of this work happens in the
 * constructor.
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
    public class 鱼1:BaseContentMgr
    {
        public PicM_PicsFrms Pic;
        public 鱼1(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr): base(_Prefix1,_ResScale_V2,_cttMgr)
        {
            // Frames are appended in the order listed, so list index 0 holds file 01 and index 9
            // holds file 10.
            Pic = new PicM_PicsFrms();
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_01/01"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_01/02"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_01/03"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_01/04"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_01/05"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_01/06"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_01/07"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_01/08"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_01/09"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_heliu/yu/_01/10"));
            // BuildOthers is called only after all ten frames are in the list.
            Pic.BuildOthers();
            // The value is 15 per frame: ten frames give 150, and adding or removing a frame
            // changes it by 15.
            Pic._05Itv = 15 * Pic._01Texture.Count;
        }
    }
}
