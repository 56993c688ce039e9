/*
 * Builds the frame sequence for one crystal animation by loading twenty-seven textures in numeric
 * order into a PicM_PicsFrms. It gives them the plain resolution scale and finalizes the set with
 * BuildOthers. All of the work is done in the constructor, which takes the path prefix, the
 * resolution scale and the content manager shared with the base class.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ContentSys.ContentCtrl.Ctt.引导水晶
{
    public class 引导水晶 : BaseContentMgr
    {
        /// <summary>
        /// Holds the loaded frames and scale. It is assigned once in the constructor and is public
        /// so drawing code can reach it.
        /// </summary>
        public PicM_PicsFrms Pic;
        public 引导水晶(string _Prefix1, Vector2 _ResScale_V2,Microsoft.Xna.Framework.Content.ContentManager _cttMgr)
            : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic=new PicM_PicsFrms();
            // Asset names run from 1050 to 1076 without gaps, so frame index i maps to asset 1050
            // + i; for example, index 10 is 1060.
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1050"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1051"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1052"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1053"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1054"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1055"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1056"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1057"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1058"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1059"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1060"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1061"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1062"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1063"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1064"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1065"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1066"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1067"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1068"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1069"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1070"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1071"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1072"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1073"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1074"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1075"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1+"TEX_Crystal/yindaoshuijing/1076"));

            // Multiplying by 1f leaves the value unchanged, so the frame scale equals ResScale_V2
            // with no per-sprite factor, unlike the loader that multiplies by its own default.
            Pic._04Scale = 1f * ResScale_V2;

            // Runs after the list and scale are filled, in the same order as the other frame-set
            // loaders.
            Pic.BuildOthers();
        }
    }
}
