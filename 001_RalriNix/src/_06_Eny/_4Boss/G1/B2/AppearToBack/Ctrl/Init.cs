/*
 * Builds the enemy's path: InitPrm passes the break type to the base Init, then creates Path0 from
 * an FA1_魔女 shape made with Hp._999999.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G1.B2.AppearToBack.Ctrl
{
    public class Init : InitBase
    {
        public Path.Path0 enyPath0;

        public Init() { }

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
        {
            
            Init(_brk);

            enyPath0 = new Path.Path0(new FA1_魔女(Hp._999999).fa, _spd, Hp._999999, 0, _amend);
        }
    }
}
