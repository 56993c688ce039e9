/*
 * Draws a white picture stretched 50 times at the screen center and tinted by a color that starts
 * as opaque black. Each Draw call with status true lowers the alpha by one step, and the fade
 * flags are set from that alpha.
 */
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG.Menu.BlackToWhite
{
	public class BlackToWhite
	{
		/// <summary>
		/// 是否已經完畢
		/// </summary>
		public bool IsOver;

		/// <summary>
		/// 是否需要不要繪圖
		/// </summary>
		public bool IsNoNeedToDraw;

		const float scale = 50;

		Color c;

		PicM_OnePic white { get { return Game1.Ctt.c.White; } } 

		public BlackToWhite() { }
		public void Init()
		{
			IsOver = false;
			IsNoNeedToDraw = false;
			c = new Color(0, 0, 0, 255);
		}

		public void Draw(SpriteBatch _sb, bool _status)
		{
			if (_status)
			{
				// Alpha is a byte, and the check keeps it from wrapping past 0. From 255 it takes
				// 255 calls with status true to reach 0.
				if (c.A > 0) c.A -= 1;
			}

			// With status false the alpha stays where it is, but the picture is still drawn and
			// the flags are still rechecked.
			if (c.A < 30) IsNoNeedToDraw = true;
			if (c.A == 0) IsOver = true;

			_sb.Draw(white._01Texture, Res.ScrCenter, white._02Rec, c, 0, white._03Center, scale, SpriteEffects.None, 0);
		}
	}
}
