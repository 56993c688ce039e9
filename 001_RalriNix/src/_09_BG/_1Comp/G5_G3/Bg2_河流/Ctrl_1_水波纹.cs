/*
 * Draws two scrolling ripple layers, L1 and then L2, in one SpriteBatch pass of its own, so L2
 * lands on top of L1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G5_G3.Bg2_河流
{
    public class Ctrl_1_水波纹 : BaseCtrl
    {
        SpriteBatch sbNM;
        L1 水波纹l1;
        L2 水波纹l2;
        
        public Ctrl_1_水波纹(Game game) : base(game)
        {
            sbNM = new SpriteBatch(game.GraphicsDevice);

            水波纹l1 = new L1();
            水波纹l1.Init();

            水波纹l2 = new L2();
            水波纹l2.Init();
        }
        public void Init()
        {
            BaseInit();

            水波纹l1.Init();
            水波纹l2.Init();
        }


        public override void Draw(GameTime _t)
        {
            // Both flags must be set before anything is drawn. The layers move only inside their
            // Draw, so they also stay still while either flag is off.
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;
            base.Draw(_t);

            sbNM.Begin();

            水波纹l1.Draw(sbNM);
            水波纹l2.Draw(sbNM);

            sbNM.End();
        }
    }
}
