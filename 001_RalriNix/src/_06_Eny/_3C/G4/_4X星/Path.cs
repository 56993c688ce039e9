/*
 * Builds an enemy that follows a PTP到底 path and fires the 4X星 circle bullet pattern. EN.Init
 * supplies fixed HP, break type and speeds to Ctrl.Init, which resets the base and lets Init
 * create a new path and reset the bullets. Every frame EN.Draw calls BaseDraw with the path's
 * state. Ctrl.Draw then accumulates time while alive, updates and draws the path, and draws
 * bullets from the updated position when BaseDraw returns true.
 */
using RalriNix._06_Eny._2Path._04PTP停留PTP;
using RalriNix._043_FA._1;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4._4X星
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

    public class EN : ENBase
    {
        public bool IsOver_Blt => ctrl.init.blt.IsOver;
        public bool IsOver_Eny => ctrl.init.path.IsOver;
        /// <summary>
        /// Unlike the variants that hard-wire IsOver_Blt to false, this one waits for both the path
        /// and the bullet controller to report finished.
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

    public class Init : InitBase
    {
        public PTP到底 path;
        public float EnyItv = 0.15f;

        public _1B._Circle._21_4X星.Ctrl blt = new _1B._Circle._21_4X星.Ctrl();

        public Init() { }

        public void InitPrm(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _pBg, Vector2 _pEd, int _score)
        {
            base.Init(_brk);
            path = new PTP到底(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _pBg, _pEd, _spd, 0f, _score);
            blt.Init();
        }
    }

}
