/*
 * Runs the slow variant: Init resets the base state and sets up one EnyType1.Ctrl with speed
 * AldeRen.Spd.E月之泪Slow, and Draw renders it through the inherited sb, skipping everything while
 * isDraw is false.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AldeRen;
namespace RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Slow
{
    public class Ctrl : BaseCtrl
    {
        EnyType1.Ctrl ctrl = new EnyType1.Ctrl();

        public Ctrl(Game game) : base(game) { }
        public void Init(float _nextLmt)
        {
            BaseInit();
            ctrl.Init(1, EBrkType.s1, AldeRen.Spd.E月之泪Slow);
        }

        public override void Draw(GameTime _t)
        {
            if (isDraw == false) return;
            base.Draw(_t);
            sb.Begin();
            ctrl.Draw(sb);
            sb.End();
        }
    }
}
