/*
 * Drives six falling plum sprites, two each of R3_1, R3_2 and R3_3, in one SpriteBatch pass. The
 * constructor already calls each sprite's Init. This control's Init calls them again and then
 * places them at six evenly spaced heights.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G5_G3.Bg3_梅
{
    public class Ctrl : BaseCtrl
    {
        SpriteBatch sbNM;
        R3_1 r3_1;
        R3_1 r3_4;

        R3_2 r3_2;
        R3_2 r3_5;

        R3_3 r3_3;
        R3_3 r3_6;
        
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
            // The spacing is applied after each sprite's Init. With ScrH 700, the six start at Y
            // 100, 200 and so on up to 600, then fall from there.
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

            sbNM.Begin();

            // Drawn in creation order, so r3_6 overlaps the others where they cross.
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
