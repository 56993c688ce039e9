/*
 * Game component that creates a sprite batch and, in Draw, opens and closes it only when
 * backgrounds are shown and the current level is one of those in Check_Is.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace RalriNix._09_BG._1Comp.Menu.漩涡云
{
    public class Ctrl : DrawableGameComponent
    {
        public SpriteBatch sbNM;

        /// <summary>
        /// True only for MainMenu, _03ChapterSelect_01, _01Arc_01 and _01Arc_02.
        /// </summary>
        private bool Check_Is
        {
            get
            {
                return Cfg.eLv == AldeRen.ELv.MainMenu || Cfg.eLv == AldeRen.ELv._03ChapterSelect_01
                    || Cfg.eLv == AldeRen.ELv._01Arc_02
                        || Cfg.eLv == AldeRen.ELv._01Arc_01;
            }
        }

        public Ctrl(Game game) : base(game) 
        {
            sbNM = new SpriteBatch(game.GraphicsDevice);
        }

        public void Init() 
        {
        }

        public override void Draw(GameTime _t)
        {
            if (!Cfg.IsShowPlay_Bg) return;
            if (!Check_Is) return;

            sbNM.Begin();
            sbNM.End();
        }
    }
}
