/*
 * Sets up a wave of twelve laser enemies of one type, alternating right and left. Each enemy
 * enters from just beyond a side edge above the top and flies to a goal inset from that edge, in
 * six right/left pairs at rising y values. Construction creates all twelve enemies with roPrm 650.
 * Init, which must come before Draw, resets the base state and the twelve OTT timers and assigns
 * every enemy its path, speed, score and hp. Draw, called each frame, always draws w0_R and lets
 * each later enemy draw only after the previous enemy's timer reports IsOK, so they come in one at
 * a time in field order.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._07_Wave.G1_Laser
{
	/// <summary>
	/// 第５ラウンド i-3,o-3-2 on-3
	/// </summary>
	public class Laser05_2 : WaveBase
	{
		/// <summary>
		/// Start lies xPrm1 beyond the side edge and the goal lies xPrm2 inside it, so a right
		/// enemy goes from WMax + 8 to WMax - 25 before Res.W scaling.
		/// </summary>
		const float xPrm1 = 8f;
		const float xPrm2 = 25f;
		/// <summary>
		/// yPrm1 spaces the six goal rows at 100, 161, 222, 283, 344 and 405.
		/// </summary>
		const float yPrm1 = 61f;
        /// <summary>
        /// All twelve spacing timers are built from this one value.
        /// </summary>
        const float ottNext_Prm = 0.043f;

		/// <summary>
		/// Fields run in spawn order and alternate sides; _R enemies use WMax in Init and _L
		/// enemies use WMin.
		/// </summary>
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w0_R;
		const float fNextDelay0 = 1.8f;
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w1_L;
		const float fNextDelay1 = 1.8f;
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w2_R;
		const float fNextDelay2 = 1.8f;
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w3_L;
		const float fNextDelay3 = 1.8f;
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w4_R;
		const float fNextDelay4 = 1.8f;
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w5_L;
		const float fNextDelay5 = 1.8f;
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w6_R;
		const float fNextDelay6 = 1.8f;
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w7_L;
		const float fNextDelay7 = 1.8f;
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w8_R;
		const float fNextDelay8 = 1.8f;
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w9_L;
		const float fNextDelay9 = 1.8f;
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w10_R;
		const float fNextDelay10 = 1.8f;
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w11_L;
		const float fNextDelay11 = 1.8f;

        #region プロパティ
		private Vector2 V2Spd { get { return AldeRen.Spd.E0300; } }
		/// <summary>
		/// Set by hand to 12, the count of enemy fields from w0_R to w11_L.
		/// </summary>
		public int EnyCount = 12;
		/// <summary>
		/// The First properties follow w0_R, the enemy Draw always draws; the Last properties
		/// follow w11_L, the final link in the Draw chain.
		/// </summary>
		public bool IsFirstBegin { get { return w0_R.IsBegin; } }
		public bool IsFirstEnd { get { return w0_R.IsOver; } }
		public bool IsLastBegin { get { return w11_L.IsBegin; } }
		public bool IsLastEnd { get { return w11_L.IsOver; } }
		public bool TimeCheck_Last { get { return w11_L.TimeChk; } }

		/// <summary>
		/// True only once all twelve enemies report IsOver; evaluation stops at the first one that
		/// does not.
		/// </summary>
		public bool IsOver
		{
			get
			{
				return
					w0_R.IsOver &&
					w1_L.IsOver &&
					w2_R.IsOver &&
					w3_L.IsOver &&
					w4_R.IsOver &&
					w5_L.IsOver &&
					w6_R.IsOver &&
					w7_L.IsOver &&
					w8_R.IsOver &&
					w9_L.IsOver &&
					w10_R.IsOver &&
					w11_L.IsOver;
			}
		}
        #endregion

        /// <summary>
        /// Shared by all twelve enemy constructors.
        /// </summary>
        int roPrm = 650;
        /// <summary>
        /// Timer k belongs to enemy k and, once IsOK, lets enemy k+1 draw.
        /// </summary>
        AldeRen.OTT ottNext0 = new AldeRen.OTT(ottNext_Prm);
        AldeRen.OTT ottNext1 = new AldeRen.OTT(ottNext_Prm);
        AldeRen.OTT ottNext2 = new AldeRen.OTT(ottNext_Prm);
        AldeRen.OTT ottNext3 = new AldeRen.OTT(ottNext_Prm);
        AldeRen.OTT ottNext4 = new AldeRen.OTT(ottNext_Prm);
        AldeRen.OTT ottNext5 = new AldeRen.OTT(ottNext_Prm);
        AldeRen.OTT ottNext6 = new AldeRen.OTT(ottNext_Prm);
        AldeRen.OTT ottNext7 = new AldeRen.OTT(ottNext_Prm);
        AldeRen.OTT ottNext8 = new AldeRen.OTT(ottNext_Prm);
        AldeRen.OTT ottNext9 = new AldeRen.OTT(ottNext_Prm);
        AldeRen.OTT ottNext10 = new AldeRen.OTT(ottNext_Prm);
        AldeRen.OTT ottNext11 = new AldeRen.OTT(ottNext_Prm);

		public Laser05_2(float _hp, Vector2 _spd, float _prm, int _score)
		{
			// hp is stored for Init to pass to every enemy; spd is stored, but enemies take their
			// speed from V2Spd.
			this.hp = _hp; this.spd = _spd;
            w0_R = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm);
            w1_L = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm);
            w2_R = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm);
            w3_L = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm);
            w4_R = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm);
            w5_L = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm);
            w6_R = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm);
            w7_L = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm);
            w8_R = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm);
            w9_L = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm);
            w10_R = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm);
            w11_L = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm);
		}
		/// <summary>
		/// Call this before the first Draw, because the enemy paths Draw relies on are assigned
		/// here; the timers are reset before the enemies are paired up.
		/// </summary>
		public void Init()
		{
			BaseInit();

			ottNext0.Init();
            ottNext1.Init();
            ottNext2.Init();
            ottNext3.Init();
            ottNext4.Init();
            ottNext5.Init();
            ottNext6.Init();
            ottNext7.Init();
            ottNext8.Init();
            ottNext9.Init();
            ottNext10.Init();
            ottNext11.Init();

            Vector2 st;
            Vector2 gl;

            // Start points sit at y -20, xPrm1 beyond the side edge; goals are xPrm2 inside it,
            // and both vectors are scaled by Res.W.
            st = new Vector2(AldeRen.Res.WMax + xPrm1, -20f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMax - xPrm2, 100f) * AldeRen.Res.W;
            // The first argument is 0 + 0 + 1 + 0 + 0.8 = 1.8 for all twelve enemies, and speed,
            // score and hp are shared as well.
            w0_R.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);
            st = new Vector2(AldeRen.Res.WMin - xPrm1, -20f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMin + xPrm2, 100f) * AldeRen.Res.W;
            w1_L.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);

            st = new Vector2(AldeRen.Res.WMax + xPrm1, -20f) * AldeRen.Res.W;
            // Second pair: 100 + 61 = 161.
            gl = new Vector2(AldeRen.Res.WMax - xPrm2, 100f + yPrm1) * AldeRen.Res.W;
            w2_R.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);
            st = new Vector2(AldeRen.Res.WMin - xPrm1, -20f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMin + xPrm2, 100f + yPrm1) * AldeRen.Res.W;
            w3_L.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);

            st = new Vector2(AldeRen.Res.WMax + xPrm1, -20f) * AldeRen.Res.W;
            // This row starts from the literal 161 and adds yPrm1, giving 222; each later literal
            // equals the previous row's height, so the rows stay 61 apart.
            gl = new Vector2(AldeRen.Res.WMax - xPrm2, 161f + yPrm1) * AldeRen.Res.W;
            w4_R.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);
            st = new Vector2(AldeRen.Res.WMin - xPrm1, -20f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMin + xPrm2, 161f + yPrm1) * AldeRen.Res.W;
            w5_L.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);

            st = new Vector2(AldeRen.Res.WMax + xPrm1, -20f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMax - xPrm2, 222f + yPrm1) * AldeRen.Res.W;
            w6_R.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);
            st = new Vector2(AldeRen.Res.WMin - xPrm1, -20f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMin + xPrm2, 222f + yPrm1) * AldeRen.Res.W;
            w7_L.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);

            st = new Vector2(AldeRen.Res.WMax + xPrm1, -20f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMax - xPrm2, 283f + yPrm1) * AldeRen.Res.W;
            w8_R.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);
            st = new Vector2(AldeRen.Res.WMin - xPrm1, -20f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMin + xPrm2, 283f + yPrm1) * AldeRen.Res.W;
            w9_L.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);

            st = new Vector2(AldeRen.Res.WMax + xPrm1, -20f) * AldeRen.Res.W;
            // Sixth pair, with the largest y: 344 + 61 = 405.
            gl = new Vector2(AldeRen.Res.WMax - xPrm2, 344f + yPrm1) * AldeRen.Res.W;
            w10_R.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);
            st = new Vector2(AldeRen.Res.WMin - xPrm1, -20f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMin + xPrm2, 344f + yPrm1) * AldeRen.Res.W;
            w11_L.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);
		}

		/// <summary>
		/// Runs every frame and advances the timers as it draws, so spacing holds still while the
		/// wave is not drawn; _s passes through to every enemy.
		/// </summary>
		public void Draw(string _s)
		{
			BaseDraw();
            w0_R.Draw(_s);

            // For example, when ottNext3.IsOK is false, w0_R through w3_L are drawn, ottNext0
            // through ottNext3 advance, and Draw returns before w4_R.
            ottNext0.Update(Cfg.ItvPlus);
            if (ottNext0.IsOK) { w1_L.Draw(_s); ottNext1.Update(Cfg.ItvPlus); } else return;
            if (ottNext1.IsOK) { w2_R.Draw(_s); ottNext2.Update(Cfg.ItvPlus); } else return;
            if (ottNext2.IsOK) { w3_L.Draw(_s); ottNext3.Update(Cfg.ItvPlus); } else return;
            if (ottNext3.IsOK) { w4_R.Draw(_s); ottNext4.Update(Cfg.ItvPlus); } else return;
            if (ottNext4.IsOK) { w5_L.Draw(_s); ottNext5.Update(Cfg.ItvPlus); } else return;
            if (ottNext5.IsOK) { w6_R.Draw(_s); ottNext6.Update(Cfg.ItvPlus); } else return;
            if (ottNext6.IsOK) { w7_L.Draw(_s); ottNext7.Update(Cfg.ItvPlus); } else return;
            if (ottNext7.IsOK) { w8_R.Draw(_s); ottNext8.Update(Cfg.ItvPlus); } else return;
            if (ottNext8.IsOK) { w9_L.Draw(_s); ottNext9.Update(Cfg.ItvPlus); } else return;
            if (ottNext9.IsOK) { w10_R.Draw(_s); ottNext10.Update(Cfg.ItvPlus); } else return;
            if (ottNext10.IsOK) { w11_L.Draw(_s); ottNext11.Update(Cfg.ItvPlus); } else return;
        }
	}
}
