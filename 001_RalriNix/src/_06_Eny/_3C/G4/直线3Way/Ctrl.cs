/*
 * Sends an enemy along a PTP到底 path firing the 06_3Way bullet controller. EN.Init takes HP from
 * the caller but fixes the break type and speeds, then passes everything through Ctrl.Init.
 * Ctrl.Init resets the base and has Init build the path and reset the bullets. Each frame EN.Draw
 * calls BaseDraw with the path state. Ctrl.Draw then advances time while alive, updates and draws
 * the path, and draws bullets from the updated position when BaseDraw returns true.
 */
using RalriNix._06_Eny._2Path._04PTP停留PTP;
using AldeRen;
using Microsoft.Xna.Framework;
using RalriNix._043_FA._1;

namespace RalriNix._06_Eny._3C.G4.直线3Way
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

            if (BaseDraw()) init.blt1.Draw(init.path.RealPos, init.path.IsHp0);
        }
    }

    public class Init : InitBase
    {
        public PTP到底 path;
        public float EnyItv = 0.15f;

        public _1B._Ptp._06_3Way.Ctrl blt1 = new _1B._Ptp._06_3Way.Ctrl();

        public Init() { }

        public void InitPrm(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _pBg, Vector2 _pEd, int _score)
        {
            base.Init(_brk);

            path = new PTP到底(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _pBg, _pEd, _spd, 0f, _score);

            // The bullet controller is reset with 3 and Spd.B300 on every InitPrm call.
            blt1.Init(3, Spd.B300);
        }
    }

    public class EN : ENBase
    {
        public bool IsOver_Blt => false;
        public bool IsOver_Eny => ctrl.init.path.IsOver;
        public new bool IsOver => IsOver_Blt && IsOver_Eny;

        public bool IsBegin => !ctrl.init.path.isFirstRun;
        public bool IsHp0 => ctrl.init.path.IsHp0;

        public Ctrl ctrl = new Ctrl();

        public EN() { }

        /// <summary>
        /// HP comes last in this parameter list, unlike the Ctrl and Init signatures, where it
        /// comes first.
        /// </summary>
        public void Init(float _nextLmt, Vector2 _pBg, Vector2 _pEd, int _score , float _hp)
        {
            BaseInit();
            NextLmt = _nextLmt;
            ctrl.Init(_hp, AldeRen.EBrkType.b1, AldeRen.Spd.E0270, AldeRen.Spd.B190, _pBg, _pEd, _score);
        }

        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }
    }
}
