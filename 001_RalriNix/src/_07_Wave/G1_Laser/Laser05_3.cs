/*
 * Sets up a wave of eight laser enemies of one type, alternating right and left. Each enemy starts
 * 45 units beyond a side edge at y 500 and flies to a goal 100 units inside that edge, and the
 * goal y falls pair by pair from 280 to 200. Right enemies are built with roPrm1 and left ones
 * with roPrm2, so the two sides differ in that constructor value. Init, needed before Draw, resets
 * the base state and the eight OTT timers and gives each enemy its path, speed, score and hp. Draw
 * then draws w0_R every frame and releases each later enemy only once the previous enemy's timer
 * reports IsOK.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._07_Wave.G1_Laser
{
	/// <summary>
	/// 第５ラウンド i-3,o-3-2 on-3
	/// </summary>
	public class Laser05_3 : WaveBase
	{
		/// <summary>
		/// A right enemy goes from WMax + 45 to WMax - 100 before the Res.W scaling; left enemies
		/// mirror this at WMin.
		/// </summary>
		const float xPrm1 = 45f;
		const float xPrm2 = 100f;
		const float yPrm1 = 61f;
		/// <summary>
		/// All eight spacing timers are built from this one value.
		/// </summary>
		const float ottNext_Prm = 0.043f;

		/// <summary>
		/// _R enemies use WMax and roPrm1, and _L enemies use WMin and roPrm2.
		/// </summary>
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w0_R;
		const float fNextDelay0 = 1.7f;
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w1_L;
		const float fNextDelay1 = 1.7f;
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w2_R;
		const float fNextDelay2 = 1.7f;
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w3_L;
		const float fNextDelay3 = 1.7f;
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w4_R;
		const float fNextDelay4 = 1.7f;
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w5_L;
		const float fNextDelay5 = 1.7f;
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w6_R;
		const float fNextDelay6 = 1.7f;
		public _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN w7_L;
		const float fNextDelay7 = 1.7f;

        #region プロパティ
		private Vector2 V2Spd { get { return AldeRen.Spd.E0400; } }
		/// <summary>
		/// Set by hand to 8, the count of enemy fields from w0_R to w7_L.
		/// </summary>
		public int EnyCount = 8;
		public bool IsFirstBegin { get { return w0_R.IsBegin; } }
		public bool IsFirstEnd { get { return w0_R.IsOver; } }
		/// <summary>
		/// The Last properties track w7_L, the final enemy that Draw releases.
		/// </summary>
		public bool IsLastBegin { get { return w7_L.IsBegin; } }
		public bool IsLastEnd { get { return w7_L.IsOver; } }
		public bool TimeCheck_Last { get { return w7_L.TimeChk; } }

		/// <summary>
		/// True only after all eight enemies report IsOver.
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
					w7_L.IsOver;
			}
		}
        #endregion

        /// <summary>
        /// roPrm1 goes to the four _R enemies and roPrm2 to the four _L enemies.
        /// </summary>
        int roPrm1 = 400;
        int roPrm2 = 3200;
        AldeRen.OTT ottNext0 = new AldeRen.OTT(ottNext_Prm);
        AldeRen.OTT ottNext1 = new AldeRen.OTT(ottNext_Prm);
        AldeRen.OTT ottNext2 = new AldeRen.OTT(ottNext_Prm);
        AldeRen.OTT ottNext3 = new AldeRen.OTT(ottNext_Prm);
        AldeRen.OTT ottNext4 = new AldeRen.OTT(ottNext_Prm);
        AldeRen.OTT ottNext5 = new AldeRen.OTT(ottNext_Prm);
        AldeRen.OTT ottNext6 = new AldeRen.OTT(ottNext_Prm);
        AldeRen.OTT ottNext7 = new AldeRen.OTT(ottNext_Prm);

        public Laser05_3(float _hp, Vector2 _spd, float _prm, int _score)
		{
			this.hp = _hp; this.spd = _spd;
			// Constructor values alternate: even-numbered fields get 400 and odd-numbered fields
			// get 3200.
			w0_R = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm1);
            w1_L = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm2);
            w2_R = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm1);
            w3_L = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm2);
            w4_R = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm1);
            w5_L = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm2);
            w6_R = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm1);
            w7_L = new _06_Eny._3C.G4.Laser._2_1Way_Ro5.EN(roPrm2);
		}
		public void Init()
		{
			// Call this before Draw; the timers are reset before the enemy paths are assigned.
			BaseInit();

			ottNext0.Init();
            ottNext1.Init();
            ottNext2.Init();
            ottNext3.Init();
            ottNext4.Init();
            ottNext5.Init();
            ottNext6.Init();
            ottNext7.Init();

            Vector2 st;
            Vector2 gl;

            // Starts are at y 500, and goals step from 280 to 240, 220 and 200, so the gaps
            // between pairs are 40, then 20, then 20.
            st = new Vector2(AldeRen.Res.WMax + xPrm1, 500f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMax - xPrm2, 280f) * AldeRen.Res.W;
            // The first argument sums to 1 + 0.7 = 1.7 for all eight enemies, and V2Spd, score
            // S00100 and the constructor hp are shared.
            w0_R.Init(1f + 0f + 0f + 0f + 0.7f, V2Spd, st, gl, AldeRen.Score.S00100, hp);
            st = new Vector2(AldeRen.Res.WMin - xPrm1, 500f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMin + xPrm2, 280f) * AldeRen.Res.W;
            w1_L.Init(1f + 0f + 0f + 0f + 0.7f, V2Spd, st, gl, AldeRen.Score.S00100, hp);

            st = new Vector2(AldeRen.Res.WMax + xPrm1, 500f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMax - xPrm2, 240f) * AldeRen.Res.W;
            w2_R.Init(1f + 0f + 0f + 0f + 0.7f, V2Spd, st, gl, AldeRen.Score.S00100, hp);
            st = new Vector2(AldeRen.Res.WMin - xPrm1, 500f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMin + xPrm2, 240f) * AldeRen.Res.W;
            w3_L.Init(1f + 0f + 0f + 0f + 0.7f, V2Spd, st, gl, AldeRen.Score.S00100, hp);

            st = new Vector2(AldeRen.Res.WMax + xPrm1, 500f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMax - xPrm2, 220f) * AldeRen.Res.W;
            w4_R.Init(1f + 0f + 0f + 0f + 0.7f, V2Spd, st, gl, AldeRen.Score.S00100, hp);
            st = new Vector2(AldeRen.Res.WMin - xPrm1, 500f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMin + xPrm2, 220f) * AldeRen.Res.W;
            w5_L.Init(1f + 0f + 0f + 0f + 0.7f, V2Spd, st, gl, AldeRen.Score.S00100, hp);

            st = new Vector2(AldeRen.Res.WMax + xPrm1, 500f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMax - xPrm2, 200f) * AldeRen.Res.W;
            w6_R.Init(1f + 0f + 0f + 0f + 0.7f, V2Spd, st, gl, AldeRen.Score.S00100, hp);
            st = new Vector2(AldeRen.Res.WMin - xPrm1, 500f) * AldeRen.Res.W;
            gl = new Vector2(AldeRen.Res.WMin + xPrm2, 200f) * AldeRen.Res.W;
            w7_L.Init(1f + 0f + 0f + 0f + 0.7f, V2Spd, st, gl, AldeRen.Score.S00100, hp);
		}

		/// <summary>
		/// Draws and advances the timers in one pass each frame; a false IsOK returns at once,
		/// leaving later enemies undrawn and their timers idle.
		/// </summary>
		public void Draw(string _s)
		{
			BaseDraw();

            w0_R.Draw(_s);

            ottNext0.Update(Cfg.ItvPlus);
            if (ottNext0.IsOK) { w1_L.Draw(_s); ottNext1.Update(Cfg.ItvPlus); } else return;
            if (ottNext1.IsOK) { w2_R.Draw(_s); ottNext2.Update(Cfg.ItvPlus); } else return;
            if (ottNext2.IsOK) { w3_L.Draw(_s); ottNext3.Update(Cfg.ItvPlus); } else return;
            if (ottNext3.IsOK) { w4_R.Draw(_s); ottNext4.Update(Cfg.ItvPlus); } else return;
            if (ottNext4.IsOK) { w5_L.Draw(_s); ottNext5.Update(Cfg.ItvPlus); } else return;
            if (ottNext5.IsOK) { w6_R.Draw(_s); ottNext6.Update(Cfg.ItvPlus); } else return;
            if (ottNext6.IsOK) { w7_L.Draw(_s); ottNext7.Update(Cfg.ItvPlus); } else return;

		}
	}
}
