/*
 * Builds one enemy in three layers: EN owns a Ctrl, which owns an Init holding the P1到达停留P2 path
 * and the 甩12束 bullet pattern. EN.Init sets NextLmt and passes the rest down through Ctrl.Init to
 * InitPrm, which builds the path and resets the pattern. EN.Init must run before the first Draw,
 * because Draw reads init.path. On each call EN.Draw runs its base drawing and then Ctrl.Draw,
 * which moves and draws the path and fires bullets from the path's position.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._3C.NoUse.甩12束
{
    public class Init : InitBase
    {
        public _2Path._04PTP停留PTP.P1到达停留P2 path;
        public float EnyItv = 0.22f;
        public _1B._组合._04_甩12束.Ctrl blt = new _1B._组合._04_甩12束.Ctrl();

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
            // Enemy lifetime only counts while it is alive and its path has not ended.
            if (!init.path.IsHp0 && !init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);
            // Bullets start only once the path's speed value has reached its limit and the base
            // draw returns true. They receive the current position and HP state.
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
                // Both the bullets and the path must be over before the whole object counts as
                // over.
                return IsOver_Blt && IsOver_Eny;
            }
        }

        public Ctrl ctrl = new Ctrl();
        public EN()
        {

        }
        public void Init(float _hp, Vector2 _pBg, Vector2 _pEd, float _nextLmt, EBrkType _brk, Vector2 _spd, float _stopTimeLmt, int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;
            ctrl.Init(_hp, _brk, _pBg, _pEd, _spd, _score);
        }
        public void Draw(string _s)
        {
            // The base draw gets the position from before this call's path update.
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }
    }
}
