/*
 * Per-frame driver for an enemy on a point-to-point path. Draw adds elapsed time while the enemy
 * is alive and moving, updates the path and its HP check, and reaches BaseDraw only once the
 * path's MovSpdPrm has reached MovSpdPrmLmt. Init must run first, since InitPrm creates the path.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.Magic._1
{
    /// <summary>
    /// 路径基础+碰撞
    /// </summary>
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();//初始化
        //构造函数
        public Ctrl() { }
        /// <summary>
        /// 初始化 
        /// </summary>
        public void Init(float _hp,EBrkType _brk, Vector2 _pBg, Vector2 _pEd,Vector2 _spd, int _score)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _pBg, _pEd, _spd, _score);
        }//end Init()
        /// <summary>
        /// 画
        /// </summary>
        public void Draw()
        {
            if (!init.path.IsHp0 && !init.path.IsOver)
            {
                init.ElpsTime += MovTimeHlp.TElps;
            }
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            if (init.path.MovSpdPrm >= init.path.MovSpdPrmLmt)
            {
                if (BaseDraw())
                {
                }
            }
        }//end Draw

    }//end class

}//end namespace
