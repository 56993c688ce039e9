/*
 * Draws a burst of feather particles from four 羽毛1 emitters that share one origin, and reports
 * when the burst is finished. Ctrl builds the four emitters with alternating spin direction and
 * Init resets them. Draw is then called once per frame with the same origin. Each 羽毛1 releases its
 * particle slots one after another, and each particle flies from the origin toward a random end
 * point while spinning and shrinking. Ctrl watches only f1's IsOver flag, then runs its own
 * ottOver counter before setting IsOver, after which Draw does nothing until Init is called again.
 */
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._043_FA.Ptc._3羽 {
	// 複数体コントロール
	public class Ctrl {
		// プライベート変数群
		羽毛1 f1, f2, f3, f4; // なるべく分ける
		// パブリック変数群
		public bool IsOver; // オーバー判定
		/// <summary>
		/// Second stage of the over check: once f1 reports over, the result of this counter's
		/// Update decides when Ctrl itself becomes over; Init resets it together with the emitters.
		/// </summary>
		private OTT ottOver = new OTT(0.19f); // それぞれの死角を生み出さないためのずらし処理
		// コンストラクタ
		public Ctrl() {
			// f1 and f3 get true, so their particles' angles grow each frame; f2 and f4 get false,
			// so their angles shrink, giving opposite spins at one origin.
			f1 = new 羽毛1(true); f2 = new 羽毛1(false); f3 = new 羽毛1(true); f4 = new 羽毛1(false);
		}
		// イニシャル
		public void Init() {
			// Starts a new burst: every emitter rerolls its scales and start angles and drops its
			// particles, so the next Draw spawns them again from the first slot.
			f1.Init(); f2.Init(); f3.Init(); f4.Init();
			ottOver.Init();
			IsOver = false;
		}
		// 描く
		public void Draw(Vector2 _p, SpriteBatch _sb, bool _isSpdUp) {
			// Once over, nothing is updated or drawn, so all four emitters stay frozen until Init.
			if (IsOver) return;
			f1.Draw(_p, _sb, _isSpdUp);
			f2.Draw(_p, _sb, _isSpdUp);
			f3.Draw(_p, _sb, _isSpdUp);
			f4.Draw(_p, _sb, _isSpdUp);
			// Checked after drawing, so the frame in which IsOver turns true still shows the
			// particles.
			IsOverChk();
		}
		private void IsOverChk() {
			// Only f1 is consulted; after f1 is over, ottOver is updated once per Draw until its
			// Update returns true.
			if (!IsOver && f1.IsOver) IsOver = ottOver.Update(Cfg.ItvPlus); // 倍速の途中パティクル表示停止処理
		}
	}

	// 描く羽はこっち
	public class 羽毛1 {
		/// <summary>
		/// Set by IsOverChk once slot 12 exists and ottOver's Update returns true; it does not stop
		/// this emitter's own Draw.
		/// </summary>
		public bool IsOver; // オーバー判定
		/// <summary>
		/// Fixed in the constructor: true adds roSpd times TElps to each particle angle every
		/// frame, false subtracts it.
		/// </summary>
		private bool isRoPlus; // 増える回す
		// コントロール定数群
		private const float scalePrm = 0.04f;
		/// <summary>
		/// Init picks each slot's starting scale in this range, and Draw_Sub then takes off
		/// scaleMax per unit of elapsed time, so a scale of 0.12 reaches 0 after about 0.8 units.
		/// </summary>
		private const float scaleMin = 0.1f, scaleMax = 0.15f; // スケール係数
		/// <summary>
		/// Per-slot spin rates are drawn once in the constructor, so they survive Init while scales
		/// and angles are rerolled.
		/// </summary>
		private const float roSpdMin = 3f, roSpdMax = 7f; // 回転速度用: 増加 > 減速
		// 追尾速度パラメータ群
		private const float spdLow = 16f; // 通常速度
		/// <summary>
		/// Replaces spdLow when Draw gets _isSpdUp true; either value is multiplied by the frame's
		/// TElps before Update_Q.
		/// </summary>
		private const float spdHigh = 150f; // 倍速速度
		/// <summary>
		/// A slot must build up this much elapsed time before the next slot may start; Init also
		/// uses it as the upper bound of each random start angle.
		/// </summary>
		private const float timeLmt = 0.05f; // 移動時間限界
		// プライベート変数群
		PtpOneTime ptp01; float time01; bool isTime01; float ro01, roSpd01, scale01; // 粒1
		PtpOneTime ptp02; float time02; bool isTime02; float ro02, roSpd02, scale02; // 粒2
		PtpOneTime ptp03; float time03; bool isTime03; float ro03, roSpd03, scale03; // 粒3
		PtpOneTime ptp04; float time04; bool isTime04; float ro04, roSpd04, scale04; // 粒4
		PtpOneTime ptp05; float time05; bool isTime05; float ro05, roSpd05, scale05; // 粒5
		PtpOneTime ptp06; float time06; bool isTime06; float ro06, roSpd06, scale06; // 粒6
		PtpOneTime ptp07; float time07; bool isTime07; float ro07, roSpd07, scale07; // 粒7
		PtpOneTime ptp08; float time08; bool isTime08; float ro08, roSpd08, scale08; // 粒8
		PtpOneTime ptp09; float time09; bool isTime09; float ro09, roSpd09, scale09; // 粒9
		PtpOneTime ptp10; float time10; bool isTime10; float ro10, roSpd10, scale10; // 粒10
		PtpOneTime ptp11; float time11; bool isTime11; float ro11, roSpd11, scale11; // 粒11
		PtpOneTime ptp12; float time12; bool isTime12; float ro12, roSpd12, scale12; // 粒12
		PtpOneTime ptp13; float time13; bool isTime13; float ro13, roSpd13, scale13; // 粒13
		PtpOneTime ptp14; float time14; bool isTime14; float ro14, roSpd14, scale14; // 粒14
		PtpOneTime ptp15; float time15; bool isTime15; float ro15, roSpd15, scale15; // 粒15
		PtpOneTime ptp16; float time16; bool isTime16; float ro16, roSpd16, scale16; // 粒16
		PtpOneTime ptp17; float time17; bool isTime17; float ro17, roSpd17, scale17; // 粒17
		PtpOneTime ptp18; float time18; bool isTime18; float ro18, roSpd18, scale18; // 粒18
		PtpOneTime ptp19; float time19; bool isTime19; float ro19, roSpd19, scale19; // 粒19
		PtpOneTime ptp20; float time20; bool isTime20; float ro20, roSpd20, scale20; // 粒20

		/// <summary>
		/// Counter behind this emitter's own IsOver; it is updated once slot 12 has been created.
		/// </summary>
		OTT ottOver = new OTT(0.3f); // オーバー判定用
		/// <summary>
		/// Scratch end point reused for every spawn; Vector2 is a struct, so each PtpOneTime
		/// constructor receives its own copy.
		/// </summary>
		Vector2 ranEdPos = Vector2.Zero; // ランダム戻り値用エンド座標
		/// <summary>
		/// Grey tint with partial alpha, used for every feather this emitter draws.
		/// </summary>
		Color c = new Color(180, 180, 180, 180);
		// コンストラクタ
		public 羽毛1(bool _isRoPlus) {
			isRoPlus = _isRoPlus; // 増えるのみ
			roSpd01 = RanHlp.Flt(roSpdMin, roSpdMax); roSpd02 = RanHlp.Flt(roSpdMin, roSpdMax); roSpd03 = RanHlp.Flt(roSpdMin, roSpdMax); roSpd04 = RanHlp.Flt(roSpdMin, roSpdMax);
			roSpd05 = RanHlp.Flt(roSpdMin, roSpdMax); roSpd06 = RanHlp.Flt(roSpdMin, roSpdMax); roSpd07 = RanHlp.Flt(roSpdMin, roSpdMax); roSpd08 = RanHlp.Flt(roSpdMin, roSpdMax);
			roSpd09 = RanHlp.Flt(roSpdMin, roSpdMax); roSpd10 = RanHlp.Flt(roSpdMin, roSpdMax); roSpd11 = RanHlp.Flt(roSpdMin, roSpdMax); roSpd12 = RanHlp.Flt(roSpdMin, roSpdMax);
			roSpd13 = RanHlp.Flt(roSpdMin, roSpdMax); roSpd14 = RanHlp.Flt(roSpdMin, roSpdMax); roSpd15 = RanHlp.Flt(roSpdMin, roSpdMax); roSpd16 = RanHlp.Flt(roSpdMin, roSpdMax);
			roSpd17 = RanHlp.Flt(roSpdMin, roSpdMax); roSpd18 = RanHlp.Flt(roSpdMin, roSpdMax); roSpd19 = RanHlp.Flt(roSpdMin, roSpdMax); roSpd20 = RanHlp.Flt(roSpdMin, roSpdMax);
		}

		// 座標スケール [素弾と消火弾と靴(フレア)と雲と輝き?]
		// 帯付の・カスタムエンドスケール追加
		private float edPosMin = -80f; // 最小座標
		/// <summary>
		/// End points land within ±80 of the origin on each axis, scaled by Res.W horizontally and
		/// Res.H vertically.
		/// </summary>
		private float edPosMax = 80f; // 最大座標

		// イニシャル
		public void Init() {
			// Clears the over flag and its counter so a finished emitter can run again.
			IsOver = false; ottOver.Init();
			scale01 = RanHlp.Flt(scaleMin, scaleMax); scale02 = RanHlp.Flt(scaleMin, scaleMax); scale03 = RanHlp.Flt(scaleMin, scaleMax); scale04 = RanHlp.Flt(scaleMin, scaleMax); scale05 = RanHlp.Flt(scaleMin, scaleMax);
			scale06 = RanHlp.Flt(scaleMin, scaleMax); scale07 = RanHlp.Flt(scaleMin, scaleMax); scale08 = RanHlp.Flt(scaleMin, scaleMax); scale09 = RanHlp.Flt(scaleMin, scaleMax); scale10 = RanHlp.Flt(scaleMin, scaleMax);
			scale11 = RanHlp.Flt(scaleMin, scaleMax); scale12 = RanHlp.Flt(scaleMin, scaleMax); scale13 = RanHlp.Flt(scaleMin, scaleMax); scale14 = RanHlp.Flt(scaleMin, scaleMax); scale15 = RanHlp.Flt(scaleMin, scaleMax);
			scale16 = RanHlp.Flt(scaleMin, scaleMax); scale17 = RanHlp.Flt(scaleMin, scaleMax); scale18 = RanHlp.Flt(scaleMin, scaleMax); scale19 = RanHlp.Flt(scaleMin, scaleMax); scale20 = RanHlp.Flt(scaleMin, scaleMax);
			// A null particle makes the slot spawn anew on its next Draw_Sub call; start angles
			// are random between 0 and timeLmt.
			ptp01 = null; time01 = 0f; isTime01 = false; ro01 = RanHlp.Flt(0f, timeLmt); ptp02 = null; time02 = 0f; isTime02 = false; ro02 = RanHlp.Flt(0f, timeLmt);
			ptp03 = null; time03 = 0f; isTime03 = false; ro03 = RanHlp.Flt(0f, timeLmt); ptp04 = null; time04 = 0f; isTime04 = false; ro04 = RanHlp.Flt(0f, timeLmt);
			ptp05 = null; time05 = 0f; isTime05 = false; ro05 = RanHlp.Flt(0f, timeLmt); ptp06 = null; time06 = 0f; isTime06 = false; ro06 = RanHlp.Flt(0f, timeLmt);
			ptp07 = null; time07 = 0f; isTime07 = false; ro07 = RanHlp.Flt(0f, timeLmt); ptp08 = null; time08 = 0f; isTime08 = false; ro08 = RanHlp.Flt(0f, timeLmt);
			ptp09 = null; time09 = 0f; isTime09 = false; ro09 = RanHlp.Flt(0f, timeLmt); ptp10 = null; time10 = 0f; isTime10 = false; ro10 = RanHlp.Flt(0f, timeLmt);
			ptp11 = null; time11 = 0f; isTime11 = false; ro11 = RanHlp.Flt(0f, timeLmt); ptp12 = null; time12 = 0f; isTime12 = false; ro12 = RanHlp.Flt(0f, timeLmt);
			ptp13 = null; time13 = 0f; isTime13 = false; ro13 = RanHlp.Flt(0f, timeLmt); ptp14 = null; time14 = 0f; isTime14 = false; ro14 = RanHlp.Flt(0f, timeLmt);
			ptp15 = null; time15 = 0f; isTime15 = false; ro15 = RanHlp.Flt(0f, timeLmt); ptp16 = null; time16 = 0f; isTime16 = false; ro16 = RanHlp.Flt(0f, timeLmt);
			ptp17 = null; time17 = 0f; isTime17 = false; ro17 = RanHlp.Flt(0f, timeLmt); ptp18 = null; time18 = 0f; isTime18 = false; ro18 = RanHlp.Flt(0f, timeLmt);
			ptp19 = null; time19 = 0f; isTime19 = false; ro19 = RanHlp.Flt(0f, timeLmt); ptp20 = null; time20 = 0f; isTime20 = false; ro20 = RanHlp.Flt(0f, timeLmt);
		}

		// 描く
		public void Draw(Vector2 _p, SpriteBatch _sb, bool _isSpdUp) {
			// Runs before the slots update, so it first sees slot 12 in the frame after that slot
			// was created.
			IsOverChk(); // オーバーチェック
			// Slot 01 always runs, and each later slot runs only after the slot before it has
			// passed timeLmt. That flag is tested right after the previous call, so the next slot
			// spawns in the same frame; the chain here runs through slot 13.
			Draw_Sub(_p, _sb, ref ptp01, ref time01, ref isTime01, ref ro01, ref scale01, roSpd01, _isSpdUp);
			if (isTime01) Draw_Sub(_p, _sb, ref ptp02, ref time02, ref isTime02, ref ro02, ref scale02, roSpd02, _isSpdUp);
			if (isTime02) Draw_Sub(_p, _sb, ref ptp03, ref time03, ref isTime03, ref ro03, ref scale03, roSpd03, _isSpdUp);
			if (isTime03) Draw_Sub(_p, _sb, ref ptp04, ref time04, ref isTime04, ref ro04, ref scale04, roSpd04, _isSpdUp);
			if (isTime04) Draw_Sub(_p, _sb, ref ptp05, ref time05, ref isTime05, ref ro05, ref scale05, roSpd05, _isSpdUp);
			if (isTime05) Draw_Sub(_p, _sb, ref ptp06, ref time06, ref isTime06, ref ro06, ref scale06, roSpd06, _isSpdUp);
			if (isTime06) Draw_Sub(_p, _sb, ref ptp07, ref time07, ref isTime07, ref ro07, ref scale07, roSpd07, _isSpdUp);
			if (isTime07) Draw_Sub(_p, _sb, ref ptp08, ref time08, ref isTime08, ref ro08, ref scale08, roSpd08, _isSpdUp);
			if (isTime08) Draw_Sub(_p, _sb, ref ptp09, ref time09, ref isTime09, ref ro09, ref scale09, roSpd09, _isSpdUp);
			if (isTime09) Draw_Sub(_p, _sb, ref ptp10, ref time10, ref isTime10, ref ro10, ref scale10, roSpd10, _isSpdUp);
			if (isTime10) Draw_Sub(_p, _sb, ref ptp11, ref time11, ref isTime11, ref ro11, ref scale11, roSpd11, _isSpdUp);
			if (isTime11) Draw_Sub(_p, _sb, ref ptp12, ref time12, ref isTime12, ref ro12, ref scale12, roSpd12, _isSpdUp);
			if (isTime12) Draw_Sub(_p, _sb, ref ptp13, ref time13, ref isTime13, ref ro13, ref scale13, roSpd13, _isSpdUp);
		}
		// 羽・粒処理
		private void Draw_Sub(Vector2 _p, SpriteBatch _sb, ref PtpOneTime _ptp, ref float _t, ref bool _isTime, ref float _ro, ref float _scale, float _roSpd, bool _isSpdUp) {
			// A slot's first call only spawns its particle toward a random end point from the
			// origin and draws nothing; movement, timing and drawing begin on the next call.
			if (_ptp == null) {
				ranEdPos.X = _p.X + RanHlp.Flt(edPosMin, edPosMax) * Res.W;
				ranEdPos.Y = _p.Y + RanHlp.Flt(edPosMin, edPosMax) * Res.H;
				_ptp = new PtpOneTime(ranEdPos, _p);
			} else {
				// Example: roSpd 5 and TElps 0.02 turn the angle by 0.1 per frame, upward for
				// isRoPlus and downward otherwise.
				if (isRoPlus) _ro = _ro + _roSpd * MovTimeHlp.TElps; else _ro = _ro - _roSpd * MovTimeHlp.TElps; // 回転処理
				// Scale falls linearly at scaleMax per unit of time; once it is no longer above
				// zero it is held at zero.
				if (_scale > 0f) _scale = _scale - MovTimeHlp.TElps * scaleMax; else _scale = 0f; // 決めのスケール減少
				// Trace with TElps 0.016: _t goes to 0.016, 0.032, 0.048 and 0.064, and the
				// following call sees _t ≥ 0.05 and sets _isTime, which stays true until Init.
				if (_t < timeLmt) _t = _t + MovTimeHlp.TElps; else _isTime = true; // 時間の動き
				// Speed is given per frame: 16 or 150 times TElps, chosen by _isSpdUp on each
				// call.
				if (!_ptp.IsOver) _ptp.Update_Q(!_isSpdUp ? spdLow * MovTimeHlp.TElps : spdHigh * MovTimeHlp.TElps); // 動き
				// A finished particle is kept rather than cleared, so its slot stays silent and
				// does not respawn until Init.
				if (_ptp != null && !_ptp.IsOver) Game1.Ctt.c.Draw羽毛2(_ptp.RealPos, _sb, _scale, _ro, c);
			}
		}

		// オーバーチェック
		private void IsOverChk() {
			// Slot 12 exists only after slots 01 to 11 have each passed timeLmt, so the over flag
			// follows how far the chain has advanced, not whether particles have finished.
			if (!IsOver) if (ptp12 != null) IsOver = ottOver.Update(Cfg.ItvPlus); // 倍速の途中パティクル表示停止処理
		}
	}
}
