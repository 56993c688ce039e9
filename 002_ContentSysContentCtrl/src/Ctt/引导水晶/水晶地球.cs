/*
 * Loads a twelve-frame crystal animation, assets 0001 to 0012, into one PicM_PicsFrms in the
 * constructor. It gives the set the resolution scale and finalizes it with BuildOthers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ContentSys.ContentCtrl.Ctt.引导水晶
{
    public class 水晶地球 : BaseContentMgr
    {
        public PicM_PicsFrms Pic;
        public 水晶地球(string _Prefix1, Vector2 _ResScale_V2
            , Microsoft.Xna.Framework.Content.ContentManager _cttMgr
            )
            : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            // Frames go in file order, so list index 0 is 0001 and index 11 is 0012. A missing
            // file makes Load throw and the constructor fail.
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/shuijingdiqiu/0001"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/shuijingdiqiu/0002"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/shuijingdiqiu/0003"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/shuijingdiqiu/0004"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/shuijingdiqiu/0005"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/shuijingdiqiu/0006"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/shuijingdiqiu/0007"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/shuijingdiqiu/0008"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/shuijingdiqiu/0009"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/shuijingdiqiu/0010"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/shuijingdiqiu/0011"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/shuijingdiqiu/0012"));

            // Multiplying by 1f keeps the scale equal to ResScale_V2.
            Pic._04Scale = 1f * ResScale_V2;

            // Called after all twelve frames and the scale are set, the same order the other
            // frame-set loaders use.
            Pic.BuildOthers();
        }
    }
}
