/*
 * Advances one enemy carrying two bullet patterns. Init builds path, blt1 and blt2 through the
 * Init object. Draw updates the path, checks HP, then fires both patterns from the same RealPos in
 * the same frame whenever the gates pass.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;

namespace RalriNix._06_Eny._3C.NoUse.P1到达停留P2_发散停止发散_三向螺旋
{
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();
        public Ctrl() : base() { }
        //初始化*【公共】
        public void Init(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _pBg, _pEd, _spd, _score);            
        }
        //Draw*【公共】
        public void Draw()
        {
            // Frame time accumulates only while the enemy is alive and the path runs.
            if (init.path.IsHp0 == false && init.path.IsOver == false)
                init.ElpsTime += MovTimeHlp.TElps;
            init.path.Update();
            // Both patterns share a single speed gate and a single BaseDraw check, so either both
            // fire this frame or neither does. blt1 is drawn before blt2.
            init.path.Draw_HPCheck(init.eBrkType);
            //速度达到1，才发射
            if (init.path.MovSpdPrm >= init.path.MovSpdPrmLmt)
                //按延时发射
                if (BaseDraw())
                {
                    init.blt1.Draw(init.path.RealPos, init.path.IsHp0);
                    init.blt2.Draw(init.path.RealPos, init.path.IsHp0);
                }
        }
    }
}
