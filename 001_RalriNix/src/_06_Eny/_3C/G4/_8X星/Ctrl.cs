/*
 * Init resets the base state and forwards every argument to init.InitPrm. Draw advances
 * init.ElpsTime only while the path's IsHp0 and IsOver are both false, updates and draws the path,
 * then draws init.blt at the updated RealPos when BaseDraw returns true.
 */
using RalriNix._06_Eny._2Path._04PTP停留PTP;
using RalriNix._043_FA._1;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4._8X星
{
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();

        public Ctrl() { }

        public void Init(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _pBg, Vector2 _pEd, int _score)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _spd, _bSpd, _pBg, _pEd, _score);
        }

        public void Draw()
        {
            if (!init.path.IsHp0 && !init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            if (BaseDraw()) init.blt.Draw(init.path.RealPos, init.path.IsHp0);
        }
    }
}
