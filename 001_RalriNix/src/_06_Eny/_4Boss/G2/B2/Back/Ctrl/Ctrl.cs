/*
 * Each frame, Draw adds elapsed time to init.ElpsTime, updates and draws the back path, then
 * passes the path's position and HP-zero flag to the bullet holder.
 */
using RalriNix._043_FA._1;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G2.B2.Back.Ctrl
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

            // Updating first means the drawing and the bullet holder use this frame's position.
            init.enyPath0.Update();
            init.enyPath0.Draw_HPCheck(init.eBrkType);

            init.blt.Draw(init.enyPath0.RealPos, init.enyPath0.IsHp0);
        }
    }
}
