/*
 * Sets up an enemy that moves along a P1到达停留P2 path and fires one _07_蝴蝶2 emitter. EN.Init passes
 * an hp value from AldeRen.Hp, break type s1, the two position vectors, speed E0270 and the score
 * down to Ctrl.Init. Ctrl.Init calls BaseInit and then InitPrm to build the path and initialize
 * the emitter. Ctrl.Draw advances the path each frame and fires only after the path's MovSpdPrm
 * has reached its limit and BaseDraw() returns true.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.NoUse.P1到达停留P2_蝴蝶2 {
    public class Init : InitBase {
        public RalriNix._06_Eny._2Path._04PTP停留PTP.P1到达停留P2 path;
        public float EnyItv = 0.22f;
        public RalriNix._06_Eny._1B._Circle._07_蝴蝶2.Ctrl blt = new _1B._Circle._07_蝴蝶2.Ctrl();
        public Init() { ; }
        public void InitPrm(float _hp, AldeRen.EBrkType _brk
            , Vector2 _pBg
            , Vector2 _pEd
            , Vector2 _spd
            , int _score
        ) {
            this.Init(_brk);
            path = new _2Path._04PTP停留PTP.P1到达停留P2(new _043_FA._1.FA1C(_hp, Game1.Ctt.c索伦之眼.Pic)
                , _pBg
                , _pEd
                , _spd
                , 停07
                , _score
            );
            blt.Init();
        }
    }
    public class Ctrl : CtrlBase {
        public Init init = new Init();
        public Ctrl() : base() { }
        public void Init(float _hp, AldeRen.EBrkType _brk
            , Vector2 _pBg
            , Vector2 _pEd
            , Vector2 _spd
            , int _score
        ) {
            BaseInit();
            init.InitPrm(_hp, _brk
                , _pBg
                , _pEd
                , _spd
                , _score
            );
        }
        public void Draw() {
            // Elapsed time stops once IsHp0 or IsOver is true.
            if (!init.path.IsHp0 && !init.path.IsOver) { init.ElpsTime += AldeRen.MovTimeHlp.TElps; }
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);
            // The inner if is the body of this one, so BaseDraw() is not called at all until
            // MovSpdPrm reaches MovSpdPrmLmt.
            if (init.path.MovSpdPrm >= init.path.MovSpdPrmLmt)
                if (BaseDraw()) {
                    init.blt.Draw(init.path.RealPos, init.path.IsHp0);
                }
        }
    }
    public class EN : ENBase {
        public bool IsOver_Blt { get { return ctrl.init.blt.IsOver; } }
        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        public Ctrl ctrl = new Ctrl();
        public EN() : base() { }
        public void Init(Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score) {
            BaseInit();
            NextLmt = _nextLmt;
            ctrl.Init(AldeRen.Hp.G1_散射蝴蝶交替_1, AldeRen.EBrkType.s1, _pBg, _pEd, AldeRen.Spd.E0270, _score);
        }
        public void Draw(string _s) {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }
    }
}
