/*
 * Loads a 10-frame animation from the yu/_04 subfolder into a PicM_PicsFrms, calls BuildOthers,
 * and then sets _05Itv from the number of loaded frames.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace ContentSys.ContentCtrl.Ctt.鱼
{
    public class 鱼4 : BaseContentMgr
    {
        public PicM_PicsFrms Pic;
        public 鱼4(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr)
            : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/yu/_04/01"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/yu/_04/02"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/yu/_04/03"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/yu/_04/04"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/yu/_04/05"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/yu/_04/06"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/yu/_04/07"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/yu/_04/08"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/yu/_04/09"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/yu/_04/10"));
            // _04Scale is not assigned in this constructor, so ResScale_V2 is not applied. The
            // scale stays at whatever value PicM_PicsFrms starts with.
            Pic.BuildOthers();
            // _01Texture.Count is 10 after the adds above, so _05Itv is 15 * 10 = 150. Each frame
            // added or removed shifts it by 15.
            Pic._05Itv = 15 * Pic._01Texture.Count;
        }
    }
}
