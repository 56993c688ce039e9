/*
 * Enemy wrapper: Init runs BaseInit, sets NextLmt, then replaces ctrl with a fresh Ctrl using a
 * fixed break type, fixed speeds and the caller's offset. Draw calls BaseDraw with the path's
 * HP-zero flag and position before running the Ctrl frame.
 */
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._4Boss.G4.B2.Appear.Ctrl;

namespace RalriNix._06_Eny._4Boss.G4.B2.Appear
{
    public class EN : ENBase
    {
        //子弹控制
        public Ctrl.Ctrl ctrl;

        public EN()
        {
            ctrl = new Ctrl.Ctrl();
        }

        public void Init(float _nextLmt,Vector2 _amend)
        {
            BaseInit();
            this.NextLmt = _nextLmt;

            ctrl = new Ctrl.Ctrl();
            ctrl.Init(0, AldeRen.EBrkType.爆1_Toraiki, AldeRen.Spd.E0270, AldeRen.Spd.B380, _amend);

            ENBase_不处理IsMiss();
        }

        public void Draw(string _s)
        {
            base.BaseDraw(ctrl.init.enyPath0.IsHp0, ctrl.init.enyPath0.RealPos, _s);
            ctrl.Draw();
        }

        public void Update()
        {
        }
    }
}
