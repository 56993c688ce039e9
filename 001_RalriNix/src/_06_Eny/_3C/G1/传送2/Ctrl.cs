/*
 * Controller with only an empty constructor, inheriting everything else from CtrlBase.
 */
using Microsoft.Xna.Framework;

using AldeRen;


namespace RalriNix._06_Eny._3C.G1.传送2
{
    public class Ctrl : CtrlBase
    {
        public Ctrl()
        {
        }
    }
}
