/*
 * Prepares one enemy. InitPrm applies the break type through the base Init, builds the path from
 * an FA1C with the given HP and picture, the positions, speed, 停07 and score, then initialises the
 * combined bullet pattern.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;
using RalriNix._06_Eny._2Path._04PTP停留PTP;
using RalriNix._043_FA._1;
using RalriNix._06_Eny._1B._组合._01_;

namespace RalriNix._06_Eny._3C.NoUse.向下4串甩
{
    public class Init : InitBase
    {
        //敌机2：路径控制器：停留点ptp
        public P1到达停留P2 path = null;
        //敌机间隔
        public float EnyItv = 0.22f;

        //组合子弹
        public RalriNix._06_Eny._1B._组合._01_.Ctrl blt = new RalriNix._06_Eny._1B._组合._01_.Ctrl();



        public Init() : base() { }
        //初始化变量
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd,int _score)
        {
            this.Init(_brk);
            // Ctrl.Draw reads path every frame, and it stays null until this assignment.
            path = new P1到达停留P2(new FA1C(_hp,Game1.Ctt.c索伦之眼.Pic), _pBg,_pEd,_spd,停07,_score);
            //组合弹幕
            blt.Init();
        }

        
    }
}
