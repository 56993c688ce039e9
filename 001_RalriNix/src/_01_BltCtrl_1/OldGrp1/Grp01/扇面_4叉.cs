/*
 * Sprays four rotating fans of purple bullets from a moving origin. Each of the 4 x 9 firing
 * directions is an index into the 3600-step c3600 table, and that index turns every frame. Bullet
 * k of a direction is released once the shared timer fTimes passes k * 2.2. It takes the
 * direction's angle at that moment and keeps it, so successive bullets trace a spiral. Released
 * bullets move at 100 units per second and are drawn and collision-checked every frame. Init must
 * run first to set the start angles and the 9999 markers.
 */
namespace RalriNix._01_BltCtrl_1.OldGrp1.Grp01 {

	public class 扇面_4叉 : BaseBlt {
		private const int intBNum = 80;
		private const int intSpd = 100;

		public 扇面_4叉() {
		}

		private const float itv = 2.2f;
		private const int intRoSpd = 170;

		/// <summary>
		/// Start angles per row and column. Rows are 900 steps apart, a quarter of the table, so
		/// the four fans are spread evenly.
		/// </summary>
		private float[,] fRoTimes = new float[4, 9];
		private Microsoft.Xna.Framework.Vector2[,,] Pos = new Microsoft.Xna.Framework.Vector2[4, 9, intBNum];
		private int[,,] intRo = new int[4, 9, intBNum];

		public void Init() {
			BaseInit();

			fNeedDrawFinalLmt = 4.2f;

			// Column offsets around 350: columns 1 to 3 add 65, 130 and 195 steps, and columns 4
			// to 8 subtract 260, 65, 130, 195 and 260.
			int intDis_02 = 65;
			int intDis_03 = 130;
			int intDis_04 = 195;
			int intDis_0_1 = 260;

			fRoTimes[0, 0] = 350f;
			fRoTimes[0, 1] = 350 + intDis_02;//415;
			fRoTimes[0, 2] = 350 + intDis_03;//480;
			fRoTimes[0, 3] = 350 + intDis_04;//545;

			fRoTimes[0, 4] = 350 - intDis_0_1;//90;
			fRoTimes[0, 5] = 350 - intDis_02;//285;
			fRoTimes[0, 6] = 350 - intDis_03;//220;
			fRoTimes[0, 7] = 350 - intDis_04;//155;
			fRoTimes[0, 8] = 350 - intDis_0_1;//90;

			fRoTimes[1, 0] = 350f + 900;//1250
			fRoTimes[1, 1] = 350 + intDis_02 + 900;
			fRoTimes[1, 2] = 350 + intDis_03 + 900;
			fRoTimes[1, 3] = 350 + intDis_04 + 900;

			fRoTimes[1, 4] = 350 - intDis_0_1 + 900;
			fRoTimes[1, 5] = 350 - intDis_02 + 900;
			fRoTimes[1, 6] = 350 - intDis_03 + 900;
			fRoTimes[1, 7] = 350 - intDis_04 + 900;
			fRoTimes[1, 8] = 350 - intDis_0_1 + 900;

			fRoTimes[2, 0] = 350f + 900 * 2;//2150
			fRoTimes[2, 1] = 350 + intDis_02 + 900 * 2;
			fRoTimes[2, 2] = 350 + intDis_03 + 900 * 2;
			fRoTimes[2, 3] = 350 + intDis_04 + 900 * 2;

			fRoTimes[2, 4] = 350 - intDis_0_1 + 900 * 2;
			fRoTimes[2, 5] = 350 - intDis_02 + 900 * 2;
			fRoTimes[2, 6] = 350 - intDis_03 + 900 * 2;
			fRoTimes[2, 7] = 350 - intDis_04 + 900 * 2;
			fRoTimes[2, 8] = 350 - intDis_0_1 + 900 * 2;

			fRoTimes[3, 0] = 350f + 900 * 3;//3050
			fRoTimes[3, 1] = 350 + intDis_02 + 900 * 3;
			fRoTimes[3, 2] = 350 + intDis_03 + 900 * 3;
			fRoTimes[3, 3] = 350 + intDis_04 + 900 * 3;

			fRoTimes[3, 4] = 350 - intDis_0_1 + 900 * 3;
			fRoTimes[3, 5] = 350 - intDis_02 + 900 * 3;
			fRoTimes[3, 6] = 350 - intDis_03 + 900 * 3;
			fRoTimes[3, 7] = 350 - intDis_04 + 900 * 3;
			fRoTimes[3, 8] = 350 - intDis_0_1 + 900 * 3;

			for (int i = 0; i < Pos.GetLength(0); i++) {
				for (int j = 0; j < Pos.GetLength(1); j++) {
					for (int k = 0; k < Pos.GetLength(2); k++) {
						Pos[i, j, k].X = 9999;
					}
				}
			}
		}
		public void Draw(Microsoft.Xna.Framework.Vector2 v2APos) {

			// The release timer and the angle step scale with Cfg.ItvPlus / Res.W, while movement
			// in MovBullet uses MovTimeHlp.TElps.
			fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10;

			for (int i = 0; i < fRoTimes.GetLength(0); i++) {
				for (int j = 0; j < fRoTimes.GetLength(1); j++) {
					fRoTimes[i, j] += Cfg.ItvPlus / AldeRen.Res.W * intRoSpd;
					// Resetting to 0 keeps the int cast in MovBullet a valid table index, but any
					// overshoot past 3599 is dropped rather than carried.
					if (fRoTimes[i, j] > 3599) {
						fRoTimes[i, j] = 0;
					}
				}
			}

			for (int i = 0; i < Pos.GetLength(0); i++) {
				for (int j = 0; j < Pos.GetLength(1); j++) {
					for (int k = 0; k < Pos.GetLength(2); k++) {
						// Thresholds grow with k, so the first unreleased bullet ends the loop. At
						// fTimes 4.5, bullets 0, 1 and 2 (thresholds 0, 2.2 and 4.4) move.
						if (fTimes > k * itv) {

							MovBullet(i, j, k, v2APos);

							// The last bullet, k 79, is released once fTimes passes 173.8.
							if (k == (intBNum - 1)) {
								isNeedDrawFinalSmall = false;
							}
						} else {
							break;
						}
					}
				}
			}
		}

		private void MovBullet(int i, int j, int k, Microsoft.Xna.Framework.Vector2 v2APos) {
			// 9999 marks an unreleased bullet. It spawns at the current origin and latches the
			// direction's current angle, so later turning does not bend its path.
			if (Pos[i, j, k].X == 9999) {
				Pos[i, j, k] = v2APos;
				intRo[i, j, k] = (int)fRoTimes[i, j];
			}

			Pos[i, j, k].X += AldeRen.Cir.c3600.x[intRo[i, j, k]] * AldeRen.MovTimeHlp.TElps * intSpd;
			Pos[i, j, k].Y += AldeRen.Cir.c3600.y[intRo[i, j, k]] * AldeRen.MovTimeHlp.TElps * intSpd;

			Game1.Ctt.cShot.DrawBig紫(Pos[i, j, k], Game1.sbBltA);
			Game1.coll._04x04_ForBraver(Pos[i, j, k]);
		}
	}
}
