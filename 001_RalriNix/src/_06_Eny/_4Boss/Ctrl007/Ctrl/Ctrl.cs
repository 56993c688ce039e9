/*
 * Per-frame controller for this boss. Init resets the base and forwards the parameters to
 * init.InitPrm. Draw adds elapsed time while the boss is alive and its path not over, updates the
 * path, and checks HP against the break type. It then hands the path's position and zero-HP state
 * to the barrage.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using RalriNix._06_Eny._2Path;
using RalriNix._06_Eny._4Boss.Ctrl007.Ctrl;
using RalriNix._06_Eny._2Path._04PTP停留PTP;
using RalriNix._06_Eny._4Boss.Ctrl007.Blt;

namespace RalriNix._06_Eny._4Boss.Ctrl007.Ctrl
{
    /// <summary>
    /// 泛用,
    /// </summary>
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();
        public Ctrl()
        {
            
        }
        public void Init(float _hp, AldeRen.EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _pBg, _pEd, _spd, _score);
        }

        private const float bltGrpLmt = 1.55f;  //一轮动作下来的上、左、右耗时
        //-------------------------------------
        public void Draw()
        {
            if (!init.path.IsHp0 && !init.path.IsOver) init.ElpsTime += AldeRen.MovTimeHlp.TElps;

            init.path.Update();

            init.path.Draw_HPCheck(init.eBrkType);           

            //Blt
            if (init.path.MovSpdPrm >= init.path.MovSpdPrmLmt)
                if (BaseDraw()) init.blt.Draw(init.path.RealPos, init.path.IsHp0);
        }
        
    }
}
