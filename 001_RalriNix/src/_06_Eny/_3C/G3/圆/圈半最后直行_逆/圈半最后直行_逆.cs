/*
 * Builds an object that travels a 2圈半最后直行_逆 path, carries hp and a score, and fires blt1, a Ctrl3,
 * from its position. EN creates a Ctrl. EN.Init leads to Init.InitPrm, which creates the path and
 * resets blt1. Each frame, EN.Draw calls the base draw and then Ctrl.Draw. Ctrl.Draw sets the
 * path's over flag from the ottOver timer, updates the path, and lets blt1 draw when the current
 * path phase's check passes. Init must run before Draw.
 */
using Microsoft.Xna.Framework;

using AldeRen;

namespace RalriNix._06_Eny._3C.G3.圆.圈半最后直行_逆
{
    public class Ctrl : CtrlBase
    {
        OTT ottOver;
        float hp;
        Vector2 spd;
        Vector2 amend;
        Vector2 center;
        float r;
        int cirTime;
        int score;

        public Init init = new Init();
        public Ctrl(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend, Vector2 _center, float _r, int _cirTime, int _score)
        {
            hp = _hp;
            brkType = _brk;
            spd = _spd;
            // Length is _spd.X * 0.004; spd.X = 200 gives 0.8. It is reset in Init, and its Update
            // result becomes path.IsOver.
            ottOver = new OTT(_spd.X * 0.004f);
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
            init.InitPrm(hp, brkType, spd, amend, center, r, cirTime, score);
        }
        public void Draw()
        {
            // This is checked before the timer writes IsOver, so it uses the previous frame's
            // value.
            if (!init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;
            // The end of the path is decided by the timer with Cfg.ItvPlus, ahead of path.Update.
            init.path.IsOver = ottOver.Update(Cfg.ItvPlus);

            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);
            // ePathType comes from the four path flags. Only the matching IsT check, with
            // isFirstRun for T2 and T3, lets blt1 draw at RealPos.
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
        public _06_Eny._2Path._03圆._2圈半最后直行_逆 path;

        public float EnyItv = 0.22f;
        public _06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变.Ctrl3 blt1 = new _06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变.Ctrl3();
        public Init() { }
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend, Vector2 _center, float _r, int _cirTime, int _score)
        {
            Init(_brk);
            // Arguments: an FA1C from hp and the c青蛙 picture, spd, a literal 0, amend, center, r,
            // cirTime and score.
            path = new _06_Eny._2Path._03圆._2圈半最后直行_逆(
                new _043_FA._1.FA1C(_hp, Game1.Ctt.c青蛙.Pic),
                _spd, 0, _amend, _center, _r, _cirTime, _score);

            blt1.Init();
        }
    } // public class Init : InitBase


    public class EN : ENBase
    {
        Vector2 center;
        float r;
        public Ctrl ctrl;
        public bool IsOver_Blt { get { return ctrl.init.blt1.IsOver; } }
        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        /// <summary>
        /// True only once blt1 and the timer-driven path flag are both over.
        /// </summary>
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        public bool IsBegin { get { return !ctrl.init.path.isFirstRun; } }
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }


        public EN(Vector2 _center, float _r, string _cname, float _hp, float _nextLmt, EBrkType _brk, Vector2 _spd, Vector2 _amend, int _cirTime, int _score)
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
            // Runs before ctrl.Draw advances the path, so it uses the position from the previous
            // frame.
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s + CName);
            ctrl.Draw();
        }
    } // public class EN : ENBase
} // namespace 
