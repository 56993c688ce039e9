/*
 * Scrolls two ripple textures downward. Each texture is drawn as a pair of copies: one starts at
 * screen centre, and one, flipped, starts one image height above it. Each Draw renders pair 2 and
 * then pair 1. It then moves every copy down by its speed times Cfg.ItvPlus. A copy that passes
 * one height below centre is sent back to one height above centre.
 */
using ContentSys;
using static RalriNix.Game1;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G3.Bg2_河流
{
	public class 波纹1
	{
		private float scale1;

		/// <summary>
		/// Scaled height of texture 1; it sets both the starting gap between the pair and the wrap
		/// limits.
		/// </summary>
		private float 图片高度1 { get { return Ctt.c波纹.pic1._01Texture.Height * scale1; } }


		private float scale2;
		private float 图片高度2 { get { return Ctt.c波纹.pic2._01Texture.Height * scale2; } }

		Color c100 = new Color(80, 80, 80, 50);
		Color c120 = new Color(80, 80, 80, 50);

		Vector2 pos1_中 = Microsoft.Xna.Framework.Vector2.Zero;
		Vector2 pos1_上 = Microsoft.Xna.Framework.Vector2.Zero;

		Vector2 pos2_中 = Microsoft.Xna.Framework.Vector2.Zero;
		Vector2 pos2_上 = Microsoft.Xna.Framework.Vector2.Zero;


		/// <summary>
		/// Pixels per unit of Cfg.ItvPlus, so pair 1 moves faster than pair 2.
		/// </summary>
		const float spd1 = 20;
		const float spd2 = 15;

		public 波纹1()
		{
			scale1 = 1 * Res.H;
			pos1_中 = Res.ScrCenter;
			pos1_上.X = Res.ScrCenter.X;
			pos1_上.Y = pos1_中.Y - 图片高度1;

			scale2 = 1 * Res.H;
			pos2_中 = Res.ScrCenter;
			pos2_上.X = Res.ScrCenter.X;
			pos2_上.Y = pos2_中.Y - 图片高度2;
		}

		public void Init()
		{

		}

		public void Draw(SpriteBatch _sb)
		{
			// Pair 2 is drawn first so pair 1 lies on top of it.
			this.Draw_Sub2(_sb, c100);
			this.Draw_Sub1(_sb, c120);
		}
		void Draw_Sub1(SpriteBatch _sb, Color _c)
		{
			Game1.Ctt.c波纹.Draw_1(pos1_中, _sb, _c, scale1);
			//如果需要镜像翻转，需要指定源和目标矩形，很复杂
			Game1.Ctt.c波纹.Draw_1_水平翻转再旋转180度(pos1_上, _sb, _c, scale1);

			// Positions move after drawing, so each frame shows the previous positions. For
			// example, with centre Y 360 and height 200, a copy past 560 jumps back to 160.
			pos1_中.Y += Cfg.ItvPlus * spd1;
			if (pos1_中.Y > Res.ScrCenter.Y + 图片高度1)
				pos1_中.Y = Res.ScrCenter.Y - 图片高度1;
			pos1_上.Y += Cfg.ItvPlus * spd1;
			if (pos1_上.Y > Res.ScrCenter.Y + 图片高度1)
				pos1_上.Y = Res.ScrCenter.Y - 图片高度1;
		}
		void Draw_Sub2(SpriteBatch _sb, Color _c)
		{
			Game1.Ctt.c波纹.Draw_2(pos2_中, _sb, _c, scale2);
			//如果需要镜像翻转，需要指定源和目标矩形，很复杂
			Game1.Ctt.c波纹.Draw_2_水平翻转再旋转180度(pos2_上, _sb, _c, scale2);

			// Same wrap as pair 1, using texture 2's height and the slower spd2.
			pos2_中.Y += Cfg.ItvPlus * spd2;
			if (pos2_中.Y > Res.ScrCenter.Y + 图片高度2)
				pos2_中.Y = Res.ScrCenter.Y - 图片高度2;
			pos2_上.Y += Cfg.ItvPlus * spd2;
			if (pos2_上.Y > Res.ScrCenter.Y + 图片高度2)
				pos2_上.Y = Res.ScrCenter.Y - 图片高度2;
		}
	}
}
