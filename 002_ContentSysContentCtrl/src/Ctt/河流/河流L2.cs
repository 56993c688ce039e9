/*
 * Loads an 18-frame animation from the L2 subfolder into a PicM_PicsFrms at construction, scales
 * it by ResScale_V2 and sets _05Itv. The steps run in the same order as in 河流L1: add frames, set
 * scale, call BuildOthers, then compute _05Itv.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ContentSys.ContentCtrl.Ctt.河流
{
    public class 河流L2 : BaseContentMgr
    {
        public PicM_PicsFrms Pic;
        public 河流L2(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr)
            : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            // List index follows Add order, from file 01 at index 0 to file 18 at index 17. Moving
            // a line here moves that frame in the list.
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/L2/01"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/L2/02"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/L2/03"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/L2/04"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/L2/05"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/L2/06"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/L2/07"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/L2/08"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/L2/09"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/L2/10"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/L2/11"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/L2/12"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/L2/13"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/L2/14"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/L2/15"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/L2/16"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/L2/17"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/L2/18"));
            Pic._04Scale = 1f * ResScale_V2;
            Pic.BuildOthers();
            // Comes after BuildOthers so it uses the _06FrmCount that call leaves. With a count of
            // 18, _05Itv would be 7 * 18 = 126.
            Pic._05Itv = 7 * Pic._06FrmCount;
        }
    }
}
