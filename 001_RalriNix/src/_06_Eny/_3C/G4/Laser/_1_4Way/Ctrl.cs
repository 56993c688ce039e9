/*
 * Drives one path enemy each frame, and Init resets the base and hands every parameter to the Init
 * holder. Draw advances elapsed time only while the enemy is alive and its path unfinished, then
 * updates the path and checks hit points. If BaseDraw allows, it draws the bullet at the enemy's
 * position, plus the charge effect on frames its OTT gate passes.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.Laser._1_4Way
{
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();
        public Ctrl() { }
        public void Init(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _spd, _bSpd, _pBg, _pEd, _nextLmt, _score);
        }
        public void Draw()
        {
            if (!init.path.IsHp0) if (!init.path.IsOver) init.ElpsTime += AldeRen.MovTimeHlp.TElps;
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);
            if (BaseDraw())
            {
                init.blt1.Draw(init.path.RealPos, init.path.IsHp0);

                if (init.ottChargeAtkEff_1.Update(Cfg.ItvPlus))
                    init.chargeAtkEff_1.Draw(init.path.RealPos, init.path.IsHp0);
            }
        }
    }
}
