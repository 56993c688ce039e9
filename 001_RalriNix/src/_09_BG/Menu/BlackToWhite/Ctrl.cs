/*
 * Game component that runs one BlackToWhite fade with its own SpriteBatch, and does so only at the
 * main menu and the first arc level. At the main menu the overlay is drawn with the fade frozen at
 * its current alpha. In the first arc level, each Draw advances the fade by one step.
 * IsNoNeedToDraw and IsOver pass the fade's flags to callers, and Init restarts the fade from
 * opaque black.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG.Menu.BlackToWhite
{
    public class Ctrl : DrawableGameComponent
    {
        BlackToWhite bg;

        /// <summary>
        /// onlyforMenuBG用（避免被暫停）
        /// </summary>
        public SpriteBatch sbNM;

        /// <summary>
        /// 給予外部來判定是否要設為false而不再繪製
        /// </summary>
        public bool IsNoNeedToDraw { get { return bg.IsNoNeedToDraw; } }

        /// <summary>
        /// 給予外部來判定是否已到底不再繪製
        /// </summary>
        public bool IsOver { get { return bg.IsOver; } }

        bool is1 { get { return Cfg.eLv == ELv.MainMenu || Cfg.eLv == ELv._01Arc_01;} }

        public Ctrl(Game game)
            : base(game)
        {
            bg = new BlackToWhite();
            bg.Init();

            sbNM = new SpriteBatch(game.GraphicsDevice);
        }
        public void Init() { bg.Init(); }

        public override void Draw(GameTime _t)
        {
            if (Cfg.eLv == ELv.MainMenu)
            {
                base.Draw(_t);
                sbNM.Begin();
                // Passing false keeps the alpha unchanged, so after Init the menu stays under the
                // opaque overlay.
                bg.Draw(sbNM, false);
                sbNM.End();
            }
            else if (Cfg.eLv == ELv._01Arc_01)
            {
                base.Draw(_t);
                sbNM.Begin();
                bg.Draw(sbNM, true);
                sbNM.End();
            }
        }
        /// <summary>
        /// Update reaches the base only for the same two levels that Draw handles.
        /// </summary>
        public override void Update(GameTime _t)
        {
            if (is1) 
                base.Update(_t); 
        }
    }
}
