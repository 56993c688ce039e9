/*
 * Holds the talk stage's controller: Init resets the base, stores NextLmt and builds a new Ctrl on
 * each call, and Draw reports the path's HP-zero flag and position to BaseDraw before the
 * controller updates and draws it.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ContentSys;

namespace RalriNix._06_Eny._4Boss.G2.B2.Talk
{
    public class EN : ENBase
    {
        float xAmend;
        float yAmend;
        public Ctrl.Ctrl ctrl;
        public EN(int _EnyNum, float _xAmend, float _yAmend)
            : base(_EnyNum)
        {
            this.xAmend = _xAmend;
            this.yAmend = _yAmend;
        }
        public void Init(float _nextLmt, Vector2 _amend)
        {
            BaseInit();
            NextLmt = _nextLmt;
            ctrl = new Ctrl.Ctrl();
            ctrl.Init(0, EBrkType.爆1_Toraiki, Spd.E0270, Spd.B380, _amend);
            ENBase_不处理IsMiss();
        }
        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }
    }
}
