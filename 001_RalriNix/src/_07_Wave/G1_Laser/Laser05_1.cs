/*
 * Spawns a wave of ten laser enemies of one type, alternating right and left. Each enemy starts
 * just beyond a side edge above the top and flies to a goal inset from that edge, and each
 * right/left pair shares a goal height. The constructor builds all ten with the same roPrm value.
 * Init must run before Draw: it resets the base state and the ten OTT timers and gives every enemy
 * its start, goal, speed, score and hp. Draw is called each frame and both advances and draws:
 * w0_R always draws, and each later enemy draws only once the timer of the one before it reports
 * IsOK, so the enemies enter one after another in field order.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._07_Wave.G1_Laser
{
	/// <summary>
	/// 第５ラウンド i-3,o-3-2 on-3
	/// </summary>
	public class Laser05_1 : WaveBase
	{
		/// <summary>
		/// Start lies xPrm1 beyond the side edge and the goal lies xPrm2 inside it, so a right
		/// enemy goes from WMax + 8 to WMax - 25 before the Res.W scaling.
		/// </summary>
		const float xPrm1 = 8f;
		const float xPrm2 = 25f;
		/// <summary>
		/// yPrm1 is the vertical step between goal rows, which sit at 100, 155, 210, 265 and 320
		/// before scaling.
		/// </summary>
		const float yPrm1 = 55f;
		/// <summary>
		/// Every spacing timer is built from this one value, so all gaps between enemies come from
		/// the same setting.
		/// </summary>
		const float ottNext_Prm = 0.17f;

		/// <summary>
		/// Fields are numbered in spawn order; _R enemies use WMax in Init and _L enemies use WMin.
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

        #region プロパティ
		private Vector2 V2Spd { get { return AldeRen.Spd.E0300; } }
		/// <summary>
		/// Set by hand to 10, the number of enemy fields from w0_R to w9_L.
		/// </summary>
		public int EnyCount = 10;
		/// <summary>
		/// The First properties report on w0_R, which Draw always draws; the Last ones report on
		/// w9_L, the final link in the Draw chain.
		/// </summary>
		public bool IsFirstBegin { get { return w0_R.IsBegin; } }
		public bool IsFirstEnd { get { return w0_R.IsOver; } }
		public bool IsLastBegin { get { return w9_L.IsBegin; } }
		public bool IsLastEnd { get { return w9_L.IsOver; } }
		public bool TimeCheck_Last { get { return w9_L.TimeChk; } }

		/// <summary>
		/// True only once every one of the ten enemies reports IsOver; evaluation stops at the
		/// first enemy that does not.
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
					w9_L.IsOver;
			}
		}
        #endregion

        /// <summary>
        /// Passed to every enemy constructor, so all ten get 600.
        /// </summary>
        int roPrm = 600;
        /// <summary>
        /// There is one timer per enemy; in Draw, timer k must report IsOK before enemy k+1 is
        /// drawn.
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

		public Laser05_1(float _hp, Vector2 _spd, float _prm, int _score)
		{
			// hp is kept so Init can hand the same value to every enemy; spd is stored, but
			// enemies take their speed from V2Spd in Init.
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
		}
		/// <summary>
		/// Resets base state and each spacing timer, then sets up the enemies pair by pair.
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

            Vector2 st;
            Vector2 gl;

            // For the first pair, the right enemy goes from (WMax + 8, -20) to (WMax - 25, 100),
            // and the left one mirrors it from WMin - 8 to WMin + 25; both points are scaled by
            // Res.W.
            st = new Vector2(AldeRen.Res.WMax + xPrm1, -20f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMax - xPrm2, 100f) * AldeRen.Res.W;
            // The first argument sums to 0 + 0 + 1 + 0 + 0.8 = 1.8 for every enemy, and every
            // enemy also gets V2Spd, score S00100 and the constructor hp.
            w0_R.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);
            st = new Vector2(AldeRen.Res.WMin - xPrm1, -20f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMin + xPrm2, 100f) * AldeRen.Res.W;
            w1_L.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);

            st = new Vector2(AldeRen.Res.WMax + xPrm1, -20f) * AldeRen.Res.W;
            // Goal height grows by yPrm1 for each pair, giving 100 + 55 = 155 here.
            gl = new Vector2(AldeRen.Res.WMax - xPrm2, 100f + yPrm1) * AldeRen.Res.W;
            w2_R.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);
            st = new Vector2(AldeRen.Res.WMin - xPrm1, -20f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMin + xPrm2, 100f + yPrm1) * AldeRen.Res.W;
            w3_L.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);

            st = new Vector2(AldeRen.Res.WMax + xPrm1, -20f) * AldeRen.Res.W;
            // 155 + 55 = 210 for the third pair; later pairs reach 265 and 320.
            gl = new Vector2(AldeRen.Res.WMax - xPrm2, 155f + yPrm1) * AldeRen.Res.W;
            w4_R.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);
            st = new Vector2(AldeRen.Res.WMin - xPrm1, -20f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMin + xPrm2,  155f + yPrm1) * AldeRen.Res.W;
            w5_L.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);

            st = new Vector2(AldeRen.Res.WMax + xPrm1, -20f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMax - xPrm2, 210f + yPrm1) * AldeRen.Res.W;
            w6_R.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);
            st = new Vector2(AldeRen.Res.WMin - xPrm1, -20f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMin + xPrm2, 210f + yPrm1) * AldeRen.Res.W;
            w7_L.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);

            st = new Vector2(AldeRen.Res.WMax + xPrm1, -20f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMax - xPrm2, 265f + yPrm1) * AldeRen.Res.W;
            w8_R.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);
            st = new Vector2(AldeRen.Res.WMin - xPrm1, -20f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMin + xPrm2, 265f + yPrm1) * AldeRen.Res.W;
            w9_L.Init(0f + 0f + 1f + 0f + 0.8f, V2Spd, st, gl, AldeRen.Score.S00100, hp);
		}

		/// <summary>
		/// Timing and drawing happen together each frame, so a timer advances only while Draw
		/// reaches it; _s is passed unchanged to each enemy.
		/// </summary>
		public void Draw(string _s)
		{
			BaseDraw();

            w0_R.Draw(_s);

            // While ottNext0.IsOK is false, Draw returns right after w0_R, so w1_L through w9_L
            // are not drawn and their timers stay still. Once it turns true, w1_L draws and
            // ottNext1 starts advancing, and the chain repeats down to w9_L.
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
        }
	}
}
