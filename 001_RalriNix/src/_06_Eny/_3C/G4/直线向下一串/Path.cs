/*
 * Moves an enemy along a PTP到底 path and fires the 01_1Way多组_向下 bullet controller. EN.Init sends
 * fixed HP, break type and speeds through Ctrl.Init, which resets the base before Init creates a
 * new path and resets the bullets. Each frame EN.Draw reports HP and position to BaseDraw.
 * Ctrl.Draw then adds elapsed time while alive and not over, updates and draws the path, and draws
 * bullets at the updated position when BaseDraw returns true.
 */
using RalriNix._06_Eny._1B;
using RalriNix._06_Eny._2Path._04PTP停留PTP;
using AldeRen;
using Microsoft.Xna.Framework;
using RalriNix._043_FA._1;

namespace RalriNix._06_Eny._3C.G4.直线向下一串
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

    public class Init : InitBase
    {
        public PTP到底 path;
        public float EnyItv = 0.15f;

        public _1B._Ptp._01_1Way多组_向下.Ctrl blt = new _1B._Ptp._01_1Way多组_向下.Ctrl();

        public Init() { }

        public void InitPrm(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _pBg, Vector2 _pEd, int _score)
        {
            base.Init(_brk);

            path = new PTP到底(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _pBg, _pEd, _spd, 0f, _score);

            blt.Init();
        }
    }

    public class EN : ENBase
    {
        public bool IsOver_Blt => ctrl.init.blt.IsOver;
        public bool IsOver_Eny => ctrl.init.path.IsOver;
        /// <summary>
        /// IsOver waits for both the bullets and the path. The new modifier hides the base member,
        /// so only calls made through the EN type see this combined value.
        /// </summary>
        public new bool IsOver => IsOver_Blt && IsOver_Eny;

        public bool IsBegin => !ctrl.init.path.isFirstRun;
        public bool IsHp0 => ctrl.init.path.IsHp0;

        public Ctrl ctrl = new Ctrl();

        public EN() { }

        public void Init(float _nextLmt, Vector2 _pBg, Vector2 _pEd, int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;
            ctrl.Init(AldeRen.Hp.G2_椭圆小怪, AldeRen.EBrkType.b1, AldeRen.Spd.E0270, AldeRen.Spd.B190, _pBg, _pEd, _score);
        }

        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }
    }
}
