/*
 * Init builds a _07圈1 circle path and resets the 两颗分叉 bullet controller with Spd.B300. EN holds
 * the spawn settings and creates its Ctrl once, in the constructor. On Init it resets the base
 * before re-running ctrl.Init. Drawing passes the label to BaseDraw first, then runs the
 * controller's update.
 */
using AldeRen;
using RalriNix._06_Eny._2Path;
using Microsoft.Xna.Framework;
using RalriNix._043_FA._1;

namespace RalriNix._06_Eny._3C.G4.屏中心圆环PTP_GameCenter1_Type1
{
    public class Init : InitBase
    {
        public _07圈1 path;
        public float EnyItv = 0.22f;

        public _1B._Ptp._09_两颗分叉.Ctrl blt1 = new _1B._Ptp._09_两颗分叉.Ctrl();

        public Init() { }

        public void InitPrm(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, Vector2 _amend, Vector2 _center, float _r, int _cirTime, int _score)
        {
            base.Init(_brk);

            path = new _07圈1(new FA1C(_hp, Game1.Ctt.c青蛙.Pic), _spd, 0f, _amend, _center, _r, _cirTime, _score);

            blt1.Init(Spd.B300);
        }
    }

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
            // The Ctrl is created here rather than in Init, so repeated Init calls reuse the same
            // controller and its stored parameters.
            ctrl = new Ctrl(_hp, _brk, _spd, _amend, center, r, _cirTime, _score);
        }

        public void Init()
        {
            BaseInit();
            ctrl.Init();
        }

        public void Draw(string _s)
        {
            // CName is appended to the caller's label text.
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s + CName);
            ctrl.Draw();
        }
    }
}
