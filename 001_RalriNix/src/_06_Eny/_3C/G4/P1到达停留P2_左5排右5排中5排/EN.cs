/*
 * Outer wrapper for this namespace's enemy. Init calls BaseInit, stores the spawn limit in NextLmt
 * and forwards the rest to ctrl.Init. Draw hands the path's HP flag and position to BaseDraw
 * before letting ctrl update and fire, so BaseDraw sees the position from before this frame's
 * update.
 */
using RalriNix._06_Eny._2Path;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.P1到达停留P2_左5排右5排中5排
{
    public class EN : ENBase
    {
        public bool IsOver_Blt => false;
        public bool IsOver_Eny => ctrl.init.path.IsOver;
        public new bool IsOver => IsOver_Blt && IsOver_Eny;

        public bool IsBegin => !ctrl.init.path.isFirstRun;
        public bool IsHp0 => ctrl.init.path.IsHp0;

        public Ctrl ctrl = new Ctrl();

        public EN() { }

        public void Init(float _hp, Vector2 _pBg, Vector2 _pEd, float _nextLmt, AldeRen.EBrkType _brk, Vector2 _spd, int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;
            ctrl.Init(_hp, _brk, _pBg, _pEd, _spd, _score);
        }

        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }
    }
}
