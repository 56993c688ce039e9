/*
 * Runs one 24-bullet ring pattern and ends it. While the enemy lives, IsOver is taken each frame
 * from ChkLastOutScreen.Chk150 on the last bullet of the last ring, which is the ring that starts
 * last. At zero HP, the first call collects nearby bullets into storm.StormPos for breakFA, and
 * later calls draw storm and breakFA. Two counters then run out, and either one reaching its limit
 * sets IsOver.
 */
using RalriNix._00_Hlp;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._1B._Circle._11_椭圆24 {
	public class Ctrl : BltBase, IBlt {
		private Blt blt = new Blt();

		public Ctrl() {

		}

		public void Init() {
			this.BaseInit();
			this.blt.Init();
		}

		public void Draw(Vector2 _enyPos, bool _isHp0) {
			if (IsOver) return;

			if (_isHp0) {
				if (!storm.IsLoadPos) {
					this.Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
					this.breakFA.ListPos = storm.StormPos;

					storm.IsLoadPos = true;
				}
				else {
					if (this.isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) {
						this.storm.Draw();

						this.breakFA.Draw();
					}
				}

				if (this.isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) this.isHp0_BltDeadCount += MovTimeHlp.TElps;
				if (this.isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) this.isHp0_StormDeadCount += MovTimeHlp.TElps;
			}
			else {
				Draw_NoHp0_IsLastOutScreen();
			}

			// A bomb's defence field catches bullets around the player into storm.BombPos, whether
			// the enemy is alive or not.
			if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
				Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

			if (this.isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
				this.blt.Draw(_enyPos, _isHp0);
			if (this.isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
			if (this.isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
		}

		/// <summary>
		/// Each catch adds one gem. Because marked bullets are skipped, enemy-death and bomb
		/// catches together give at most 6 × 24 = 144 gems between Inits.
		/// </summary>
		private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP) {
			if (this.blt == null) return;
			if (this.blt.P == null) return;

			for (int i = 0; i < this.blt.P.GetLength(0); i++) {
				for (int j = 0; j < this.blt.P.GetLength(1); j++) {
					if (this.blt.P[i, j].X != 9999 && !this.blt.IsStorm[i, j]) {
						this.distX = MathHelper.Distance(this.blt.P[i, j].X, _pos.X);
						this.distY = MathHelper.Distance(this.blt.P[i, j].Y, _pos.Y);

						if (IsOutScr.IsInStorm(distX, distY, _dist)) {
							_listP.Add(this.blt.P[i, j]);
							// A caught bullet stays in P but is marked, so later checks skip it.
							this.blt.IsStorm[i, j] = true;
							Game1.score.AddGem(1);
						}
					}
				}
			}
		}

		private void Draw_NoHp0_IsLastOutScreen() {
			this.V2Temp = blt.P[this.blt.P.GetLength(0) - 1, this.blt.P.GetLength(1) - 1];
			this.IsOver = ChkLastOutScreen.Chk150(this.V2Temp);
		}
	}
}
