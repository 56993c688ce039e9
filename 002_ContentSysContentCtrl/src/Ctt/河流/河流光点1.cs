/*
 * Loads a 20-frame animation from the guangdian1 subfolder into a PicM_PicsFrms when constructed,
 * scales it by ResScale_V2, calls BuildOthers and then sets _05Itv. Unlike 河流L1, L2 and R1, it
 * computes _05Itv from the texture list itself rather than from _06FrmCount.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ContentSys.ContentCtrl.Ctt.河流
{
    public class 河流光点1 : BaseContentMgr
    {
        public PicM_PicsFrms Pic;
        public 河流光点1(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr)
            : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            // Frames are stored in Add order, from file 01 at index 0 to file 20 at index 19.
            // Reordering or dropping a line changes both the sequence and the count.
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/01"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/02"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/03"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/04"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/05"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/06"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/07"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/08"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/09"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/10"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/11"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/12"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/13"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/14"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/15"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/16"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/17"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/18"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/19"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_heliu/guangdian1/20"));
            Pic._04Scale = 1f * ResScale_V2;
            Pic.BuildOthers();
            // _01Texture.Count is fixed at 20 by the twenty Add calls above, so _05Itv is 2 * 20 =
            // 40 whatever BuildOthers does to _06FrmCount. Each frame line added or removed
            // changes _05Itv by 2.
            Pic._05Itv = 2 * Pic._01Texture.Count;
        }
    }
}
