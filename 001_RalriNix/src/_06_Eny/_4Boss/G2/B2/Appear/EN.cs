/*
 * Init resets the base, stores NextLmt and builds the controller; Draw reports the path's state to
 * BaseDraw, then runs the controller.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ContentSys;

namespace RalriNix._06_Eny._4Boss.G2.B2.Appear
{
    public class EN : ENBase
    {
        public Ctrl.Ctrl ctrl;

        public EN()
        {
            ctrl = new Ctrl.Ctrl();
        }
        public void Init(float _nextLmt, Vector2 _amend)
        {
            BaseInit();
            NextLmt = _nextLmt;
            // Replacing the constructor's Ctrl gives each Init a fresh path and timer.
            ctrl = new Ctrl.Ctrl();
            ctrl.Init(0, EBrkType.爆1_Toraiki, Spd.E0270, Spd.B380, _amend);
            ENBase_不处理IsMiss();
        }
        public void Draw(string _s)
        {
            // BaseDraw reads IsHp0 and RealPos before ctrl.Draw updates the path, so it gets the
            // values from the previous update.
            BaseDraw(ctrl.init.enyPath0.IsHp0, ctrl.init.enyPath0.RealPos, _s);
            ctrl.Draw();
        }
    }
}
