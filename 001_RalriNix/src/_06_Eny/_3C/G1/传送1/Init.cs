/*
 * InitPrm runs Init(_brk), builds a 传送1 path at _bg for an FA1C with the given HP and picture, and
 * initializes the bullet controller. RealPos reads Path1's first point, so it is only valid after
 * InitPrm.
 */
using Microsoft.Xna.Framework;


namespace RalriNix._06_Eny._3C.G1.传送1
{
    public class Init : InitBase
    {
        public Vector2 RealPos { get { return path.Path1.Ptp[0].RealPos; } }

        public _2Path.传送1 path;
        public float EnyItv = 0.22F;   //敌机生成间距


        public _1B._Ptp._12_左5排右5排中5排.Ctrl blt = new _1B._Ptp._12_左5排右5排中5排.Ctrl();


        public Init() { }
        public void InitPrm( float _hp, AldeRen.EBrkType _brk,
                           Vector2 _bg,
                           int _score )
        {
            Init( _brk );

            path = new _2Path.传送1(   new _043_FA._1.FA1C( _hp, Game1.Ctt.c蝙蝠紫.Pic ),
                                    _bg, 0, _score );

            blt.Init();
        }
    }
}
