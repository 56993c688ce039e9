/*
 * Holds the enemy's path and bullets. InitPrm runs the base setup, builds Path0 from FA1_魔女 at
 * AldeRen.Hp._999999 with the given speed and offset, then resets the bullets.
 */
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._4Boss.G4.B2.Appear.Path;

namespace RalriNix._06_Eny._4Boss.G4.B2.Appear.Ctrl
{
    public class Init:InitBase 
    {
        //*** 属性
        public Path0 enyPath0;

        //*** 子弹
        public Blt1 blt = new Blt1();

        //** 构造函数
        public Init()
        {
        }

        public void InitPrm(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
        {
            //* 执行 BaseInit　设定
            base.Init(_brk);

            this.enyPath0 = new Path0(new FA1_魔女(AldeRen.Hp._999999).fa, _spd, AldeRen.Hp._999999, 0f, _amend);

            blt.Init();
        }
    }
}
