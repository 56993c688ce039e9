/*
 * Loads two textures at construction, 01 into t1 and then 02 into t2, from paths built on the base
 * class's Prefix1. It exposes them raw, with no rectangle, origin or drawing code.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace ContentSys.ContentCtrl.Ctt.Break
{
    public class BreakToraiki: BaseContentMgr
    {
        public Texture2D t1, t2;

        public BreakToraiki(string _Prefix1,Vector2 _ResScale_V2, ContentManager _cttMgr) : base(_Prefix1,_ResScale_V2, _cttMgr)
        {
            t1 = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_BreakToraiki/01");
            t2 = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_BreakToraiki/02");
        }

    }
}
