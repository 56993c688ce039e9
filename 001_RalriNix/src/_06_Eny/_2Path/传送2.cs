/*
 * Path type whose only member is an empty constructor, inheriting from PathBase.
 */
using Microsoft.Xna.Framework;


using PathSys;


using AldeRen;
using AldeRen.Ptp;



namespace RalriNix._06_Eny._2Path
{
    public class 传送2 : PathBase
    {
        public 传送2()
        {
        }
    }
}
