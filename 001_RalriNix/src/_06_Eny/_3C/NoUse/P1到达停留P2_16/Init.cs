/*
 * Holds the setup for one enemy. InitPrm first hands the break type to the base Init. It then
 * builds the path from an FA1C with the given HP and picture, plus the start, end, speed, 停07 and
 * score, and finally initialises blt1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;
using RalriNix._06_Eny._2Path._04PTP停留PTP;
using RalriNix._043_FA._1;
using RalriNix._06_Eny._1B._Circle._12_发散圆形弹幕发散停止发散;
using RalriNix._06_Eny._1B._Circle._16_从上向下发散;
using RalriNix._06_Eny._1B._组合._01_;

namespace RalriNix._06_Eny._3C.NoUse.P1到达停留P2_16
{
    public class Init : InitBase
    {
        //路径
        public P1到达停留P2 path = null;
        //敌机间隔
        public float EnyItv = 0.22f;

        //组合子弹
        public RalriNix._06_Eny._1B._Ptp._10_.Ctrl blt1 = new RalriNix._06_Eny._1B._Ptp._10_.Ctrl();

        public Init() : base() { }

        //初始化变量
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd,int _score)
        {
            this.Init(_brk);
            // path is null until this line runs, and Ctrl.Draw reads it without a check, so
            // InitPrm has to come before the first Draw.
            path = new P1到达停留P2(new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic), _pBg, _pEd, _spd, 停07,_score);

            blt1.Init();


        }


    }
}
