/*
 * Draws twelve charms circling a point along an ellipse. Each charm has its own phase in 0 to 1200
 * that advances 220 per second and indexes the Elps10_12_1200 table. The table value is scaled by
 * 18, multiplied component-wise by _r, then added to _p. Init staggers the phases 100 apart;
 * without it, all charms start at phase 0 on the same spot.
 */
namespace RalriNix._01_Braver {
	/// <summary>
	/// 玩家 四周的 椭圆形 正方形 符咒
	/// </summary>
	public class FA_椭圆符咒 {
		private const float scalePrm = 0.14f;
		private const float roSpd = 220f;
		Microsoft.Xna.Framework.Vector2 Pos;
		int ITime;
		private const int count = 12;
		private const int type = 9;
		private const float RPrm = 18;
		private System.Collections.Generic.List<float> listTime;
		private System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2> listPos;
		private float ro =0;
		private bool isBraverUse;
		Microsoft.Xna.Framework.Color c1 = new Microsoft.Xna.Framework.Color(255, 255, 255, 255);
		Microsoft.Xna.Framework.Color c2 = new Microsoft.Xna.Framework.Color(150, 150, 150, 150);
		public FA_椭圆符咒(bool _isBraverUse) {
			isBraverUse = _isBraverUse;
			listTime = new System.Collections.Generic.List<float>();
			listPos = new System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2>();
			for (int i = 0; i < count; i++) {
				listTime.Add(0);
				listPos.Add(Microsoft.Xna.Framework.Vector2.Zero);
			}
		}
		public void Init() {
			// Sets phases to 0, 100, ..., 1100, evenly spread over the 1200-step loop.
			for (int i = 0; i < listTime.Count; i++) listTime[i] = 100 * i;
		}
		public void Draw(Microsoft.Xna.Framework.Graphics.SpriteBatch _sb, Microsoft.Xna.Framework.Vector2 _p, Microsoft.Xna.Framework.Vector2 _r, AldeRen.E符咒Type _type) {
			for (int i = 0; i < listTime.Count; i++) {
				listTime[i] += AldeRen.MovTimeHlp.TElps * roSpd;
				// Resetting to 0 drops any overshoot past 1200.
				if (listTime[i] >= 1200) listTime[i] = 0;
				ITime = System.Convert.ToInt32(listTime[i]);
				listPos[i] = AldeRen.Cir.Elps10_12_1200[(int)RPrm][ITime] * RPrm * _r;

				Pos = _p + listPos[i];
				if (Draw_ChkIsDraw(i)) {
					switch (_type) {
						case AldeRen.E符咒Type._1Yellow:
							Game1.Ctt.c.Draw符咒1(Pos, _sb, scalePrm,0,c2);
							break;
						case AldeRen.E符咒Type._2Blue:
							Game1.Ctt.c.Draw符咒2(Pos, _sb, scalePrm, 0, c2);
							break;
						default:
							break;
					}
				}
			}
			ro += AldeRen.MovTimeHlp.TElps;
		}
		private bool Draw_ChkIsDraw(int i) {
			// For the player's copy, charms with a phase from 500 up to 700 are hidden, a sixth of
			// the loop. A charm at phase 550 is skipped, while one at 700 is drawn.
			return (500 <= listTime[i] && listTime[i] < 700 && isBraverUse == true)?false:true;
		}
	};
}
