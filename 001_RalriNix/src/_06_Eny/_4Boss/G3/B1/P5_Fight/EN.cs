using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight
{
    /// <summary>
    /// Boss entity of the fight phase: wraps the crystal controller and forwards Init and Draw.
    /// </summary>
    public class EN : ENBase
    {
        public Ctrl.Ctrl ctrl = new Ctrl.Ctrl();

        public bool IsHp0 { get { return ctrl.init.c.IsHp0; } }

        public void Init(float _nextLmt, Vector2 _spd)
        {
            BaseInit();
            NextLmt = _nextLmt;
            ctrl.Init(0, EBrkType.b1, _spd, 0, Vector2.Zero);
            ENBase_不处理IsMiss();
        }

        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.c.IsHp0, ctrl.init.c.RealPos, _s);
            ctrl.Draw();
        }
    }
}
