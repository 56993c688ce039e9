/*
 * Each frame, Draw adds elapsed time to init.ElpsTime, then updates and draws the talk path;
 * unlike the appear and back controllers, no bullet holder is involved.
 */
using RalriNix._043_FA._1;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G2.B2.Talk.Ctrl
{
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();
        public void Init(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
        {
            base.BaseInit();

            this.init.InitPrm(0, _brk, _spd, _bSpd, _amend);
        }
        public void Draw()
        {
            init.ElpsTime += MovTimeHlp.TElps;

            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);
        }
    }
}
