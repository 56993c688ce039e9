/*
 * Uses the rotating-fan pattern with arrays sized for eight rows of nine directions, and takes
 * time from MovTimeHlp.TElps for both release and turning. Each direction's angle, an index into
 * the 3600-step c3600 table, advances 170 steps per second. Bullet k is released when fTimes,
 * which grows by 10 per second, passes k * 2.2, so one bullet is released about every 0.22 s. A
 * released bullet spawns at the enemy position with the angle current at that moment and moves at
 * 100 units per second, drawn and collision-checked every frame.
 */
namespace RalriNix._01_BltCtrl_1.OldGrp1.Grp01 {

	public class 扇面_半 : BaseBlt {
		private const int BNum = 80;
		private const float itv = 2.2f;
		private const float spd = 100;
		private const float roSpd = 170f;

		private float[,] fRoTimes = new float[8, 9];
		private Microsoft.Xna.Framework.Vector2[,,] Pos = new Microsoft.Xna.Framework.Vector2[8, 9, BNum];
		public 扇面_半() {

		}
		public void Init() {
			BaseInit();

			fNeedDrawFinalLmt = 4.2f;

			int intDis_02 = 65;
			int intDis_03 = 130;
			int intDis_04 = 195;
			int intDis_0_1 = 260;

			#region
			// Only rows 0 to 3 get start angles here, spaced 450 steps (an eighth of the table)
			// apart. Rows 4 to 7 keep their current values, which are 0 on first use.
			fRoTimes[0, 0] = 350f;
			fRoTimes[0, 1] = 350 + intDis_02;
			fRoTimes[0, 2] = 350 + intDis_03;
			fRoTimes[0, 3] = 350 + intDis_04;

			fRoTimes[0, 4] = 350 - intDis_0_1;
			fRoTimes[0, 5] = 350 - intDis_02;
			fRoTimes[0, 6] = 350 - intDis_03;
			fRoTimes[0, 7] = 350 - intDis_04;
			fRoTimes[0, 8] = 350 - intDis_0_1;

			fRoTimes[1, 0] = 350f + 450;
			fRoTimes[1, 1] = 350 + intDis_02 + 450;
			fRoTimes[1, 2] = 350 + intDis_03 + 450;
			fRoTimes[1, 3] = 350 + intDis_04 + 450;

			fRoTimes[1, 4] = 350 - intDis_0_1 + 450;
			fRoTimes[1, 5] = 350 - intDis_02 + 450;
			fRoTimes[1, 6] = 350 - intDis_03 + 450;
			fRoTimes[1, 7] = 350 - intDis_04 + 450;
			fRoTimes[1, 8] = 350 - intDis_0_1 + 450;

			fRoTimes[2, 0] = 350f + 450 * 2;
			fRoTimes[2, 1] = 350 + intDis_02 + 450 * 2;
			fRoTimes[2, 2] = 350 + intDis_03 + 450 * 2;
			fRoTimes[2, 3] = 350 + intDis_04 + 450 * 2;

			fRoTimes[2, 4] = 350 - intDis_0_1 + 450 * 2;
			fRoTimes[2, 5] = 350 - intDis_02 + 450 * 2;
			fRoTimes[2, 6] = 350 - intDis_03 + 450 * 2;
			fRoTimes[2, 7] = 350 - intDis_04 + 450 * 2;
			fRoTimes[2, 8] = 350 - intDis_0_1 + 450 * 2;

			fRoTimes[3, 0] = 350f + 450 * 3;
			fRoTimes[3, 1] = 350 + intDis_02 + 450 * 3;
			fRoTimes[3, 2] = 350 + intDis_03 + 450 * 3;
			fRoTimes[3, 3] = 350 + intDis_04 + 450 * 3;

			fRoTimes[3, 4] = 350 - intDis_0_1 + 450 * 3;
			fRoTimes[3, 5] = 350 - intDis_02 + 450 * 3;
			fRoTimes[3, 6] = 350 - intDis_03 + 450 * 3;
			fRoTimes[3, 7] = 350 - intDis_04 + 450 * 3;
			fRoTimes[3, 8] = 350 - intDis_0_1 + 450 * 3;
			#endregion

			for (int i = 0; i < Pos.GetLength(0); i++) {
				for (int j = 0; j < Pos.GetLength(1); j++) {
					for (int k = 0; k < Pos.GetLength(2); k++) {
						Pos[i, j, k].X = 9999;
					}
				}
			}
		}
		public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos) {

			fTimes += AldeRen.MovTimeHlp.TElps * 10;

			for (int i = 0; i < fRoTimes.GetLength(0); i++) {
				for (int j = 0; j < fRoTimes.GetLength(1); j++) {
					fRoTimes[i, j] += AldeRen.MovTimeHlp.TElps * roSpd;
					// Resetting to 0 keeps the int cast in MovBullet inside the table's 0 to 3599
					// range.
					if (fRoTimes[i, j] > 3599) {
						fRoTimes[i, j] = 0;
					}
				}
			}

			for (int i = 0; i < Pos.GetLength(0); i++) {
				for (int j = 0; j < Pos.GetLength(1); j++) {
					for (int k = 0; k < Pos.GetLength(2); k++) {
						// The loop breaks at the first unreleased bullet, since every later bullet
						// has a larger threshold.
						if (fTimes > k * itv) {
							MovBullet(i, j, k, _enyPos);
						} else {
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Holds the angle index that each bullet latches when it spawns, so the direction's later
		/// rotation does not affect it.
		/// </summary>
		private int[,,] ro = new int[8, 9, BNum];
		private void MovBullet(int i, int j, int k, Microsoft.Xna.Framework.Vector2 _enyPos) {
			// An X of 9999 marks a bullet that has not spawned yet; Init sets this marker on every
			// slot.
			if (Pos[i, j, k].X == 9999) {
				Pos[i, j, k] = _enyPos;
				ro[i, j, k] = (int)fRoTimes[i, j];
			}

			Pos[i, j, k].X += AldeRen.Cir.c3600.x[ro[i, j, k]] * AldeRen.MovTimeHlp.TElps * spd;
			Pos[i, j, k].Y += AldeRen.Cir.c3600.y[ro[i, j, k]] * AldeRen.MovTimeHlp.TElps * spd;

			Game1.Ctt.cShot.DrawBig紫(Pos[i, j, k], Game1.sbBltA);
			Game1.coll._04x04_ForBraver(Pos[i, j, k]);
		}
	}
}
