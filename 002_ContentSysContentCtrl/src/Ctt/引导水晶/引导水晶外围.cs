/*
 * Loads a thirty-six-frame crystal animation into a single PicM_PicsFrms during construction, then
 * sets its scale from the resolution scale and calls BuildOthers. Callers get a finished frame set
 * from the constructor alone, while the base class supplies Prefix1, ResScale_V2 and the content
 * manager. The frames live in their own folder beside the other crystal assets, and the class
 * follows the same load, scale and build sequence as its sibling loaders.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ContentSys.ContentCtrl.Ctt.引导水晶
{
    public class 引导水晶外围 : BaseContentMgr
    {
        /// <summary>
        /// The frame set this object exists to provide. It stays null until the constructor body
        /// assigns it.
        /// </summary>
        public PicM_PicsFrms Pic;
        public 引导水晶外围(string _Prefix1, Vector2 _ResScale_V2, Microsoft.Xna.Framework.Content.ContentManager _cttMgr)
            : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            // Each instance gets a fresh frame set, so two instances never share one texture list,
            // even though ContentManager.Load may return the same cached Texture2D objects.
            Pic = new PicM_PicsFrms();
            // Names are zero-padded to four digits and run from 0001 to 0036, so list index i
            // holds asset i + 1; index 35 is 0036. Each Load runs synchronously, and a missing
            // file stops the constructor with an exception before later frames are added.
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0001"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0002"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0003"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0004"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0005"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0006"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0007"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0008"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0009"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0010"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0011"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0012"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0013"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0014"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0015"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0016"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0017"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0018"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0019"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0020"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0021"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0022"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0023"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0024"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0025"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0026"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0027"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0028"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0029"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0030"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0031"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0032"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0033"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0034"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0035"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Crystal/yindaoshuijingwaiwei/0036"));
            // Sets the scale only after every frame is loaded. A factor of 1f means the scale
            // equals ResScale_V2, so (0.5, 0.5) stays (0.5, 0.5).
            Pic._04Scale = 1f * ResScale_V2;

            // Called last, after the frames and the scale are both set.
            Pic.BuildOthers();
        }
    }
}
