/*
 * Holds the big-circle aimed bullet set and resets it with the base state in Init; its Draw body
 * is empty, so calling Draw has no effect.
 */
using Microsoft.Xna.Framework;

using AldeRen;

using Blt = RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Blt._03_大圆自机狙;

namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Ctrl
{
    public class _03_大圆自机狙 : BltBase, IBlt
    {
        public Blt blt = new Blt();
        public _03_大圆自机狙() { }

        public void Init()
        {
            BaseInit();
            blt.Init();

        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
        }

    }
}
