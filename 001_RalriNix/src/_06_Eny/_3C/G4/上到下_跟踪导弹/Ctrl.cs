/*
 * Runs an enemy on a 上下停顿返回LToR path that fires the 跟踪_左右同时 circle bullets. EN.Init passes fixed
 * HP, break type and speeds through Ctrl.Init, which resets the base before Init builds the path
 * and resets the bullets. Each frame EN.Draw reports the path's state to BaseDraw. Ctrl.Draw then
 * advances time while alive, updates and draws the path, and draws bullets from the updated
 * position when BaseDraw returns true.
 */
using RalriNix._06_Eny._2Path._04PTP停留PTP;
using RalriNix._043_FA._1;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.上到下_跟踪导弹
{
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();

        public Ctrl()
        {
            // Replaces the inherited ottDelay with an OTT built from 0.5f before any Init runs.
            ottDelay = new OTT(0.5f);
        }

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

            if (BaseDraw())
            {
                init.blt.Draw(init.path.RealPos, init.path.IsHp0);
            }
        }
    }

    public class EN : ENBase
    {
        public bool IsOver_Blt => ctrl.init.blt.IsOver;
        public bool IsOver_Eny => ctrl.init.path.IsOver;
        /// <summary>
        /// True only after both the bullets and the path report finished. The new modifier hides
        /// the base member, so a caller holding an ENBase reference reads the base value instead.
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
        public 上下停顿返回LToR path;
        public float EnyItv = 0.15f;

        public _1B._Circle._02_跟踪_左右同时.Ctrl blt = new _1B._Circle._02_跟踪_左右同时.Ctrl();

        public Init() { }

        public void InitPrm(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _pBg, Vector2 _pEd, int _score)
        {
            base.Init(_brk);

            path = new 上下停顿返回LToR(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _pBg, _pEd, _spd, 0f, _score);
            blt.Init();
        }
    }
}
