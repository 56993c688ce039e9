/*
 * Runs the fast variant: Init resets the base state and sets up one EnyType1.Ctrl with speed
 * AldeRen.Spd.E月之泪, and Draw renders it between Begin and End on a SpriteBatch created for this
 * instance, skipping everything while isDraw is false.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
namespace RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast
{
    public class Ctrl : BaseCtrl
    {
        SpriteBatch sbNM;
        EnyType1.Ctrl ctrl = new EnyType1.Ctrl();

        public Ctrl(Game game) : base(game) { sbNM = new SpriteBatch(game.GraphicsDevice); }

        public void Init(float _nextLmt)
        {
            BaseInit();
            ctrl.Init(1, EBrkType.s1, AldeRen.Spd.E月之泪);
        }

        public override void Draw(GameTime _t)
        {
            if (isDraw == false) return;
            base.Draw(_t);
            sbNM.Begin();
            ctrl.Draw(sbNM);
            sbNM.End();
        }
    }
}
