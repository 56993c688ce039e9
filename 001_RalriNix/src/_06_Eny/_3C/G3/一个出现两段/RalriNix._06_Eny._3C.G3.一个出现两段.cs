/*
 * Defines one enemy that follows a path built from three vectors and a score value, and fires a
 * single bullet pattern while the path allows it. The EN constructor passes everything to a new
 * Ctrl, which keeps the values in fields. Ctrl.Init then hands them to Init.InitPrm, which creates
 * the path and prepares the emitter. Draw needs that Init call first, since init.path is null
 * before it. Per frame the order is: advance time, update the path, check HP, read the phase, and
 * draw bullets at the enemy's position if that phase passes.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G3.一个出现两段 {
    public class Ctrl : CtrlBase {
        float hp; Vector2 spd; float delayBetween0;
        Vector2 v1, v2, v3;
        int score;
        public Init init = new Init();
        public Ctrl(float _hp, AldeRen.EBrkType _brk
            , Vector2 _spd
            , float _delayBetween0
            , Vector2 _v1
            , Vector2 _v2
            , Vector2 _v3
            , int _score
        ) : base() {
            hp = _hp; brkType = _brk;
            spd = _spd;
            delayBetween0 = _delayBetween0;
            v1 = _v1;
            v2 = _v2;
            v3 = _v3;
            // The score is only stored here; it reaches the path through InitPrm, where it is the
            // last argument.
            score = _score;
        }
        public void Init() {
            BaseInit();
            init.InitPrm(hp, brkType
                , spd
                , delayBetween0
                , v1
                , v2
                , v3
                , score
            );
        }
        public void Draw() {
            // Time is added only while the path is not over, whereas Update and Draw_HPCheck below
            // run on every frame.
            if (!init.path.IsOver) { init.ElpsTime += AldeRen.MovTimeHlp.TElps; }
            init.path.Update();

            init.path.Draw_HPCheck(init.eBrkType);

            chkPathType(init.path.Path1, init.path.Path2, init.path.Path3, init.path.Path4);

            switch (ePathType) {
                case AldeRen.EPathType.T1:
                    if (IsT1(init.path.Path1)) init.blt1.Draw(init.path.RealPos, init.path.IsHp0);
                    break;
                case AldeRen.EPathType.T2:
                    // The T2 and T3 checks also take isFirstRun, unlike T1 and T4.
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
        public RalriNix._06_Eny._2Path._11两段 path;
        public float EnyItv = 0.22f;
        public RalriNix._06_Eny._1B._Ptp._04_发散旋转.Ctrl blt1 = new _1B._Ptp._04_发散旋转.Ctrl();
        public Init() { ; }
        public void InitPrm(float _hp, AldeRen.EBrkType _brk
            , Vector2 _spd
            , float _delayBetween0
            , Vector2 _v1
            , Vector2 _v2
            , Vector2 _v3
            , int _score
        ) {
            this.Init(_brk);
            // Arguments go to the path in this order: the FA1C with hp and picture, the speed, a
            // fixed 0, the delay, v1 to v3, then the score.
            path = new RalriNix._06_Eny._2Path._11两段(new _043_FA._1.FA1C(_hp, Game1.Ctt.c青蛙.Pic), _spd,
                0, _delayBetween0, _v1, _v2, _v3, _score);
            blt1.Init();
        }
    }
    public class EN : ENBase {
        public Ctrl ctrl;
        public bool IsOver_Blt { get { return ctrl.init.blt1.IsOver; } }
        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        /// <summary>
        /// IsBegin is true once the path's isFirstRun flag has cleared.
        /// </summary>
        public bool IsBegin { get { return !ctrl.init.path.isFirstRun; } }
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }
        public EN(string _cname, float _hp, float _nextLmt, AldeRen.EBrkType _brk
            , Vector2 _spd
            , float _delayBetween0
            , Vector2 _v1
            , Vector2 _v2
            , Vector2 _v3
            , int _score
        ) {
            CName = _cname;
            NextLmt = _nextLmt;
            ctrl = new Ctrl(_hp, _brk
                , _spd
                , _delayBetween0
                , _v1
                , _v2
                , _v3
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
