/*
 * Wraps a Ctrl as a stage enemy. Init sets NextLmt and starts the Ctrl with a fixed hp of 10,
 * break type s1, the two given vectors, two preset speeds and the score. Draw calls BaseDraw
 * before ctrl.Draw.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.NoUse.P1到达停留P2_直线N排子弹目标随Braver变化 {
    public class EN : ENBase {
        public bool IsOver_Blt { get { return ctrl.init.blt.IsOver; } }
        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        public Ctrl ctrl = new Ctrl();
        public EN() : base() { }
        public void Init(Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score) {
            BaseInit();
            NextLmt = _nextLmt;
            ctrl.Init(10f, AldeRen.EBrkType.s1, _pBg, _pEd, AldeRen.Spd.E0270, AldeRen.Spd.B380, _score);
        }
        public void Draw(string _s) {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }
    }
}
