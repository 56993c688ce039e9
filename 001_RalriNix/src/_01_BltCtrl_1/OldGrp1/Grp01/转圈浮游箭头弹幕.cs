/*
 * Runs eight arrow turrets that circle a radius-210 orbit around (240, 240), each leaving trails
 * of diamond bullets. Arrows appear one by one as arrow 0's angle passes 450-step marks. After a
 * full lap, an arrow starts emitting up to 1000 bullets. Each bullet flies from the arrow's
 * position in a random direction chosen by the arrow's quarter of the lap and is flanked by two
 * lines of small diamonds. Once isOver is set, arrows stop orbiting and travel toward the boss
 * through a Ptc2D_Laser, while only already spawned bullets are drawn.
 */
namespace RalriNix._01_BltCtrl_1.OldGrp1.Grp01 {

	public class 转圈浮游箭头弹幕 {
		/// <summary>
		/// Allocates the per-arrow arrays of 8 and the per-bullet arrays of 8 x 1000, then calls
		/// Init to fill them.
		/// </summary>
		public 转圈浮游箭头弹幕() {
			intBCount_AfterBossDestoryed = new int[intACount];
			v2BPosTemp = new Microsoft.Xna.Framework.Vector2();//临时位置
			fAArray = new float[intACount];//箭头旋转
			v2APos = new Microsoft.Xna.Framework.Vector2[intACount];//箭头位置
			v2APosTemp = new Microsoft.Xna.Framework.Vector2[intACount];//箭头位置
			fBR = new float[intACount, intBCount];//子弹旋转
			isArrowCanDraw = new bool[intACount];
			isBeginDrawBullet = new bool[intACount];
			recACollision = new Microsoft.Xna.Framework.Rectangle[intACount];
			recBCollision = new Microsoft.Xna.Framework.Rectangle[intACount, intBCount];
			intRandomBRotation = new int[intACount, intBCount];
			Init();
		}
		private const int intACount = 8;
		private static int intBCount = 1000;
		private static int intASpeedParam = 1000;//机关速度
		private static int intArrowRParam = 210;//机关R
		private static int intArrowBaseX = 240;//机关位置基准
		private static int intArrowBaseY = 240;//机关位置基准
		/// <summary>
		/// Spacing between releases: bullet j appears once fBR[i, 0] &gt;= j * 100.
		/// </summary>
		private static float fBInterval = 100;
		private int[,] intBSpeedParam = new int[intACount, intBCount];//子弹速度 
		private float[] fAArray;
		private Microsoft.Xna.Framework.Vector2[] v2APos;
		private Microsoft.Xna.Framework.Vector2[] v2APosTemp;
		private bool[] isArrowCanDraw;
		private bool[] isBeginDrawBullet;
		/// <summary>
		/// Highest bullet index released so far for each arrow. Once isOver is set, only bullets
		/// below it are drawn.
		/// </summary>
		private int[] intBCount_AfterBossDestoryed;//BOSS击破后子弹数量
		private Microsoft.Xna.Framework.Vector2[,] v2BPos;
		/// <summary>
		/// Distance each bullet has travelled from its spawn point.
		/// </summary>
		private float[,] fBR;
		private bool[,] isBNeedDraw;
		private Microsoft.Xna.Framework.Vector2 v2BPosTemp;

		/// <summary>
		/// Flight direction of each bullet in degrees, used as an index into c0360.
		/// </summary>
		private int[,] intRandomBRotation;

		private Microsoft.Xna.Framework.Rectangle[] recACollision;
		private Microsoft.Xna.Framework.Rectangle[,] recBCollision;
		private Microsoft.Xna.Framework.Rectangle recTemp = new Microsoft.Xna.Framework.Rectangle(9999, 9999, 2, 2);
		private Microsoft.Xna.Framework.Color[] cTemp;
		private Microsoft.Xna.Framework.Vector2 v2End;
		private float fTempX;
		private float fTempY;
		private float fRotationTemp = 0;
		private RalriNix._00_Hlp.Effect2D.Ptc.Ptc2D_Laser[] particle2D_Arrow;

		private bool isOver;

