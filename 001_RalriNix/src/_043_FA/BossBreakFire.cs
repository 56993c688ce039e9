/*
 * Draws boss damage effects that depend on the boss's HP. BossBreakFire overlays looping fire
 * animations on the boss as HP falls through four thresholds. BossHp draws a row of HP dots for
 * the current phase, and a particle burst along that row once HP reaches zero. BossBreakFire keeps
 * four tiers of three fires; Draw latches tiers on and hands each active tier to Draw_Sub1, which
 * staggers and re-anchors its fires. BossBreakFire.Init must run before its first Draw because
 * only Init creates each fire's animation, while BossHp runs its own Init from the constructor.
 */
using AldeRen;
using ContentSys;
using ContentCtrl = ContentSys.ContentCtrl;
using ContentSys.FA;
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._043_FA {
	public class BossBreakFire : BaseHPColorCtrl {
		private const int num = 3;
		/// <summary>
		/// Each read gives a new offset, each axis uniform in -70 to 70 and then scaled by Res.V2.
		/// The constructor reads it once per fire, so the offsets stay fixed for the object's
		/// lifetime.
		/// </summary>
		private Vector2 ranPos => new Vector2(RanHlp.Flt(min, max), RanHlp.Flt(min, max)) * Res.V2;
		const float min = -70, max = 70;

		/// <summary>
		/// Per-fire timers for tier 1. Draw_Sub1 chains them so that fire i starts only after the
		/// timer before it passes itv1.
		/// </summary>
		private List<float> time1;
		/// <summary>
		/// Delay between a tier's fires. Tiers 2 to 4 use 0.4, 0.3 and 0.2, so fires appear faster
		/// as HP drops.
		/// </summary>
		private const float itv1 = 0.5f;
		/// <summary>
		/// Latched true once HP enters tier 1's range and cleared only by Init, so the tier keeps
		/// drawing after HP falls further.
		/// </summary>
		bool isBg1;
		List<Vector2> pos1 = new List<Vector2>();
		List<Play_Boss_BreakFire_Model> m1 = new List<Play_Boss_BreakFire_Model>();

		private List<float> time2;
		private const float itv2 = 0.4f;
		bool isBg2;
		List<Vector2> pos2 = new List<Vector2>();
		List<Play_Boss_BreakFire_Model> m2 = new List<Play_Boss_BreakFire_Model>();

		private List<float> time3;
		private const float itv3 = 0.3f;
		bool isBg3;
		List<Vector2> pos3 = new List<Vector2>();
		List<Play_Boss_BreakFire_Model> m3 = new List<Play_Boss_BreakFire_Model>();

		private List<float> time4;
		private const float itv4 = 0.2f;
		bool isBg4;
		List<Vector2> pos4 = new List<Vector2>();
		List<Play_Boss_BreakFire_Model> m4 = new List<Play_Boss_BreakFire_Model>();

		/// <summary>
		/// The tier ranges in Draw only split HP cleanly when p1 &gt; p2 &gt; p3 &gt; p4.
		/// </summary>
		public BossBreakFire(float _p1, float _p2, float _p3, float _p4) {
			this.p1 = _p1;
			this.p2 = _p2;
			this.p3 = _p3;
			this.p4 = _p4;

			#region time、m、pos

			time1 = new List<float>();
			time2 = new List<float>();
			time3 = new List<float>();
			time4 = new List<float>();

			// Every list is filled to num entries because Draw_Sub1 indexes all of them by the
			// same fire number.
			for (int i = 0; i < num; i++) {
				time1.Add(0);
				m1.Add(new Play_Boss_BreakFire_Model());
				pos1.Add(this.ranPos);

				time2.Add(0);
				m2.Add(new Play_Boss_BreakFire_Model());
				pos2.Add(this.ranPos);

				time3.Add(0);
				m3.Add(new Play_Boss_BreakFire_Model());
				pos3.Add(this.ranPos);

				time4.Add(0);
				m4.Add(new Play_Boss_BreakFire_Model());
				pos4.Add(this.ranPos);
			}

			#endregion
		}

		/// <summary>
		/// Resets timers, animations and tier latches so the effect can replay from the start.
		/// </summary>
		public void Init() {
			for (int i = 0; i < num; i++) {
				time1[i] = 0;
				m1[i].Init();

				time2[i] = 0;
				m2[i].Init();

				time3[i] = 0;
				m3[i].Init();

				time4[i] = 0;
				m4[i].Init();
			}

			p1_IsFirst = true;
			p2_IsFirst = true;
			p3_IsFirst = true;
			p4_IsFirst = true;

			this.isBg1 = false;
			this.isBg2 = false;
			this.isBg3 = false;
			this.isBg4 = false;
		}

		/// <summary>
		/// fTime still advances when _hp is 0 or below, but nothing is latched or drawn.
		/// </summary>
		public void Draw(float _hp, Vector2 _p) {
			fTime += MovTimeHlp.TElps;

			if (_hp <= 0) return;

			// Example with thresholds 800, 600, 400, 200: HP 700 latches tier 1, and a later HP of
			// 500 latches tier 2 as well, so both draw from then on. Tier 4 has no lower bound.
			if (this.p1 >= _hp && _hp > this.p2) this.isBg1 = true;
			if (this.p2 >= _hp && _hp > this.p3) this.isBg2 = true;
			if (this.p3 >= _hp && _hp > this.p4) this.isBg3 = true;
			if (p4 >= _hp) this.isBg4 = true;

			if (isBg1) Draw_Sub1(time1, m1, pos1, itv1, _hp, _p);
			if (isBg2) Draw_Sub1(time2, m2, pos2, itv2, _hp, _p);
			if (isBg3) Draw_Sub1(time3, m3, pos3, itv3, _hp, _p);
			if (isBg4) Draw_Sub1(time4, m4, pos4, itv4, _hp, _p);
		}

		/// <summary>
		/// A fire whose timer has passed _itv is drawn on every call. It takes _p plus its fixed
		/// offset only while Pos.X holds the 9999 sentinel, so it stays in place for one animation
		/// cycle and re-anchors to the boss for the next.
		/// </summary>
		void Draw_Sub1(List<float> _listTime, List<Play_Boss_BreakFire_Model> _listFire, List<Vector2> _list, float _itv, float _hp, Vector2 _p) {
			// Timer 1 runs only after timer 0 passes _itv, and timer 2 only after timer 1. Nothing
			// resets them here, so with itv1 = 0.5 the fires start after about 0.5, 1.0 and 1.5
			// and then keep looping. Indices 0 to 2 match num = 3.
			_listTime[0] += MovTimeHlp.TElps;
			if (_listTime[0] > _itv) {
				_listTime[1] += MovTimeHlp.TElps;
				if (_listTime[1] > _itv) {
					_listTime[2] += MovTimeHlp.TElps;
				}
			}

			for (int i = 0; i < this.m1.Count; i++) {
				if (_listTime[i] > _itv) {
					if (_listFire[i].Pos.X == 9999) {
						_listFire[i].Pos = _p + _list[i];
					}
					_listFire[i].Draw(_listFire[i].Pos);
					// Frame 0 after a draw means the model just wrapped, so the sentinel is
					// restored and the next cycle picks up a fresh position.
					if (_listFire[i].fa.CrtFrm == 0) {
						_listFire[i].Pos.X = 9999;
					}
				}
			}
		}
	}

	/// <summary>
	/// One looping fire animation and its current draw position. Pos.X of 9999 means the fire has
	/// not been placed yet.
	/// </summary>
	public class Play_Boss_BreakFire_Model {
		public StctFrameAnime3 fa;
		public Vector2 Pos;

		Color c = new Color(120, 120, 120, 60);
		/// <summary>
		/// Half of the 192 by 192 frame, (96, 96), passed with each frame rectangle.
		/// </summary>
		Vector2 Og = new Vector2(192, 192) / 2f;
		Vector2 scale = 0.65f * Res.V2;

		public Play_Boss_BreakFire_Model() {
		}

		/// <summary>
		/// Replaces the animation with a new one and puts Pos back at the sentinel.
		/// </summary>
		public void Init() {
			this.Pos = new Vector2(9999, 9999);
			this.fa = new StctFrameAnime3(
				9,
				ContentCtrl.Ctt2DPrmDefine.X_BossDestory,
				ContentCtrl.Ctt2DPrmDefine.Y_BossDestory,
				192, 192);
		}

		/// <summary>
		/// The last frame is never drawn; reaching it sets CrtFrm back to 0, which BossBreakFire
		/// reads as the end of a cycle.
		/// </summary>
		public void Draw(Vector2 _pos) {
			if (this.fa.CrtFrm < this.fa.FrmCount - 1) {
				this.fa.Update(MovTimeHlp.TElps * 1300);
				Game1.Ctt.c.Draw_BreakFire01(Game1.sbNM, _pos,
					this.fa.CrtRec,
					Og, scale);
			}
			else this.fa.CrtFrm = 0;
		}
	}

	/// <summary>
	/// Holds one Model per boss phase. Each Draw_ method renders its phase until that Model's
	/// isOver is set.
	/// </summary>
	public class BossHp {
		const float itvX100 = 100;
		Vector2 pBg;
		Vector2 edPos;
		float itvX;
		float tmpItvDraw;
		int tmpInt;

		Model m_G1B1_S1;
		Model m_G1B1_S2;
		Model m_G1B1_S4;
		Model m_G1B1_S4L;

		Model m_G2B1;
		Model m_G2B2_S1;
		Model m_G2B2_S2;
		Model m_G2B2_S3;
		Model m_G2B2_S4L;

		Model m_G3B1_P2到达指定位置后300;
		Model m_G3B1_P3到达指定位置后600;

		Model m_G4B1;
		Model m_G4B2;
		Model m_G4B2L;
		Model m_G4LB1;

		Vector2 tmpV2 = Vector2.Zero;

		public BossHp() {
			this.m_G1B1_S1 = new Model(0, Hp.G1B1_S1);
			this.m_G1B1_S2 = new Model(0, Hp.G1B1_S2);
			this.m_G1B1_S4 = new Model(0, Hp.G1B1_S4);
			this.m_G1B1_S4L = new Model(0, Hp.G1B1_S4_L);

			this.m_G2B1 = new Model(0, Hp.G2B1);
			this.m_G2B2_S1 = new Model(0, Hp.G2B2_S1);
			this.m_G2B2_S2 = new Model(0, Hp.G2B2_S2);
			this.m_G2B2_S3 = new Model(0, Hp.G2B2_S3);
			this.m_G2B2_S4L = new Model(0, Hp.G2B2_S4_L);

			this.m_G3B1_P2到达指定位置后300 = new Model(0, Hp.G3B1_P2到达指定位置后300);
			this.m_G3B1_P3到达指定位置后600 = new Model(0, Hp.G3B1_P3到达指定位置后600);

			this.m_G4B1 = new Model(0, Hp.G4B1);
			this.m_G4B2 = new Model(0, Hp.G4B2);
			this.m_G4B2L = new Model(0, Hp.G4B2_L);
			this.m_G4LB1 = new Model(0, Hp.G4LB1);

			this.pBg = new Vector2(228, 150);
			this.edPos = new Vector2(572, 150);
			// Screen step per dot is |572 - 228| / 100 = 3.44, so about 100 dots span from pBg to
			// edPos.
			this.itvX = Math.Abs(edPos.X - pBg.X) / itvX100;
			this.Init();
		}

		public void Init() {
			this.m_G1B1_S1.Init();
			this.m_G1B1_S2.Init();
			this.m_G1B1_S4.Init();
			this.m_G1B1_S4L.Init();

			this.m_G2B1.Init();
			this.m_G2B2_S1.Init();
			this.m_G2B2_S2.Init();
			this.m_G2B2_S3.Init();
			this.m_G2B2_S4L.Init();

			this.m_G3B1_P2到达指定位置后300.Init();
			this.m_G3B1_P3到达指定位置后600.Init();

			this.m_G4B1.Init();
			this.m_G4B2.Init();
			this.m_G4B2L.Init();
			this.m_G4LB1.Init();
		}

		public void Draw_G1B1_S1(float _realHp) {
			if (this.m_G1B1_S1.isOver) return;
			this.DrawSub(_realHp, ref this.m_G1B1_S1);
		}

		public void Draw_G1B1_S2(float _realHp) {
			if (this.m_G1B1_S2.isOver) return;
			this.DrawSub(_realHp, ref this.m_G1B1_S2);
		}

		public void Draw_G1B1_S4(float _realHp) {
			if (this.m_G1B1_S4.isOver) return;
			this.DrawSub(_realHp, ref this.m_G1B1_S4);
		}

		public void Draw_G1B1_S4L(float _realHp) {
			if (this.m_G1B1_S4L.isOver) return;
			this.DrawSub(_realHp, ref this.m_G1B1_S4L);
		}

		public void Draw_G2B1(float _realHp) {
			if (this.m_G2B1.isOver) return;
			this.DrawSub(_realHp, ref this.m_G2B1);
		}

		public void Draw_G2B2_S1(float _realHp) {
			if (this.m_G2B2_S1.isOver) return;
			this.DrawSub(_realHp, ref this.m_G2B2_S1);
		}

		public void Draw_G2B2_S2(float _realHp) {
			if (this.m_G2B2_S2.isOver) return;
			this.DrawSub(_realHp, ref this.m_G2B2_S2);
		}

		public void Draw_G2B2_S3(float _realHp) {
			if (this.m_G2B2_S3.isOver) return;
			this.DrawSub(_realHp, ref this.m_G2B2_S3);
		}

		public void Draw_G2B2_S4L(float _realHp) {
			if (this.m_G2B2_S4L.isOver) return;
			this.DrawSub(_realHp, ref this.m_G2B2_S4L);
		}

		public void Draw_G3B1_P2到达指定位置后300(float _realHp) {
			if (this.m_G3B1_P2到达指定位置后300.isOver) return;
			this.DrawSub(_realHp, ref this.m_G3B1_P2到达指定位置后300);
		}

		public void Draw_G3B1_P3到达指定位置后600(float _realHp) {
			if (this.m_G3B1_P3到达指定位置后600.isOver) return;
			this.DrawSub(_realHp, ref this.m_G3B1_P3到达指定位置后600);
		}

		public void Draw_G4B1(float _realHp) {
			if (this.m_G4B1.isOver) return;
			this.DrawSub(_realHp, ref this.m_G4B1);
		}

		public void Draw_G4B2(float _realHp) {
			if (this.m_G4B2.isOver) return;
			this.DrawSub(_realHp, ref this.m_G4B2);
		}

		public void Draw_G4B2L(float _realHp) {
			if (this.m_G4B2L.isOver) return;
			this.DrawSub(_realHp, ref this.m_G4B2L);
		}

		public void Draw_G4LB1(float _realHp) {
			if (this.m_G4LB1.isOver) return;
			this.DrawSub(_realHp, ref this.m_G4LB1);
		}

		void DrawSub(float _hp, ref Model _m) {
			if (_hp > 0) this.DrawSub_HpNot0(_hp, ref _m);
			else DrawSub_Hp0(ref _m);
		}

		/// <summary>
		/// Draws yellow dots for the remaining HP, then red dots up to max, one dot per max/100 HP,
		/// at Y 50 before scaling. Example: max 1000 and HP 250 give a step of 10, so 25 yellow
		/// dots and then 75 red. An HP above max runs yellow past edPos and draws no red.
		/// </summary>
		void DrawSub_HpNot0(float _hp, ref Model _m) {
			this.tmpItvDraw = 0;
			float p = 0;
			while (this.tmpItvDraw < _hp) {
				this.tmpV2.X = this.pBg.X + p;
				this.tmpV2.Y = 50;

				this.DrawSub_HpNot0_Yellow(tmpV2);
				this.tmpItvDraw += _m.itvX_With_HpMax;
				p += this.itvX;
			}

			while (this.tmpItvDraw < _m.max) {
				this.tmpV2.X = this.pBg.X + p;
				this.tmpV2.Y = 50;

				this.DrawSub_HpNot0_Red(this.tmpV2);
				this.tmpItvDraw += _m.itvX_With_HpMax;
				p += this.itvX;
			}
		}

		void DrawSub_HpNot0_Yellow(Vector2 _p) {
			Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p * Res.V2, .4f, Color.Yellow);
		}

		void DrawSub_HpNot0_Red(Vector2 _p) {
			Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p * Res.V2, .4f, Color.Red);
		}

		/// <summary>
		/// isOverDelay grows by Cfg.ItvPlus / Res.W per call until it passes isOverDelayLmt (2.5).
		/// An isOver set here still lets this call draw, and the Draw_ methods skip the Model from
		/// the next call on.
		/// </summary>
		void DrawSub_Hp0(ref Model _m) {
			_m.isOverDelay += Cfg.ItvPlus / Res.W;
			if (_m.isOverDelay > _m.isOverDelayLmt)
				_m.isOver = true;

			//FPS判断，低于下限帧率就不发光了
			if (AldeRen.FPS.FPS_Static.Fps < Cfg.FPS_LowLmt)
				_m.isOver = true;

			// max / (max / 100) rounds to 100, so the first zero-HP call builds one effect per
			// dot. Init sets ptcs back to null so that a later run rebuilds them.
			this.tmpInt = Convert.ToInt32(_m.max / _m.itvX_With_HpMax);
			if (_m.ptcs == null) {
				_m.ptcs = new _00_Hlp.BreakCtrl_Eny.Eny_FAEff_1[this.tmpInt];

				for (int i = 0; i < tmpInt; i++) {
					_m.ptcs[i] = new _00_Hlp.BreakCtrl_Eny.Eny_FAEff_1();
					_m.ptcs[i].Init();
				}
			}

			// Effects sit on the dot positions, i × 3.44 from pBg.X.
			for (int i = 0; i < this.tmpInt; i++) {
				this.tmpV2.X = this.pBg.X + (i * this.itvX);
				this.tmpV2.Y = 50;

				_m.ptcs[i].IsStart = true;
				_m.ptcs[i].Draw(tmpV2 * Res.V2);
			}
		}

		/// <summary>
		/// max comes from the Hp constant passed in and sets the HP per dot. isOverDelay and isOver
		/// control the zero-HP burst.
		/// </summary>
		public class Model {
			public float isOverDelayLmt = 2.5f;

			public bool isHp0;
			public bool isOver;
			public float isOverDelay;

			public float max;
			public float min;

			public float real;
			public float itvX_With_HpMax;

			public Model(float _min, float _max) {
				this.min = _min;
				this.max = _max;

				this.itvX_With_HpMax = this.max / itvX100;

				this.isHp0 = false;
				this.isOver = false;
			}

			public _00_Hlp.BreakCtrl_Eny.Eny_FAEff_1[] ptcs;

			/// <summary>
			/// Clears run state so the phase can play again; min and max are kept.
			/// </summary>
			public void Init() {
				this.real = this.min;
				this.isHp0 = false;
				this.ptcs = null;
				this.isOver = false;
				this.isOverDelay = 0f;
			}
		}
	}
}
