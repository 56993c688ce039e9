/*
 * Plain class with only an empty parameterless constructor and no state.
 */
using Microsoft.Xna.Framework;

using AldeRen;


namespace RalriNix._06_Eny._3C.G1.传送2
{
    public class EN
    {
        public EN() { }
    }
}
