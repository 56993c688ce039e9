/*
 * Runs one frame of a bat enemy on a three-corner path that fires aimed shots. Init forwards
 * parameters to init. Of the two Draw overloads, the second ties this enemy's life to a boss,
 * forcing its death and stopping its bullets once the boss dies.
 */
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

            // Fires from the path's current RealPos whenever BaseDraw returns true, with no
            // movement gate.
            if (BaseDraw()) init.blt.Draw(init.path.RealPos, init.path.IsHp0);
        }
        public void Draw(bool _isBossHp0)
        {
            if (!init.path.IsHp0 && !init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps; 

            // A dead boss marks the path dead. HP is zeroed on only the first non-null body among
            // eny1, eny2 and eny3.
            if (_isBossHp0 && !init.path.IsHp0)
            {
                init.path.IsHp0 = true;
                if (init.path.eny1 != null) init.path.eny1.HP = 0;
                else if (init.path.eny2 != null) init.path.eny2.HP = 0;
                else if (init.path.eny3 != null) init.path.eny3.HP = 0;
            }

            // The update and HP check run after the forced death, so it is handled on the same
            // frame.
            init.path.Update(); init.path.Draw_HPCheck(init.eBrkType);

            // Once the boss is dead, this enemy's bullets are no longer drawn at all.
            if (!_isBossHp0) if (BaseDraw()) init.blt.Draw(init.path.RealPos, init.path.IsHp0);
        }
    }
}
