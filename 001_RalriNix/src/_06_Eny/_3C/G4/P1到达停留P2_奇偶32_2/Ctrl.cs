/*
 * Per-frame driver. Draw adds elapsed time while the enemy is alive and moving, updates the path
 * and its HP check, and draws the bullet controller at the enemy's real position whenever BaseDraw
 * returns true. Init must come before Draw, since it creates the path.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.P1到达停留P2_奇偶32_2
{
    /// <summary>
    /// 路径基础+碰撞
    /// </summary>
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();//初始化
        //构造函数
        public Ctrl()
        {
            // ottDelay is assigned only here, not in Init, so it is created once per instance.
            ottDelay = new OTT(0.5f);
        }
        /// <summary>
        /// 初始化 
        /// </summary>
        public void Init(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _pBg, Vector2 _pEd,int _score)
        {
            BaseInit();

            init.InitPrm(_hp, _brk, _spd, _bSpd, _pBg, _pEd,_score);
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
            if (BaseDraw())
            {
                init.blt.Draw(init.path.RealPos, init.path.IsHp0);
            }
        }//end Draw

    }//end class
}//end namespace
