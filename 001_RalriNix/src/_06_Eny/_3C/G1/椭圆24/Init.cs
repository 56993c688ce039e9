/*
 * InitPrm first runs Init(_brk), then builds an 上下停顿返回LToR path for an FA1C with the given HP and
 * picture, going from _pBg to _pEd at _spd with 停28 passed unchanged, and finally initializes the
 * 椭圆24 bullet controller.
 */
using Microsoft.Xna.Framework;


namespace RalriNix._06_Eny._3C.G1.椭圆24
{
    public class Init : InitBase
    {
        public _2Path._04PTP停留PTP.上下停顿返回LToR path;
        public float EnyItv = 0.22F;   //敌机生成间距


        public _1B._Circle._11_椭圆24.Ctrl blt1 = new _1B._Circle._11_椭圆24.Ctrl();


        public Init() { }
        public void InitPrm( float _hp, AldeRen.EBrkType _brk,
                           Vector2 _pBg, Vector2 _pEd, Vector2 _spd,
                           int _score )
        {
            Init( _brk );

            path = new _2Path._04PTP停留PTP.上下停顿返回LToR(
                    new _043_FA._1.FA1C( _hp, Game1.Ctt.c小恶魔.Pic ),
                    _pBg, _pEd, _spd,
                    停28, _score );

            blt1.Init();
        }
    }
}
