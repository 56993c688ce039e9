using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G1._02左上左下右下_自机狙
{
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();

        public Ctrl() { }

        public void Init(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _spd, _bSpd, _amend);
        }

        public void Draw()
        {
            if (!init.path.IsHp0 && !init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;

            init.path.Update(); init.path.Draw_HPCheck(init.eBrkType);

            if (BaseDraw()) init.blt.Draw(init.path.RealPos, init.path.IsHp0);
        }
    }
}
