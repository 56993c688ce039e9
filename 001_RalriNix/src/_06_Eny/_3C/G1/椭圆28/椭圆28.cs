/*
 * Moves one enemy along a path from a start point to an end point and fires one bullet emitter
 * from its current position. EN supplies fixed HP, break type and speed, plus the caller's points
 * and score, to Ctrl, which builds the path through Init. Each frame EN.Draw runs BaseDraw and
 * then Ctrl.Draw.
 */
#region using

using Microsoft.Xna.Framework;
using RalriNix._06_Eny._2Path;
using AldeRen;

#endregion

namespace RalriNix._06_Eny._3C.G1.椭圆28 {
    public class Ctrl : CtrlBase {
        public Init init = new Init();

        public Ctrl(){}

        public void Init(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score) {
            BaseInit();
            init.InitPrm(_hp, _brk, _pBg, _pEd, _spd, _score);
        }

        public void Draw() {
            // Elapsed time stops growing once HP is zero or the path is over.
            if (!init.path.IsHp0 && !init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            // The emitter fires only on frames where BaseDraw returns true; it still receives
            // IsHp0 and RealPos.
            if(BaseDraw()) init.blt1.Draw(init.path.RealPos,init.path.IsHp0);
        }
    }

    public class EN : ENBase {
        //========================
        public bool IsOver_Blt { get { return ctrl.init.blt1.IsOver; } }
        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }
        public Ctrl ctrl = new Ctrl();

        private static float amend = 40f * Res.W;
        //========================

        public EN() {}

        public void Init(Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score) {
            BaseInit();
            NextLmt = _nextLmt;
            ctrl.Init(Hp.G2_360交叉菱形, EBrkType.s1, _pBg, _pEd, Spd.E0270, _score);
        }

        public void Draw(string _s) {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }
    }
}
