/*
 * Fires ten waves of ninety bullets, each wave starting 0.08 seconds after the previous one. On
 * its first active frame a wave is placed around the given position. After that, each bullet moves
 * outward along its own c0090 direction at 130 units per second, is drawn unless far off screen,
 * and is optionally collision-checked. Init must run before Draw so that the random spawn offsets
 * and the 9999 spawn markers are set.
 */
namespace RalriNix._01_BltCtrl_1.OldGrp1.Grp01 {

	public class BltMov014_Old : BaseBlt2 {
		#region temp
		public BltMov014_Old() {
		}
		#endregion
		private float itv;
		private const int intBGNum = 10;
		private const int BNum = 90;
		private const float itvParam = 0.08f;
		private const float fNeedDrawFinalLimit = 1.6f;
		private float fNeedDrawFinal;
		public float FNeedDrawFinal { get { return fNeedDrawFinal; } }
		/// <summary>
		/// An X of 9999 in slot 0 marks a wave that has not been placed yet.
		/// </summary>
		private Microsoft.Xna.Framework.Vector2[,] v2BPos = new Microsoft.Xna.Framework.Vector2[intBGNum, BNum];
		private float spdPrm = 130;

		public void Init() {
			Init(intBGNum, BNum);

			itv = 0;
			fNeedDrawFinal = 0;
			for (int i = 0; i < intBGNum; i++) {
				for (int j = 0; j < BNum; j++) {
					v2BPos[i, j].X = 9999;
					// Each bullet's spawn offset is RanHlp.Flt(-3, 3) times Res.W on each axis,
					// drawn once per Init.
					v2BPosAmend[i, j].X = AldeRen.RanHlp.Flt(-3f, 3f) * AldeRen.Res.W;
					v2BPosAmend[i, j].Y = AldeRen.RanHlp.Flt(-3f, 3f) * AldeRen.Res.W;
				}
			}
		}
		Microsoft.Xna.Framework.Vector2[,] v2BPosAmend = new Microsoft.Xna.Framework.Vector2[intBGNum, BNum];
		public void Draw(bool _isCheckColl, Microsoft.Xna.Framework.Vector2 _pos) {
			itv += AldeRen.MovTimeHlp.TElps;
			for (int i = 0; i < intBGNum; i++) {
				// Wave i starts once itv passes i * 0.08, so wave 3 starts after 0.24 s and wave 9
				// after 0.72 s.
				if (itv > i * itvParam) {
					if (isNeedDrawGrp[i]) {
						DrawBullet(i, _isCheckColl, _pos);
					}
				}
			}
		}
		private void DrawBullet(int _intBGNum, bool _isCheckColl, Microsoft.Xna.Framework.Vector2 _pos) {
			bool isNeedDrawGrpTemp = false;

			for (int i = 0; i < BNum; i++) {
				if (isNeedDraw[_intBGNum, i]) {
					isNeedDrawGrpTemp = true;
					break;
				}
			}

			// This uses the flags from the previous frame, so a wave is dropped one frame after
			// all its bullets have left the Chk020 area.
			if (!isNeedDrawGrpTemp) {
				isNeedDrawGrp[_intBGNum] = false;
			}

			// The placement frame only sets positions; movement and drawing begin on the next
			// frame.
			if (v2BPos[_intBGNum, 0].X == 9999) {
				for (int i = 0; i < BNum; i++) {
					v2BPos[_intBGNum, i] = _pos + v2BPosAmend[_intBGNum, i];
				}
			} else {
				for (int i = 0; i < BNum; i++) {
					v2BPos[_intBGNum, i].X += AldeRen.Cir.c0090.x[i] * AldeRen.MovTimeHlp.TElps * spdPrm;
					v2BPos[_intBGNum, i].Y += AldeRen.Cir.c0090.y[i] * AldeRen.MovTimeHlp.TElps * spdPrm;
					isNeedDraw[_intBGNum, i] = !AldeRen.IsOutScr.Chk020(v2BPos[_intBGNum, i]);

					DrawBullets(v2BPos[_intBGNum, i], _isCheckColl);
				}
			}
		}
		private void DrawBullets(Microsoft.Xna.Framework.Vector2 _v2Pos, bool _isCheckColl) {
			if (AldeRen.IsOutScr.Chk100(_v2Pos)) return;

			Game1.Ctt.Blt1.Draw_Sub1(Game1.sbBltA, _v2Pos);

			if (_isCheckColl) Game1.coll._04x04_ForBraver(_v2Pos);
		}
	}
}
