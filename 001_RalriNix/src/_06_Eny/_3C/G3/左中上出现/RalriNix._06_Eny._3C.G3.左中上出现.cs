/*
 * Builds one enemy whose path is configured by a speed, an amend vector, a midYAdj value and a
 * score, with a single emitter firing from its position. The EN constructor builds the Ctrl, and
 * the Ctrl stores the values. Only Ctrl.Init passes them to InitPrm, which creates the path and
 * initializes the emitter; until then init.path is null, so Draw and the EN flags need Init first.
 * Draw advances time and the path, checks HP against the break type, then fires only during a
 * phase whose check passes.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G3.左中上出现 {
    public class Ctrl : CtrlBase {
        float hp; Vector2 spd;
        Vector2 amend;
        float midYAdj;
        int score;
        public Init init = new Init();
        public Ctrl(float _hp, AldeRen.EBrkType _brk
            , Vector2 _spd
            , Vector2 _amend
            , float _midYAdj
            , int _score
        ) : base() {
            hp = _hp; brkType = _brk;
            spd = _spd;
            amend = _amend;
            midYAdj = _midYAdj;
            score = _score;
        }
        public void Init() {
            BaseInit();
            init.InitPrm(hp, brkType
                , spd
                , amend
                , midYAdj
                , score
            );
        }
        public void Draw() {
            // Once the path reports over, ElpsTime is frozen but Update still runs each frame.
            if (!init.path.IsOver) { init.ElpsTime += AldeRen.MovTimeHlp.TElps; }
            init.path.Update();

            init.path.Draw_HPCheck(init.eBrkType);

            // The phase is re-read every frame, so the emitter follows the path from one phase to
            // the next without extra state here.
            chkPathType(init.path.Path1, init.path.Path2, init.path.Path3, init.path.Path4);

            switch (ePathType) {
                case AldeRen.EPathType.T1:
                    if (IsT1(init.path.Path1)) init.blt1.Draw(init.path.RealPos, init.path.IsHp0);
                    break;
                case AldeRen.EPathType.T2:
                    if (IsT2(init.path.Path2, init.path.isFirstRun)) init.blt1.Draw(init.path.RealPos, init.path.IsHp0);
                    break;
                case AldeRen.EPathType.T3:
                    if (IsT3(init.path.Path3, init.path.isFirstRun)) init.blt1.Draw(init.path.RealPos, init.path.IsHp0);
                    break;
                case AldeRen.EPathType.T4:
                    if (IsT4(init.path.Path4)) init.blt1.Draw(init.path.RealPos, init.path.IsHp0);
                    break;
            }
        }
    }
    public class Init : InitBase {
        public RalriNix._06_Eny._2Path._14左中上出现 path;
        public float EnyItv = 0.22f;
        public RalriNix._06_Eny._1B._Ptp._03_5发散弹连续10组.Ctrl blt1 = new _1B._Ptp._03_5发散弹连续10组.Ctrl();
        public Init() { ; }
        public void InitPrm(float _hp, AldeRen.EBrkType _brk
            , Vector2 _spd
            , Vector2 _amend
            , float _midYAdj
            , int _score
        ) {
            this.Init(_brk);
            // Argument order: the FA1C enemy with hp and picture, the speed, a fixed 0, amend,
            // midYAdj, score.
            path = new RalriNix._06_Eny._2Path._14左中上出现(new _043_FA._1.FA1C(_hp, Game1.Ctt.c眼球怪.Pic), _spd,
                0, _amend, _midYAdj, _score);
            // The emitter is the object created with this Init, so re-running InitPrm reuses it.
            blt1.Init();
        }
    }
    public class EN : ENBase {
        public Ctrl ctrl;
        public bool IsOver_Blt { get { return ctrl.init.blt1.IsOver; } }
        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        /// <summary>
        /// This stays false while either the emitter or the path is still running.
        /// </summary>
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        public bool IsBegin { get { return !ctrl.init.path.isFirstRun; } }
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }
        public EN(string _cname, float _hp, float _nextLmt, AldeRen.EBrkType _brk
            , Vector2 _spd
            , Vector2 _amend
            , float _midYAdj
            , int _score
        ) {
            CName = _cname;
            NextLmt = _nextLmt;
            ctrl = new Ctrl(_hp, _brk
                , _spd
                , _amend
                , _midYAdj
                , _score
            );
        }
        public void Init() {
            BaseInit();
            ctrl.Init();
        }
        public void Draw(string _s) {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s + CName);
            ctrl.Draw();
        }
    }
}
