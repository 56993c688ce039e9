/*
 * Builds one enemy's state. InitPrm applies the break type through the base Init, creates the path
 * from an FA1C with the c青蛙 picture, the positions, speed, 停28 and score, then initialises blt.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;
using RalriNix._06_Eny._2Path._04PTP停留PTP;
using RalriNix._043_FA._1;

namespace RalriNix._06_Eny._3C.NoUse.P1到达停留P2_3相螺旋发散停止发散
{
    public class Init : InitBase
    {
        //路径
        public P1到达停留P2 path = null;
        //敌机间隔
        public float EnyItv = 0.22f;

        //组合子弹
        public RalriNix._06_Eny._1B._Circle._06_三向螺旋发散停止发散.Ctrl blt = new RalriNix._06_Eny._1B._Circle._06_三向螺旋发散停止发散.Ctrl();

        public Init() : base() { }
        //初始化变量
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _bSpd, int _score)
        {
            this.Init(_brk);
            // This enemy uses 停28 where the other setups in this set use 停07.
            path = new P1到达停留P2(new FA1C(_hp, Game1.Ctt.c青蛙.Pic), _pBg, _pEd, _spd, 停28, _score);
            blt.Init();
        }
    }
}
