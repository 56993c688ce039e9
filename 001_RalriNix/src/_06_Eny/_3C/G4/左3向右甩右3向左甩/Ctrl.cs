/*
 * Puts an enemy on a P1到达停留P2 path and fires the 组合 03_1 bullet controller, which is created once
 * with 6 and 0f. EN keeps a name given at construction. Its Init resets the base, stores NextLmt
 * and passes HP, break type, endpoints, speed and score to Ctrl.Init. Ctrl.Init rebuilds the path
 * with the stop value 停07 and resets the bullets. Each frame EN.Draw labels the enemy with CName
 * before Ctrl.Draw updates the path.
 */
using RalriNix._06_Eny._2Path._04PTP停留PTP;
using RalriNix._043_FA._1;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩
{
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();

        public Ctrl() { }

        public void Init(float _hp, AldeRen.EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _pBg, _pEd, _spd, _score);
        }

        public void Draw()
        {
            if (!init.path.IsHp0 && !init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;

            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            // Bullets wait until MovSpdPrm reaches MovSpdPrmLmt, and BaseDraw is not evaluated
            // before that.
            if (init.path.MovSpdPrm >= init.path.MovSpdPrmLmt) if (BaseDraw()) init.blt1.Draw(init.path.RealPos, init.path.IsHp0);
        }
    }

    public class EN : ENBase
    {
        public bool IsOver_Blt => ctrl.init.blt1.IsOver;
        public bool IsOver_Eny => ctrl.init.path.IsOver;
        public new bool IsOver => IsOver_Blt && IsOver_Eny;
        public bool IsHp0 => ctrl.init.path.IsHp0;

        public Ctrl ctrl = new Ctrl();

        public EN(string _cname)
        {
            CName = _cname;
        }

        public void Init(float _hp, Vector2 _pBg, Vector2 _pEd, float _nextLmt, AldeRen.EBrkType _brk, Vector2 _spd, float _stopTimeLmt, int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;
            ctrl.Init(_hp, _brk, _pBg, _pEd, _spd, _score);
        }

        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s + CName);
            ctrl.Draw();
        }
    }

    public class Init : InitBase
    {
        public P1到达停留P2 path;
        public float EnyItv = 0.22f;

        /// <summary>
        /// Built once per Init object, so InitPrm resets this same instance rather than replacing
        /// it.
        /// </summary>
        public _1B._组合._03_1.Ctrl blt1 = new _1B._组合._03_1.Ctrl(6, 0f);

        public Init() { }

        public void InitPrm(float _hp, AldeRen.EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
        {
            base.Init(_brk);

            path = new P1到达停留P2(new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic), _pBg, _pEd, _spd, 停07, _score);

            blt1.Init();
        }
    }
}
