/*
 * Builds an object that follows a path, carries hp and a score, and fires the bullet pattern blt1
 * from its current position. EN is the outer entry point: it creates a Ctrl, EN.Init runs
 * Ctrl.Init, and Ctrl.Init calls Init.InitPrm, which creates the path and resets blt1. Each frame,
 * EN.Draw first draws the base visuals, then Ctrl.Draw advances the path and decides whether blt1
 * draws. Init must run before any Draw, because path is only created in InitPrm.
 */
using Microsoft.Xna.Framework;

using AldeRen;
namespace RalriNix._06_Eny._3C.G3.圆.三小绕一大
{
    public class Ctrl : CtrlBase
    {
        /// <summary>
        /// Timer whose length is _spd.X * 0.003; for example, spd.X = 400 gives 1.2. It is reset in
        /// Init.
        /// </summary>
        OTT ottOver;
        float hp;
        Vector2 spd;
        Vector2 amend;
        Vector2 center;
        float r;
        int cirTime;
        int score;

        /// <summary>
        /// Holds path and blt1. Ctrl only keeps the constructor values so that Init can rebuild
        /// everything from them.
        /// </summary>
        public Init init = new Init();
        public Ctrl(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend, Vector2 _center, float _r, int _cirTime, int _score)
        {
            hp = _hp;
            brkType = _brk;
            spd = _spd;
            ottOver = new OTT(_spd.X * 0.003f);
            amend = _amend;
            center = _center;
            r = _r;
            cirTime = _cirTime;
            score = _score;
        }
        public void Init()
        {
            BaseInit();
            ottOver.Init();
            // InitPrm creates a new path each time, so calling Init again restarts movement from
            // the stored constructor values.
            init.InitPrm(hp, brkType, spd, amend, center, r, cirTime, score);
        }
        public void Draw()
        {
            // ElpsTime only grows while the path is not over. The check runs before path.Update,
            // so it reads the flag left by the previous frame.
            if (!init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);
            // chkPathType sets ePathType from the four path flags. The matching IsT check, which
            // for T2 and T3 also takes isFirstRun, must pass before blt1 draws at RealPos with the
            // hp-zero flag.
            chkPathType(init.path.Path1, init.path.Path2, init.path.Path3, init.path.Path4);
            switch (ePathType)
            {
                case EPathType.T1: if (IsT1(init.path.Path1)) init.blt1.Draw(init.path.RealPos, init.path.IsHp0); break;
                case EPathType.T2: if (IsT2(init.path.Path2, init.path.isFirstRun)) init.blt1.Draw(init.path.RealPos, init.path.IsHp0); break;
                case EPathType.T3: if (IsT3(init.path.Path3, init.path.isFirstRun)) init.blt1.Draw(init.path.RealPos, init.path.IsHp0); break;
                case EPathType.T4: if (IsT4(init.path.Path4)) init.blt1.Draw(init.path.RealPos, init.path.IsHp0); break;
            }
        }

    } // public class Ctrl : CtrlBase

    public class Init : InitBase
    {
        public _06_Eny._2Path._03圆.三小绕一大 path;

        public float EnyItv = 0.22f;
        public _06_Eny._1B._Circle._06_三向螺旋1.Ctrl blt1 = new _06_Eny._1B._Circle._06_三向螺旋1.Ctrl();
        public Init() { }
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend, Vector2 _center, float _r, int _cirTime, int _score)
        {
            Init(_brk);
            // The path receives an FA1C built from hp and the c青蛙 picture, then spd, a literal 0,
            // amend, center, r, cirTime and score.
            path = new _06_Eny._2Path._03圆.三小绕一大(
                new _043_FA._1.FA1C(_hp, Game1.Ctt.c青蛙.Pic),
                _spd, 0, _amend, _center, _r, _cirTime, _score);

            blt1.Init();
        }
    } // public class Init : InitBase


    public class EN : ENBase
    {
        public Ctrl ctrl;
        public bool IsOver_Blt { get { return ctrl.init.blt1.IsOver; } }
        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        /// <summary>
        /// True only when both blt1 and the path report over, so bullets still active keep this
        /// false after the path ends.
        /// </summary>
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        public bool IsBegin { get { return !ctrl.init.path.isFirstRun; } }
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }

        public EN(Vector2 _center, float _r, string _cname, float _hp, float _nextLmt, EBrkType _brk, Vector2 _spd, Vector2 _amend, int _cirTime, int _score)
        {
            CName = _cname;
            NextLmt = _nextLmt;
            ctrl = new Ctrl(_hp, _brk, _spd, _amend, _center, _r, _cirTime, _score);
        }
        public void Init()
        {
            BaseInit();
            ctrl.Init();
        }
        public void Draw(string _s)
        {
            // BaseDraw runs before ctrl.Draw calls path.Update, so it uses the position and hp
            // flag from the previous frame's update.
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s + CName);
            ctrl.Draw();
        }
    } // public class EN : ENBase
} // namespace 
