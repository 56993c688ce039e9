/*
 * Builds one enemy's state. InitPrm applies the break type through the base Init, creates the path
 * from an FA1C with the given HP and picture, the positions, speed, 停07 and score, then sets up
 * blt with two arguments, the second being the bullet speed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;
using RalriNix._06_Eny._2Path._04PTP停留PTP;
using RalriNix._043_FA._1;
using RalriNix._06_Eny._1B._Ptp._11_直线N排子弹目标随Braver变化;

namespace RalriNix._06_Eny._3C.NoUse.P1到达停留P2_直线N排子弹目标随Braver变化
{
    public class Init : InitBase
    {
        //路径
        public P1到达停留P2 path = null;
        //敌机间隔
        public float EnyItv = 0.22f;

        //组合子弹
        public RalriNix._06_Eny._1B._Ptp._11_直线N排子弹目标随Braver变化.Ctrl blt = new RalriNix._06_Eny._1B._Ptp._11_直线N排子弹目标随Braver变化.Ctrl();


        public Init() : base() { }

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd,float _bSpd,int _score)
        {
            this.Init(_brk);
            path = new P1到达停留P2(new FA1C(_hp,Game1.Ctt.c索伦之眼.Pic), _pBg, _pEd, _spd, 停07,_score);
            // Unlike the other patterns in this set, blt.Init takes arguments: the literal 50 and
            // _bSpd, passed on exactly as given.
            blt.Init(50,_bSpd);
        }
    }
}
