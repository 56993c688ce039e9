/*
 * Builds the appear path from an FA1_魔女 set up with Hp._999999, then prepares the bullet holder;
 * InitPrm must run before Ctrl.Draw reads enyPath0, which stays null until then.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G2.B2.Appear.Ctrl
{
    public class Init : InitBase
    {
        public Path.Path0 enyPath0;
        public Blt1 blt = new Blt1();
        public void InitPrm(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, float _bSpd,  Vector2 _amend)
        {
            this.Init(_brk);
       
            enyPath0 = new Path.Path0(new FA1_魔女(AldeRen.Hp._999999).fa, _spd, AldeRen.Hp._999999, 0, _amend);
            blt.Init();
        }
    }

    //---------------------------------------------------------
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
