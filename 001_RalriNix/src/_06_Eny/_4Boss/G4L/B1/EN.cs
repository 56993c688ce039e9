/*
 * Boss enemy that hands its state to a Ctrl.Ctrl built from the given HP and speed. IsHp0 and the
 * position given to BaseDraw both come from ctrl.init.c, and Draw runs the base drawing before
 * ctrl.Draw.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using ContentSys;
using RalriNix._06_Eny._4Boss.G4L.B1.Ctrl;

namespace RalriNix._06_Eny._4Boss.G4L.B1 {
    public class EN : ENBase {
        public Ctrl.Ctrl ctrl;

        public bool IsHp0 {
            get { return ctrl.init.c.IsHp0; }
        }

        public EN(float _hp,Vector2 _spd) {
            ctrl = new Ctrl.Ctrl(_hp,_spd);
        }

        public void Init(float _nextLmt) {
            BaseInit();
            NextLmt = _nextLmt;

            ctrl.Init();
            ENBase_不处理IsMiss();
        }

        public void Draw(string _s) {
            BaseDraw(ctrl.init.c.IsHp0, ctrl.init.c.RealPos,_s);
            ctrl.Draw();
        }
    }
}
