/*
 * Game component that runs one WhiteToBlack fade with its own SpriteBatch. It draws and updates
 * only in the four levels listed in is1. Each Draw in those levels advances the fade by one step,
 * and Init restarts it from transparent.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG.Menu.WhiteToBlack
{
	public class Ctrl : DrawableGameComponent
	{
		WhiteToBlack bg;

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

		/// <summary>
		/// Draw and Update both use this check, so in any other level the fade neither advances nor
		/// appears.
		/// </summary>
		bool is1 { get { return Cfg.eLv == ELv._04Options || Cfg.eLv == ELv._05Options || Cfg.eLv == ELv._01Arc_01 || Cfg.eLv == ELv._01Arc_02; } }

		public Ctrl(Game game)
			: base(game)
		{
			bg = new WhiteToBlack();
			bg.Init();

			sbNM = new SpriteBatch(game.GraphicsDevice);
		}
		public void Init() { bg.Init(); }

		public override void Draw(GameTime _t)
		{
            if (is1)
            {
                base.Draw(_t);
                sbNM.Begin();
                // The batch is begun and ended around this single call, so the fade is drawn in
                // its own pass.
                bg.Draw(sbNM);
                sbNM.End();
            }
		}
		public override void Update(GameTime _t)
		{
            if (is1)
                base.Update(_t);
		}
	}
}