		public void Init() {
			cTemp = new Microsoft.Xna.Framework.Color[20];
			for (int i = 0; i < cTemp.Length; i++) {
				cTemp[i] = new Microsoft.Xna.Framework.Color(255, 100, 100, 255);
			}

			for (int i = 0; i < intBCount_AfterBossDestoryed.Length; i++) {
				intBCount_AfterBossDestoryed[i] = 0;
			}
			for (int i = 0; i < fAArray.Length; i++) {
				fAArray[i] = 0;
			}
			for (int i = 0; i < v2APos.Length; i++) {
				v2APos[i] = Microsoft.Xna.Framework.Vector2.Zero;
			}
			for (int i = 0; i < fBR.GetLength(0); i++) {
				for (int j = 0; j < fBR.GetLength(1); j++) {
					fBR[i, j] = 0;
				}
			}

			// Each bullet gets its own speed from RanHlp.Int(100, 120), used as distance per
			// second.
			for (int i = 0; i < intBSpeedParam.GetLength(0); i++) {
				for (int j = 0; j < intBSpeedParam.GetLength(1); j++) {
					intBSpeedParam[i, j] = AldeRen.RanHlp.Int(100, 120);
				}
			}
			fRotationTemp = 0f;
			// Only arrow 0 is visible at the start; Draw enables the others as arrow 0 advances.
			isArrowCanDraw[0] = true;
			for (int i = 1; i < intACount; i++) {
				isArrowCanDraw[i] = false;
			}
			for (int i = 0; i < intACount; i++) {
				isBeginDrawBullet[i] = false;
			}
			for (int i = 0; i < recACollision.Length; i++) {
				recACollision[i].X = 9999;
				recACollision[i].Y = 9999;
				recACollision[i].Width = 2;
				recACollision[i].Height = 2;
			}

			// Reallocated here, so calling Init again discards all bullet positions. 9999 marks an
			// unspawned bullet.
			v2BPos = new Microsoft.Xna.Framework.Vector2[8, intBCount];
			for (int i = 0; i < v2BPos.GetLength(0); i++) {
				for (int j = 0; j < v2BPos.GetLength(1); j++) {
					v2BPos[i, j].X = 9999;
					v2BPos[i, j].Y = 9999;
				}
			}
			for (int i = 0; i < intRandomBRotation.GetLength(0); i++) {
				for (int j = 0; j < intRandomBRotation.GetLength(1); j++) {
					intRandomBRotation[i, j] = 0;
				}
			}
			isBNeedDraw = new bool[intACount, intBCount];
			for (int i = 0; i < isBNeedDraw.GetLength(0); i++) {
				for (int j = 0; j < isBNeedDraw.GetLength(1); j++) {
					isBNeedDraw[i, j] = true;
				}
			}
			for (int i = 0; i < recBCollision.GetLength(0); i++) {
				for (int j = 0; j < recBCollision.GetLength(1); j++) {
					recBCollision[i, j].X = 9999;
					recBCollision[i, j].Y = 9999;
					recBCollision[i, j].Width = 2;
					recBCollision[i, j].Height = 2;
				}
			}
			// A fresh array of nulls; MoveBossTo240_90 creates each laser on its first call.
			particle2D_Arrow = new RalriNix._00_Hlp.Effect2D.Ptc.Ptc2D_Laser[intACount];
			isOver = false;
		}
		public void Draw() {
			for (int i = 0; i < intACount; i++) {
				if (isArrowCanDraw[i]) {
					DrawArrowsAndDetectCollision(i);
				} else if (!isArrowCanDraw[i]) {
					// Arrow i appears when arrow 0 has covered 450 * i of the 3600 steps; for
					// example, arrow 3 appears at 1350. This leaves the eight arrows an eighth of
					// a lap apart.
					if (fAArray[0] >= 450 * i) {
						isArrowCanDraw[i] = true;
					}
				}

				if (isBeginDrawBullet[i]) {
					if (!isOver) {
						for (int j = 0; j < intBCount; j++) {
							if (!isBNeedDraw[i, j]) return;

							// fBR[i, 0] is bullet 0's travelled distance, so one more bullet is
							// released for every 100 units it flies.
							if (fBR[i, 0] >= j * fBInterval) {
								intBCount_AfterBossDestoryed[i] = j;
								DrawBulletsAndDetectCollision(i, j);
							}
						}
					} else {
						for (int j = 0; j < intBCount_AfterBossDestoryed[i]; j++) {
							if (!isBNeedDraw[i, j]) return;

							if (fBR[i, 0] >= j * fBInterval) DrawBulletsAndDetectCollision(i, j);
						}
					}
				}
			}
		}
		private void DrawArrowsAndDetectCollision(int i) {
			if (!isOver) {
				// Orbit position is the unit-circle value at the arrow's angle, times 210, plus
				// the base point.
				v2APos[i].X = AldeRen.Cir.c3600.x[(int)fAArray[i]] * intArrowRParam + intArrowBaseX;
				v2APos[i].Y = AldeRen.Cir.c3600.y[(int)fAArray[i]] * intArrowRParam + intArrowBaseY;
				Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, v2APos[i], -(AldeRen.Cir.c3600.ro[(int)fAArray[i]] - AldeRen.Cir.c3600.ro[900]));
				Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, v2APos[i], Cfg.ArrowPtcScalePrm, 2);
				fAArray[i] += AldeRen.MovTimeHlp.TElps * intASpeedParam;
				// Completing a lap restarts the angle at 0 and turns on bullet emission for this
				// arrow.
				if (fAArray[i] >= 3600) {
					fAArray[i] = 0;
					isBeginDrawBullet[i] = true;
				}
			} else {
				// Until the laser reaches the boss's column, the arrow is drawn at the laser's
				// head. After arrival it is no longer drawn.
				if (!MoveBossTo240_90(i)) {
					Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, particle2D_Arrow[i].Pos[0], -(AldeRen.Cir.c3600.ro[i] - AldeRen.Cir.c3600.ro[900]));
					Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, particle2D_Arrow[i].Pos[0], Cfg.ArrowPtcScalePrm, 2);
				}
			}

			if (!isArrowCanDraw[i]) if (fAArray[0] >= 450 * i) isArrowCanDraw[i] = true;
		}

		private bool MoveBossTo240_90(int _intANum) {
			// On the first call, the heading toward the boss is fixed from the arrow's last orbit
			// position using Atan(dx / dy).
			if (particle2D_Arrow[_intANum] == null) {
				v2End = Game1.BossPtc.PBoss;
				fTempX = v2End.X - v2APos[_intANum].X;
				fTempY = v2End.Y - v2APos[_intANum].Y;
				fRotationTemp = (float)System.Math.Atan(fTempX / fTempY);

				particle2D_Arrow[_intANum] = new RalriNix._00_Hlp.Effect2D.Ptc.Ptc2D_Laser(v2APos[_intANum].X, v2APos[_intANum].Y, fRotationTemp, 1);
			}
			// The laser has arrived when its head is within 5 units of the boss's X on either
			// side.
			if (particle2D_Arrow[_intANum].Pos[0].X + 5.0f < Game1.BossPtc.FBossPosX || particle2D_Arrow[_intANum].Pos[0].X - 5.0f > Game1.BossPtc.FBossPosX) {
				// Atan(dx / dy) gives the same angle for opposite directions, so the sign of dy
				// chooses between Move and Move2.
				if (v2End.Y - v2APos[_intANum].Y < 0) {
					particle2D_Arrow[_intANum].Move(AldeRen.MovTimeHlp.TElps * 18);
				} else {
					particle2D_Arrow[_intANum].Move2(AldeRen.MovTimeHlp.TElps * 18);
				}
				return false;
			} else {
				return true;
			}
		}

		private void DrawBulletsAndDetectCollision(int intANum, int intBNum) {
			if (isArrowCanDraw[intANum]) {
				// On a bullet's first draw, its direction range is picked from the arrow's current
				// quarter of the lap, and it starts at the arrow's position.
				if (v2BPos[intANum, intBNum].X == 9999) {
					if (fAArray[intANum] >= 0 && fAArray[intANum] < 900) {
						intRandomBRotation[intANum, intBNum] = AldeRen.RanHlp.Int(90, 180);
					}
					if (fAArray[intANum] >= 900 && fAArray[intANum] < 1800) {
						intRandomBRotation[intANum, intBNum] = AldeRen.RanHlp.Int(270, 359);
					}
					if (fAArray[intANum] >= 1800 && fAArray[intANum] < 2700) {
						intRandomBRotation[intANum, intBNum] = AldeRen.RanHlp.Int(0, 89);
					}
					if (fAArray[intANum] >= 2700 && fAArray[intANum] < 3600) {
						intRandomBRotation[intANum, intBNum] = AldeRen.RanHlp.Int(90, 179);
					}

					v2BPos[intANum, intBNum] = v2APos[intANum];
				}

				// Current position is the spawn point plus the unit direction times the travelled
				// distance.
				v2BPosTemp.X = v2BPos[intANum, intBNum].X + AldeRen.Cir.c0360.x[intRandomBRotation[intANum, intBNum]] * fBR[intANum, intBNum];
				if (v2BPosTemp.X > -10 || v2BPosTemp.X < 490) {
					v2BPosTemp.Y = v2BPos[intANum, intBNum].Y + AldeRen.Cir.c0360.y[intRandomBRotation[intANum, intBNum]] * fBR[intANum, intBNum];
					if (v2BPosTemp.Y > -10 || v2BPosTemp.Y < 490) {

						fRotationTemp = -AldeRen.Cir.c0360.ro[intRandomBRotation[intANum, intBNum]] - AldeRen.Cir.c0360.ro[90];
						DrawBullet(v2BPosTemp, fRotationTemp, 0);

						// Side-line directions are +135 and -135 degrees, wrapped with integer
						// division. For direction 100, left is 235 and right stays -35, because C#
						// division truncates toward zero; the next step turns it into 325.
						intRoLeft = intRandomBRotation[intANum, intBNum] + 90 + 45 - (intRandomBRotation[intANum, intBNum] + 90 + 45) / 360 * 360;
						intRoRight = intRandomBRotation[intANum, intBNum] - 90 - 45 - (intRandomBRotation[intANum, intBNum] - 90 - 45) / 360 * 360;

						if (intRoRight < 0) intRoRight = 360 + intRoRight;

						// Eight side diamonds per line, placed 7 to 56 units out from the bullet.
						for (int i = 7; i <= 56; i += 7) {
							v2TempPos.X = v2BPosTemp.X + AldeRen.Cir.c0360.x[intRoLeft] * i;
							v2TempPos.Y = v2BPosTemp.Y + AldeRen.Cir.c0360.y[intRoLeft] * i;
							DrawBullet(v2TempPos, fRotationTemp, 4);
							DetectBCollision_(v2TempPos);

							v2TempPos.X = v2BPosTemp.X + AldeRen.Cir.c0360.x[intRoRight] * i;
							v2TempPos.Y = v2BPosTemp.Y + AldeRen.Cir.c0360.y[intRoRight] * i;
							DrawBullet(v2TempPos, fRotationTemp, 4);
							DetectBCollision_(v2TempPos);
						}

						// Distance grows only after drawing, so a bullet is shown at its spawn
						// point on its first frame.
						fBR[intANum, intBNum] += AldeRen.MovTimeHlp.TElps * intBSpeedParam[intANum, intBNum];
						if (!isOver) DetectBCollision_(intANum, intBNum);
					} else {
						isBNeedDraw[intANum, intBCount] = false;
					}
				} else {
					isBNeedDraw[intANum, intBCount] = false;
				}
			}
		}

		private void DetectBCollision_(int intACount, int intBCount) {
		}
		private void DetectBCollision_(Microsoft.Xna.Framework.Vector2 v2Pos) {
		}

		private Microsoft.Xna.Framework.Vector2 v2TempPos;
		private int intRoLeft;
		private int intRoRight;
		private void DrawBullet(Microsoft.Xna.Framework.Vector2 v2Pos, float _ro, int intColor) {
			Game1.Ctt.c.draw菱形紫(v2Pos, _ro, Game1.sbBltA);
		}
	}
}
