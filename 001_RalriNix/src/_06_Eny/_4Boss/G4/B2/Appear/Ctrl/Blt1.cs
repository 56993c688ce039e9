/*
 * Empty bullet hooks: Init and Draw are called but do nothing.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B2.Appear.Ctrl
{
    public class Blt1
    {
        public void Init()
        {
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
        }
    }
}
