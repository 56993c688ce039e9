/*
 * Adapts the base helper to the Init/Draw pair used by its Ctrl: Init calls the base init, and
 * Draw calls the base Draw overload with a fixed 1f argument.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._09_BG._1Comp._1TranToB
{
    public class TransparentToBlack : _00_Hlp.黑白_透明转黑_Base
    {
        public TransparentToBlack() { }

        public void Init()
        {
            init();
        }

        public void Draw(SpriteBatch _sb)
        {
            Draw(_sb, 1f);
        }
    }
}
