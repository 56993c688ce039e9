/*
 * Declares an empty internal class that has no members, state or behavior.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using PathSys;
using RalriNix._06_Eny;
using RalriNix._06_Eny._3C;


namespace RalriNix._07_Wave.G4
{
    class 周围陆续出现向圆心方向停留再返回
    {
    }
}
