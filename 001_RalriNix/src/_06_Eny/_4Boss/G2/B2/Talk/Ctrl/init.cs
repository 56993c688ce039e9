/*
 * Creates the talk path at a reduced speed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G2.B2.Talk.Ctrl
{
    public class Init : InitBase
    {
        public Path.Path path;
        public void InitPrm(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, float _bSpd,  Vector2 _amend)
        {
            this.Init(_brk);

            // Dividing by 3.2 slows both components, e.g. a speed of (32, 64) becomes (10, 20).
            path = new Path.Path(new FA1_魔女(AldeRen.Hp._999999).fa, _spd / 3.2f, AldeRen.Hp._999999, 0, _amend);
        }
    }
}
