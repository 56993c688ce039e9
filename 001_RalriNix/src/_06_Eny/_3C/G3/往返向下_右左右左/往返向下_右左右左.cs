/*
 * Builds an object that follows a 12右左右左 path, carries hp and a score, and fires blt1 from its
 * position. EN creates a Ctrl. EN.Init goes through Ctrl.Init to Init.InitPrm, which creates the
 * path and resets blt1. Each frame, EN.Draw runs the base draw and then Ctrl.Draw, which advances
 * the path and lets blt1 draw when the current phase's check passes. There is no timer, so the
 * path's own IsOver decides when it ends. Unlike the circle variants, there is no cirTime. Init
 * must run before Draw.
 */
using Microsoft.Xna.Framework;

using AldeRen;
namespace RalriNix._06_Eny._3C.G3.往返向下_右左右左
{
    public class Ctrl : CtrlBase
    {
        float hp;
        Vector2 spd;
        Vector2 amend;
        Vector2 center;
        float r;
        int score;

        /// <summary>
        /// Holds path and blt1. The constructor only stores values, and Init builds everything from
        /// them.
        /// </summary>
        public Init init = new Init();
        public Ctrl(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend, Vector2 _center, float _r, int _score)
        {
            hp = _hp;
            brkType = _brk;
            spd = _spd;
            amend = _amend;
            center = _center;
            r = _r;
            score = _score;
        }
        public void Init()
        {
            BaseInit();
            init.InitPrm(hp, brkType, spd, amend, center, r, score);
        }
        public void Draw()
        {
            // ElpsTime grows while the path has not reported over, as read before this frame's
            // path.Update.
            if (!init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);
            // The phase comes from the four path flags. blt1 draws at RealPos with the hp-zero
            // flag only when that phase's IsT check passes.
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
        public _06_Eny._2Path._12右左右左 path;

        public float EnyItv = 0.22f;
        public _06_Eny._1B._Ptp._09_Bc多叉弹幕.Ctrl blt1 = new _06_Eny._1B._Ptp._09_Bc多叉弹幕.Ctrl();
        public Init() { }
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend, Vector2 _center, float _r, int _score)
        {
            Init(_brk);
            // The path is built without cirTime: an FA1C from hp and the c青蛙 picture, spd, a
            // literal 0, amend, center, r and score.
            path = new _06_Eny._2Path._12右左右左(
                new _043_FA._1.FA1C(_hp, Game1.Ctt.c青蛙.Pic),
                _spd, 0, _amend, _center, _r, _score);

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
        /// Stays false until both blt1 and the path itself report over.
        /// </summary>
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        public bool IsBegin { get { return !ctrl.init.path.isFirstRun; } }
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }

        public EN(Vector2 _center, float _r, string _cname, float _hp, float _nextLmt, EBrkType _brk, Vector2 _spd, Vector2 _amend, int _score)
        {
            CName = _cname;
            center = _center;
            r = _r;
            NextLmt = _nextLmt;
            ctrl = new Ctrl(_hp, _brk, _spd, _amend, center, r, _score);
        }
        public void Init()
        {
            BaseInit();
            ctrl.Init();
        }
        public void Draw(string _s)
        {
            // Runs before ctrl.Draw updates the path, so it uses the previous frame's position and
            // hp flag.
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s + CName);
            ctrl.Draw();
        }
    } // public class EN : ENBase
} // namespace 
