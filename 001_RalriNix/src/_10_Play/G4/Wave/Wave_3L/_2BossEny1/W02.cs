/*
 * Runs a two-enemy boss-stage wave, with the enemies placed at mirrored X offsets of +90 and -90
 * base units and given 0.13 and 2.015 as their first Init argument. Draw draws the second enemy
 * only once the first one's TimeChk is true, and the wave completes when the second one's TimeChk
 * holds and both are over.
 */
using RalriNix._00_Hlp;

using _02左上左下右下_自机狙 = RalriNix._06_Eny._3C.G1._02左上左下右下_自机狙.EN;
using _02右上右下左下_自机狙 = RalriNix._06_Eny._3C.G1._02右上右下左下_自机狙.EN;

using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_3L._2BossEny1 {

	public class W02 : WaveBase {
		private _02左上左下右下_自机狙 w001_1 = new _02左上左下右下_自机狙(3);
		private _02右上右下左下_自机狙 w001_2 = new _02右上右下左下_自机狙(3);

		public W02() {
			CName = "12.";
		}

		public void Init() {
			BaseInit();
			w001_1.Init(0.13f, new Vector2(0f + (200f - 110), 0f) * AldeRen.Res.V2);
			w001_2.Init(1.030f + 0.985f, new Vector2(0f - (200f - 110), 0f) * AldeRen.Res.V2);
		}

		public void Draw() {
			BaseDraw();

			if (isCplt1 && isCplt2) return;

			w001_1.Draw(CName + "01"); if (w001_1.TimeChk == false) return;
			w001_2.Draw(CName + "02");

			if (w001_2.TimeChk == true) isCplt1 = true;
			AldeRen.IsCplt.Chk(ref isCplt2, w001_1.IsOver, w001_2.IsOver);
		}
	}
}
