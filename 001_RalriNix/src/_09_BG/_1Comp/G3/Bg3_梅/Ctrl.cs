/*
 * Draws six drifting background sprites, two of each of the three R3 variants, stacked down the
 * screen. The constructor builds and initializes all six; Init must then run to reset the base
 * state and put each sprite on its row, and Draw renders them in one batch only when both the
 * component flag and the background setting allow it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix._09_BG._1Comp.G3.Bg3_梅.R.R3;

namespace RalriNix._09_BG._1Comp.G3.Bg3_梅
{
    public class Ctrl : BaseCtrl
    {        
        private SpriteBatch sbNM;

        //右  
        private R3_1 r3_1;
        private R3_2 r3_2;
        private R3_3 r3_3;
        private R3_1 r3_4;
        private R3_2 r3_5;
        private R3_3 r3_6;
               
        public Ctrl(Game game) : base(game)
        {                        
            sbNM = new SpriteBatch(game.GraphicsDevice);            

            r3_1 = new R3_1();
            r3_1.Init();
            r3_2 = new R3_2();
            r3_2.Init();
            r3_3 = new R3_3();
            r3_3.Init();
            r3_4 = new R3_1();
            r3_4.Init();
            r3_5 = new R3_2();
            r3_5.Init();
            r3_6 = new R3_3();
            r3_6.Init();            
        }        

        public void Init()
        {
            BaseInit();            

            r3_1.Init();
            // Rows sit at k sevenths of screen height for k from 1 to 6, so a 700-pixel screen
            // gives 100, 200 and so on up to 600. Each Y is assigned after that sprite's Init, so
            // this is the value it starts from.
            r3_1.pR.Y = Res.ScrH / 7 * 1;
            r3_2.Init();
            r3_2.pR.Y = Res.ScrH / 7 * 2;
            r3_3.Init();
            r3_3.pR.Y = Res.ScrH / 7 * 3;
            r3_4.Init();
            r3_4.pR.Y = Res.ScrH / 7 * 4;
            r3_5.Init();
            r3_5.pR.Y = Res.ScrH / 7 * 5;
            r3_6.Init();
            r3_6.pR.Y = Res.ScrH / 7 * 6;
        }

        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;
            base.Draw(_t);

            // Sprites are drawn in call order, so r3_6 lands on top of the others.
            sbNM.Begin();            
            r3_1.Draw(sbNM);
            r3_2.Draw(sbNM);
            r3_3.Draw(sbNM);
            r3_4.Draw(sbNM);
            r3_5.Draw(sbNM);
            r3_6.Draw(sbNM);
            sbNM.End();
        }
    }
}
