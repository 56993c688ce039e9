/*
 * Loads one texture at construction, from a path built on the base class's Prefix1, and exposes it
 * raw in t1 with no rectangle, origin, scale or drawing code.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace ContentSys.ContentCtrl.Ctt.Break
{
    public class BreakFalloutTactics : BaseContentMgr
    {
        public Texture2D t1;

        public BreakFalloutTactics(string _Prefix1, Vector2 _ResScale_V2,ContentManager _cttMgr)
            : base(_Prefix1,_ResScale_V2,_cttMgr)
        {
            t1 = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_BreakFalloutTactics/01");
        }

    }
}
