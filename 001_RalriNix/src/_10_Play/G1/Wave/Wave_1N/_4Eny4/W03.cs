/*
 * Runs one wave built around a single Laser05_2 group made of ten sub-parts, w0_R to w9_L. Init
 * must run before Draw, because Init sizes the IsNext flags from the group's enemy count. On each
 * Draw, unless the wave is over, the wave opens slots in order and tracks completion once the last
 * sub-part reports TimeChk. It then draws the group and feeds every sub-part's combo into one
 * shared Combo_In_Wave.
 */
using RalriNix._00_Hlp.Score;
using RalriNix._09_BG;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._10_Play.G1.Wave.Wave_1N._4Eny4
{
	public class W03 : WaveBase
	{
		public RalriNix._07_Wave.G1_Laser.Laser05_2 w01_Laser;
		Combo_In_Wave cb0;

		public bool IsFirstBegin { get { return w01_Laser.IsFirstBegin; } }
		public bool IsFirstEnd { get { return w01_Laser.IsFirstEnd; } }
		public bool IsLastBegin { get { return w01_Laser.IsLastBegin; } }
		public bool IsLastEnd { get { return w01_Laser.IsLastEnd; } }

		public W03(float _hp, Vector2 _spd, float _prm, int _score)
		{
			CName = "3.";
			prm1 = 0.07f;
			prm2 = 0.1f;
			Delay1 = new OTT(WaveDelay.g1_N_w33);

			w01_Laser = new RalriNix._07_Wave.G1_Laser.Laser05_2(_hp, _spd, _prm, _score);
			// The combo counter is sized by the group's enemy count, and _4_ScoreCombo later gives
			// it indices 0 to 9.
			cb0 = new Combo_In_Wave(Score.S00200, w01_Laser.EnyCount);
		}
		public void Init()
		{
			BaseInit();
			Delay1.Init();

			IsNext = new bool[w01_Laser.EnyCount];

			w01_Laser.Init();
			cb0.Init();
		}

		public void Draw()
		{
			if (IsOver) { return; }

			BaseDraw();
			_1_Chk1();
			_2_LastChk(w01_Laser.w9_L.TimeChk);
			_3_Draw();
			_4_ScoreCombo();
		}
		void _0_ChkIsMiss()
		{ }
		void _1_Chk1()
		{
			// While IsBraverCollToStopWave is true, no slot opens on that frame.
			if (IsBraverCollToStopWave()) { return; }

			tmpI = 0;

			// Slot 0 opens on the first unblocked frame with no further condition.
			if (!IsNext[tmpI])
			{ IsNext[tmpI] = true; }

			// Slots 1 to 9 each depend on the TimeChk of the sub-part before them, so slot 1 uses
			// w0_R and slot 9 uses w8_R. The first false result from _1_Chk1_Sub ends the chain
			// for this frame. Because indices up to 9 are used, IsNext needs at least ten entries.
			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w01_Laser.w0_R.TimeChk)) { return; }
			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w01_Laser.w1_L.TimeChk)) { return; }
			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w01_Laser.w2_R.TimeChk)) { return; }
			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w01_Laser.w3_L.TimeChk)) { return; }
			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w01_Laser.w4_R.TimeChk)) { return; }
			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w01_Laser.w5_L.TimeChk)) { return; }
			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w01_Laser.w6_R.TimeChk)) { return; }
			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w01_Laser.w7_L.TimeChk)) { return; }
			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w01_Laser.w8_R.TimeChk)) { return; }
		}
		void _2_LastChk(bool _timeChk)
		{
			// Until w9_L reports TimeChk, Delay1 does not advance and completion is not checked.
			if (!_timeChk) { return; }

			isCplt1 = Delay1.Update(Cfg.ItvPlus);
			IsCplt.Chk(ref isCplt2, w01_Laser.IsOver);
		}
		void _3_Draw()
		{
			tmpI = 0;

			// Only slot 0 is read here. Once it is open, the whole group is drawn under the name
			// "3.0".
			if (IsNext[tmpI])
			{ w01_Laser.Draw(CName + tmpI.ToString()); }
		}
		void _4_ScoreCombo()
		{
			// Each sub-part passes the shared counter by ref along with its own index, so the ten
			// calls use indices 0 to 9 in a fixed order.
			tmpI = 0;
			w01_Laser.w0_R.ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;
			w01_Laser.w1_L.ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;
			w01_Laser.w2_R.ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;
			w01_Laser.w3_L.ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;
			w01_Laser.w4_R.ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;
			w01_Laser.w5_L.ctrl.init.path.Combo(ref cb0, tmpI);

			tmpI++;
			w01_Laser.w6_R.ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;
			w01_Laser.w7_L.ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;
			w01_Laser.w8_R.ctrl.init.path.Combo(ref cb0, tmpI);

			tmpI++;
			w01_Laser.w9_L.ctrl.init.path.Combo(ref cb0, tmpI);
		}
	}
}
