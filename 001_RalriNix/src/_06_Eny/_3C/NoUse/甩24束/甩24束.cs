/*
 * Builds one enemy in three layers: EN owns a Ctrl, which owns an Init holding the P1到达停留P2 path
 * and the 甩24束 pattern. EN.Init fixes the HP, break type and speed itself, sets NextLmt and resets
 * a start delay. EN.Draw runs the base drawing on every call, but it holds back Ctrl.Draw until
 * the delay has passed. Ctrl.Draw is the step that moves the path and fires. Init must run before
 * any Draw, since Draw reads init.path.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.NoUse.甩24束
{
    public class Init : InitBase
    {
        public _2Path._04PTP停留PTP.P1到达停留P2 path;
        public float EnyItv = 0.22f;
        public _1B._组合._04_甩24束.Ctrl blt = new _1B._组合._04_甩24束.Ctrl();

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
        {
            Init(_brk);
            path = new RalriNix._06_Eny._2Path._04PTP停留PTP.P1到达停留P2(
                                new RalriNix._043_FA._1.FA1C(_hp, Game1.Ctt.c索伦之眼.Pic),
                                _pBg, _pEd, _spd, 停07, _score);

            blt.Init();
        }
    }
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();
        public Ctrl()
        {
        }
        public void Init(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _pBg, _pEd, _spd, _score);
        }
        public void Draw()
        {
            // Lifetime only advances while the enemy is alive and its path is running.
            if (!init.path.IsHp0 && !init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);
            // Bullets wait until the path speed value reaches its limit and the base draw returns
            // true.
            if (init.path.MovSpdPrm >= init.path.MovSpdPrmLmt)
                if (BaseDraw())
                    init.blt.Draw(init.path.RealPos, init.path.IsHp0);
        }
    }
    public class EN : ENBase
    {
        public bool IsOver_Blt
        {
            get
            {
                return ctrl.init.blt.IsOver;
            }
        }
        public bool IsOver_Eny
        {
            get
            {
                return ctrl.init.path.IsOver;
            }
        }
        public bool IsOver
        {
            get
            {
                return IsOver_Blt && IsOver_Eny;
            }
        }

        /// <summary>
        /// Time waited since Init, summed from MovTimeHlp.TElps. Init resets it, so a reused enemy
        /// waits again.
        /// </summary>
        private float fDelay = 0;
        private readonly float fDelayLmt = 0.3f;

        public Ctrl ctrl = new Ctrl();
        public EN()
        {

        }
        public void Init(Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score)
        {
            BaseInit();
            fDelay = 0;
            NextLmt = _nextLmt;
            ctrl.Init(Hp.G2_甩24束, (EBrkType)15, _pBg, _pEd, Spd.E0270, _score);
        }
        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            // With TElps of 0.125, the first three calls raise fDelay to 0.125, 0.25 and 0.375.
            // Only the fourth call runs ctrl.Draw.
            if (fDelay < fDelayLmt)
            {
                fDelay += MovTimeHlp.TElps;
            }
            else
                ctrl.Draw();
        }
    }
}
