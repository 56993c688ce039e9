/*
 * Holds the spawn settings for one enemy of this namespace and exposes its status from
 * ctrl.init.path. The constructor stores the name, the spawn limit and copies of center and r,
 * then builds ctrl from all the values. Init resets the base and calls ctrl.Init. Draw passes the
 * path's HP flag, its position and the label with CName appended to BaseDraw, then calls
 * ctrl.Draw.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.屏中心圆环PTP_GameCenter2_Type1
{
    public class EN : ENBase
    {
        Vector2 center;
        float r;
        public Ctrl ctrl;

        public bool IsOver_Blt => false;
        public bool IsOver_Eny => ctrl.init.path.IsOver;
        public new bool IsOver => IsOver_Blt && IsOver_Eny;

        public bool IsBegin => !ctrl.init.path.isFirstRun;
        public bool IsHp0 => ctrl.init.path.IsHp0;

        public EN(Vector2 _center, float _r, string _cname, float _hp, float _nextLmt, AldeRen.EBrkType _brk, Vector2 _spd, Vector2 _amend, int _cirTime, int _score)
        {
            CName = _cname;
            center = _center;
            r = _r;
            NextLmt = _nextLmt;
            ctrl = new Ctrl(_hp, _brk, _spd, _amend, center, r, _cirTime, _score);
        }

        public void Init()
        {
            BaseInit();
            ctrl.Init();
        }

        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s + CName);
            ctrl.Draw();
        }
    }
}
