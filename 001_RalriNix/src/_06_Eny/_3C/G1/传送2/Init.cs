/*
 * Setup holder with only the EnyItv field and an empty constructor.
 */
using Microsoft.Xna.Framework;


namespace RalriNix._06_Eny._3C.G1.传送2
{
    public class Init : InitBase
    {
        public float EnyItv = 0.22F;   //敌机生成间距



        public Init() { }
    }
}
