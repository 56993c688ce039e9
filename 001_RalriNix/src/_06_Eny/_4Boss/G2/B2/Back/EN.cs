/*
 * Init resets the base, stores NextLmt and builds a new controller with the 爆3_Toraiki_1_2 break
 * type; Draw reports the path's state to BaseDraw, then runs the controller.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ContentSys;

namespace RalriNix._06_Eny._4Boss.G2.B2.Back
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
            ctrl = new Ctrl.Ctrl();
            ctrl.Init(0, EBrkType.爆3_Toraiki_1_2, Spd.E0270, Spd.B380, _amend);
            ENBase_不处理IsMiss();
        }
        public void Draw(string _s)
        {
            // BaseDraw sees IsHp0 and RealPos from the previous update, because ctrl.Draw moves
            // the path afterwards.
            BaseDraw(ctrl.init.enyPath0.IsHp0, ctrl.init.enyPath0.RealPos, _s);
            ctrl.Draw();
        }
    }
}
