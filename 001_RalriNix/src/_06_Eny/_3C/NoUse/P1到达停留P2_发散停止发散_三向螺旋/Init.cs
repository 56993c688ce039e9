/*
 * Prepares one enemy with two bullet patterns. InitPrm applies the break type through the base
 * Init, builds the path from an FA1C with the given HP and picture, the positions, speed, 停07 and
 * score, then initialises blt1 followed by blt2.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;
using RalriNix._06_Eny._2Path._04PTP停留PTP;
using RalriNix._043_FA._1;

namespace RalriNix._06_Eny._3C.NoUse.P1到达停留P2_发散停止发散_三向螺旋
{
    public class Init : InitBase
    {
        //路径
        public P1到达停留P2 path = null;
        //敌机间隔
        public float EnyItv = 0.22f;

        //组合子弹
        public RalriNix._06_Eny._1B._Circle._12_发散圆形弹幕发散停止发散.Ctrl blt1 = new RalriNix._06_Eny._1B._Circle._12_发散圆形弹幕发散停止发散.Ctrl();
        public RalriNix._06_Eny._1B._Circle._06_三向螺旋2.Ctrl blt2 = new RalriNix._06_Eny._1B._Circle._06_三向螺旋2.Ctrl();

        public Init() : base() { }
        //初始化变量
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
        {
            this.Init(_brk);
            // Ctrl.Draw reads path on every frame, and it is null until this runs.
            path = new P1到达停留P2(new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic), _pBg, _pEd, _spd, 停07, _score);
            blt1.Init();
            blt2.Init();
        }
    }
}
