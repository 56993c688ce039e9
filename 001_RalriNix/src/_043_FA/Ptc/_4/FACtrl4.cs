/*
 * Draws a looping spray of up to twelve small particles that fly from an origin toward random
 * nearby points, in one of two looks chosen by ptcType. Each Draw overload is meant to be called
 * once per frame with the origin. Slot 1 always runs, and each later slot starts only after the
 * slot before it has built up timeLmt of elapsed time, so the slots open one by one. A slot whose
 * particle finishes clears it and spawns a fresh one on its next call, so the spray keeps going
 * while Draw is called. Init clears every slot to restart the stagger, and the overloads differ in
 * scale, tint and a flag that can halt it.
 */
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._043_FA.Ptc._4 {
	/// <summary>
	/// Fields start null, zero and false by default, so a new instance behaves as if Init had just
	/// been called.
	/// </summary>
	public class FACtrl4 {
		// コントロール定数群
		private const float scalePrm = 0.4f; // 雲の大きさパラメータ

		// プライベート変数群
		PtpOneTime ptp1; float time1; bool isTime1; // 時間
		PtpOneTime ptp2; float time2; bool isTime2; // 時間
		PtpOneTime ptp3; float time3; bool isTime3; // 時間
		PtpOneTime ptp4; float time4; bool isTime4; // 時間
		PtpOneTime ptp5; float time5; bool isTime5; // 時間
		PtpOneTime ptp6; float time6; bool isTime6; // 時間
		PtpOneTime ptp7; float time7; bool isTime7; // 時間
		PtpOneTime ptp8; float time8; bool isTime8; // 時間
		PtpOneTime ptp9; float time9; bool isTime9; // 時間
		PtpOneTime ptp10; float time10; bool isTime10; // 時間
		PtpOneTime ptp11; float time11; bool isTime11; // 時間
		PtpOneTime ptp12; float time12; bool isTime12; // 時間
		/// <summary>
		/// Per-frame speeds for Update_Q once multiplied by TElps; spdHigh is used when the caller
		/// passes the speed-up flag.
		/// </summary>
		const float spdLow = 16f; const float spdHigh = 150f; // 速度

		/// <summary>
		/// Elapsed time a slot must reach before the next slot may start.
		/// </summary>
		const float timeLmt = 0.05f; // 移動時間限界

		// イニシャル
		public void Init() {
			// Nulling each particle makes its next Draw_Sub call spawn a new one, and clearing
			// time and flag restarts the stagger from slot 1.
			ptp1 = null; time1 = 0f; isTime1 = false;
			ptp2 = null; time2 = 0f; isTime2 = false;
			ptp3 = null; time3 = 0f; isTime3 = false;
			ptp4 = null; time4 = 0f; isTime4 = false;
			ptp5 = null; time5 = 0f; isTime5 = false;
			ptp6 = null; time6 = 0f; isTime6 = false;
			ptp7 = null; time7 = 0f; isTime7 = false;
			ptp8 = null; time8 = 0f; isTime8 = false;
			ptp9 = null; time9 = 0f; isTime9 = false;
			ptp10 = null; time10 = 0f; isTime10 = false;
			ptp11 = null; time11 = 0f; isTime11 = false;
			ptp12 = null; time12 = 0f; isTime12 = false;
		}

		// 描く
		public void Draw(Vector2 _p, SpriteBatch _sb, bool _isSpdUp) {
			// Each later slot runs only once the previous slot's flag is set; the flag is tested
			// right after that slot's call, so the next slot spawns in the same frame.
			Draw_Sub(_p, _sb, ref ptp1, ref time1, ref isTime1, _isSpdUp);
			if (isTime1) Draw_Sub(_p, _sb, ref ptp2, ref time2, ref isTime2, _isSpdUp);
			if (isTime2) Draw_Sub(_p, _sb, ref ptp3, ref time3, ref isTime3, _isSpdUp);
			if (isTime3) Draw_Sub(_p, _sb, ref ptp4, ref time4, ref isTime4, _isSpdUp);
			if (isTime4) Draw_Sub(_p, _sb, ref ptp5, ref time5, ref isTime5, _isSpdUp);
			if (isTime5) Draw_Sub(_p, _sb, ref ptp6, ref time6, ref isTime6, _isSpdUp);
			if (isTime6) Draw_Sub(_p, _sb, ref ptp7, ref time7, ref isTime7, _isSpdUp);
			if (isTime7) Draw_Sub(_p, _sb, ref ptp8, ref time8, ref isTime8, _isSpdUp);
			if (isTime8) Draw_Sub(_p, _sb, ref ptp9, ref time9, ref isTime9, _isSpdUp);
			if (isTime9) Draw_Sub(_p, _sb, ref ptp10, ref time10, ref isTime10, _isSpdUp);
			if (isTime10) Draw_Sub(_p, _sb, ref ptp11, ref time11, ref isTime11, _isSpdUp);
			if (isTime11) Draw_Sub(_p, _sb, ref ptp12, ref time12, ref isTime12, _isSpdUp);
		}
		// スケール粒
		public void Draw(Vector2 _p, SpriteBatch _sb, bool _isSpdUp, float _scale) {
			// Only slot 1 gets _scale; slots 2 to 12 go through the plain Draw_Sub and use
			// scalePrm as is. For example, _scale 0.5 draws slot 1 at 0.2 and the others at 0.4.
			Draw_Sub(_p, _sb, ref ptp1, ref time1, ref isTime1, _isSpdUp, _scale);
			if (isTime1) Draw_Sub(_p, _sb, ref ptp2, ref time2, ref isTime2, _isSpdUp);
			if (isTime2) Draw_Sub(_p, _sb, ref ptp3, ref time3, ref isTime3, _isSpdUp);
			if (isTime3) Draw_Sub(_p, _sb, ref ptp4, ref time4, ref isTime4, _isSpdUp);
			if (isTime4) Draw_Sub(_p, _sb, ref ptp5, ref time5, ref isTime5, _isSpdUp);
			if (isTime5) Draw_Sub(_p, _sb, ref ptp6, ref time6, ref isTime6, _isSpdUp);
			if (isTime6) Draw_Sub(_p, _sb, ref ptp7, ref time7, ref isTime7, _isSpdUp);
			if (isTime7) Draw_Sub(_p, _sb, ref ptp8, ref time8, ref isTime8, _isSpdUp);
			if (isTime8) Draw_Sub(_p, _sb, ref ptp9, ref time9, ref isTime9, _isSpdUp);
			if (isTime9) Draw_Sub(_p, _sb, ref ptp10, ref time10, ref isTime10, _isSpdUp);
			if (isTime10) Draw_Sub(_p, _sb, ref ptp11, ref time11, ref isTime11, _isSpdUp);
			if (isTime11) Draw_Sub(_p, _sb, ref ptp12, ref time12, ref isTime12, _isSpdUp);
		}
		// スケール色粒
		public void Draw(Vector2 _p, SpriteBatch _sb, bool _isSpdUp, float _scale, Color _c) {
			Draw_Sub(_p, _sb, ref ptp1, ref time1, ref isTime1, _isSpdUp, _scale, _c);
			// Slots 2 to 12 pass 1f, so only slot 1 is resized, while _c reaches every slot; the
			// tint only shows in the ptcType 0 look.
			if (isTime1) Draw_Sub(_p, _sb, ref ptp2, ref time2, ref isTime2, _isSpdUp, 1f, _c);
			if (isTime2) Draw_Sub(_p, _sb, ref ptp3, ref time3, ref isTime3, _isSpdUp, 1f, _c);
			if (isTime3) Draw_Sub(_p, _sb, ref ptp4, ref time4, ref isTime4, _isSpdUp, 1f, _c);
			if (isTime4) Draw_Sub(_p, _sb, ref ptp5, ref time5, ref isTime5, _isSpdUp, 1f, _c);
			if (isTime5) Draw_Sub(_p, _sb, ref ptp6, ref time6, ref isTime6, _isSpdUp, 1f, _c);
			if (isTime6) Draw_Sub(_p, _sb, ref ptp7, ref time7, ref isTime7, _isSpdUp, 1f, _c);
			if (isTime7) Draw_Sub(_p, _sb, ref ptp8, ref time8, ref isTime8, _isSpdUp, 1f, _c);
			if (isTime8) Draw_Sub(_p, _sb, ref ptp9, ref time9, ref isTime9, _isSpdUp, 1f, _c);
			if (isTime9) Draw_Sub(_p, _sb, ref ptp10, ref time10, ref isTime10, _isSpdUp, 1f, _c);
			if (isTime10) Draw_Sub(_p, _sb, ref ptp11, ref time11, ref isTime11, _isSpdUp, 1f, _c);
			if (isTime11) Draw_Sub(_p, _sb, ref ptp12, ref time12, ref isTime12, _isSpdUp, 1f, _c);
		}

		// 体力判定
		public void Draw(Vector2 _p, SpriteBatch _sb, bool _isSpdUp, bool _isHp0) {
			// With _isHp0 true, a slot still below timeLmt stops gaining time, so no further slots
			// open, while slots already running keep moving and respawning.
			Draw_Sub(_p, _sb, ref ptp1, ref time1, ref isTime1, _isSpdUp, _isHp0);
			if (isTime1) Draw_Sub(_p, _sb, ref ptp2, ref time2, ref isTime2, _isSpdUp, _isHp0);
			if (isTime2) Draw_Sub(_p, _sb, ref ptp3, ref time3, ref isTime3, _isSpdUp, _isHp0);
			if (isTime3) Draw_Sub(_p, _sb, ref ptp4, ref time4, ref isTime4, _isSpdUp, _isHp0);
			if (isTime4) Draw_Sub(_p, _sb, ref ptp5, ref time5, ref isTime5, _isSpdUp, _isHp0);
			if (isTime5) Draw_Sub(_p, _sb, ref ptp6, ref time6, ref isTime6, _isSpdUp, _isHp0);
			if (isTime6) Draw_Sub(_p, _sb, ref ptp7, ref time7, ref isTime7, _isSpdUp, _isHp0);
			if (isTime7) Draw_Sub(_p, _sb, ref ptp8, ref time8, ref isTime8, _isSpdUp, _isHp0);
			if (isTime8) Draw_Sub(_p, _sb, ref ptp9, ref time9, ref isTime9, _isSpdUp, _isHp0);
			if (isTime9) Draw_Sub(_p, _sb, ref ptp10, ref time10, ref isTime10, _isSpdUp, _isHp0);
			if (isTime10) Draw_Sub(_p, _sb, ref ptp11, ref time11, ref isTime11, _isSpdUp, _isHp0);
			if (isTime11) Draw_Sub(_p, _sb, ref ptp12, ref time12, ref isTime12, _isSpdUp, _isHp0);
		}

		// 靴行動・粒
		private void Draw_Sub(Vector2 _p, SpriteBatch _sb, ref PtpOneTime _ptp, ref float _t, ref bool _isTime, bool _spdUp) {
			// The first call for an empty slot only spawns a particle; nothing is drawn until the
			// next call.
			if (_ptp == null) {
				// The end point is a random offset within ±35 of the origin, scaled by Res.W and
				// Res.H on each axis.
				ranEdPos.X = _p.X + RanHlp.Flt(edPosMin, edPosMax) * Res.W;
				ranEdPos.Y = _p.Y + RanHlp.Flt(edPosMin, edPosMax) * Res.H;
				_ptp = new PtpOneTime(ranEdPos, _p);
			} else {
				// Once _t reaches timeLmt it stops growing and _isTime stays true until Init, so
				// an open slot does not close again.
				if (_t < timeLmt) _t = _t + MovTimeHlp.TElps; else _isTime = true; // 時間の動き
				// A particle that is over is cleared here, so this call draws nothing and the next
				// call spawns a new one at a fresh random end point; this is what keeps the spray
				// looping.
				if (!_ptp.IsOver) _ptp.Update_Q(!_spdUp ? spdLow * MovTimeHlp.TElps : spdHigh * MovTimeHlp.TElps); else _ptp = null; // 動き
				if (_ptp != null) { // 粒の表示有りの場合
					// 雲・通常
					if (ptcType == 0) {
						// DrawDarkPtc gets scalePrm as is, while the DrawB branch below multiplies
						// it by Res.W.
						Game1.Ctt.c.DrawDarkPtc(_sb, _ptp.RealPos, scalePrm, Color.White);
					}
					// 烙印・電数
					else {
						// Any ptcType other than 0 selects this look.
						Game1.Ctt.cPtc.DrawB(_ptp.RealPos, scalePrm * Res.W, _sb, Color.White);
					}
				}
			}
		}
		// 座標スケール [素弾と消火弾と靴(フレア)と雲と輝き?]
		// 帯付の・カスタムエンドスケール追加
		private float edPosMin = -35f; // 最小座標
		private float edPosMax = 35f; // 最大座標
		/// <summary>
		/// Scratch end point shared by every spawn; Vector2 is a struct, so reusing it does not
		/// change the value handed to earlier PtpOneTime constructors.
		/// </summary>
		private Vector2 ranEdPos = Vector2.Zero; // ランダム戻り値用エンド座標
		/// <summary>
		/// Public so callers can switch the look; 0 picks DrawDarkPtc, any other value picks
		/// cPtc.DrawB, and the value is read on every draw.
		/// </summary>
		public int ptcType = 0; // パーティクルタイプ
		/// <summary>
		/// Same flow as the plain version, except that the size becomes scalePrm times _scale in
		/// both looks.
		/// </summary>
		private void Draw_Sub(Vector2 _p, SpriteBatch _sb, ref PtpOneTime _ptp, ref float _t, ref bool _isTime, bool _spdUp, float _scale) {
			if (_ptp == null) {
				ranEdPos.X = _p.X + RanHlp.Flt(edPosMin, edPosMax) * Res.W;
				ranEdPos.Y = _p.Y + RanHlp.Flt(edPosMin, edPosMax) * Res.H;
				_ptp = new PtpOneTime(ranEdPos, _p);
			} else {
				if (_t < timeLmt) _t = _t + MovTimeHlp.TElps; else _isTime = true; // 時間の動き
				if (!_ptp.IsOver) _ptp.Update_Q(!_spdUp ? spdLow * MovTimeHlp.TElps : spdHigh * MovTimeHlp.TElps); else _ptp = null; // 動き
				if (_ptp != null) { // 粒の表示有りの場合
					// 雲・通常
					if (ptcType == 0) {
						Game1.Ctt.c.DrawDarkPtc(_sb, _ptp.RealPos, scalePrm * _scale, Color.White);
					}
					// 烙印・電数
					else {
						Game1.Ctt.cPtc.DrawB(_ptp.RealPos, scalePrm * _scale * Res.W, _sb, Color.White);
					}
				}
			}
		}
		// 座標スケール [火力粒]
		private void Draw_Sub(Vector2 _p, SpriteBatch _sb, ref PtpOneTime _ptp, ref float _t, ref bool _isTime, bool _spdUp, float _scale, Color _c) {
			// Same flow again; _c tints only the DrawDarkPtc look.
			if (_ptp == null) {
				ranEdPos.X = _p.X + RanHlp.Flt(edPosMin, edPosMax) * Res.W;
				ranEdPos.Y = _p.Y + RanHlp.Flt(edPosMin, edPosMax) * Res.H;
				_ptp = new PtpOneTime(ranEdPos, _p);
			} else {
				if (_t < timeLmt) _t = _t + MovTimeHlp.TElps; else _isTime = true; // 時間の動き
				if (!_ptp.IsOver) _ptp.Update_Q(!_spdUp ? spdLow * MovTimeHlp.TElps : spdHigh * MovTimeHlp.TElps); else _ptp = null; // 動き
				if (_ptp != null) { // 粒の表示有りの場合
					// 雲・通常
					if (ptcType == 0) {
						Game1.Ctt.c.DrawDarkPtc(_sb, _ptp.RealPos, scalePrm * _scale, _c);
					}
					// 烙印・電数
					else {
						// This look ignores _c and draws in white.
						Game1.Ctt.cPtc.DrawB(_ptp.RealPos, scalePrm * _scale * Res.W, _sb, Color.White);
					}
				}
			}
		}
		// 体力判定引数付
		private void Draw_Sub(Vector2 _p, SpriteBatch _sb, ref PtpOneTime _ptp, ref float _t, ref bool _isTime, bool _spdUp, bool _isHp0) {
			if (_ptp == null) {
				ranEdPos.X = _p.X + RanHlp.Flt(edPosMin, edPosMax) * Res.W;
				ranEdPos.Y = _p.Y + RanHlp.Flt(edPosMin, edPosMax) * Res.H;
				_ptp = new PtpOneTime(ranEdPos, _p);
			} else {
				if (_t < timeLmt) {
					// While _isHp0 is true the time is held, but the particle still moves and
					// draws, and an expired particle still respawns.
					if (!_isHp0) _t = _t + MovTimeHlp.TElps;
				} else {
					// Reached only once _t ≥ timeLmt, which _isHp0 cannot undo, so slots that are
					// already open stay open.
					_isTime = true;
				} // 時間の動き
				if (!_ptp.IsOver) _ptp.Update_Q(!_spdUp ? spdLow * MovTimeHlp.TElps : spdHigh * MovTimeHlp.TElps); else _ptp = null; // 動き
				if (_ptp != null) { // 粒の表示有りの場合
					// 雲・通常
					if (ptcType == 0) {
						Game1.Ctt.c.DrawDarkPtc(_sb, _ptp.RealPos, scalePrm, Color.White);
					}
					// 烙印・電数
					else {
						Game1.Ctt.cPtc.DrawB(_ptp.RealPos, scalePrm * Res.W, _sb, Color.White);
					}
				}
			}
		}
	}
}
