/*
 * Wraps the laser group in w0, which is built by passing the constructor's four arguments to
 * Laser03_08同时; cb0 is sized to w0.EnyCount. Init calls BaseInit, resets Delay1, allocates IsNext,
 * and initialises w0 and cb0. Each Draw call, unless IsOver, runs BaseDraw, enables slot 0, runs
 * the completion step gated on the last laser's TimeChk, draws the group, and hands eight members
 * to cb0 in index order.
 */
using Microsoft.Xna.Framework;
using AldeRen;

using Game1 = RalriNix.Game1;


namespace RalriNix._10_Play.G4.Wave.Wave_3L._1Eny1_Laser._1
{
	/// <summary>
	/// 测试全组一起发射出8个激光 -> 对追踪型激光仍无效
	/// </summary>
	public class W002 : WaveBase
	{
		private RalriNix._07_Wave.G4_Laser.Laser03_08同时 w0;

		private RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

		public W002(float _hp, Vector2 _spd, float _prm, int _score)
		{
			CName = "0.";
			Delay1 = new OTT(0.2f);

			w0 = new RalriNix._07_Wave.G4_Laser.Laser03_08同时(_hp, _spd, _prm, _score);

			cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(Score.S00200, w0.EnyCount);
		}//end func

		//
		public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
		public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
		public bool IsLastBegin { get { return w0.IsLastBegin; } }
		public bool IsLastEnd { get { return w0.IsLastEnd; } }


		//
		public void Init()
		{
			BaseInit();
			Delay1.Init();

			// IsNext holds one flag per laser. Only index 0 is set directly in _1_Chk1, and
			// because the array is new, every flag starts false after Init.
			IsNext = new bool[w0.EnyCount];

			w0.Init();

			cb0.Init();
		}//end func

		//
		public void Draw()
		{
			if (IsOver) return;

			BaseDraw();

			_1_Chk1();
			_2_LastChk(w0.w0[w0.EnyCount - 1].TimeChk);
			_3_Draw();
			_4_ScoreCombo();
		}
		void _0_ChkIsMiss()
		{

		}
		private void _1_Chk1()
		{
			if (IsBraverCollToStopWave()) return;

			tmpI = 0;

			if (IsNext[tmpI] == false) IsNext[tmpI] = true;
			tmpI++;

			if (_1_Chk1_Sub(tmpI, w0.w0[w0.EnyCount - 1].TimeChk) == false) return;
		}
		private void _2_LastChk(bool _timeChk)
		{
			if (_timeChk == false) return;

			// Delay1 advances only after the last laser's TimeChk turns true. Until then, isCplt1
			// and isCplt2 keep whatever values they already held.
			isCplt1 = Delay1.Update(Cfg.ItvPlus);
			IsCplt.Chk(ref isCplt2, w0.IsOver);
		}
		private void _3_Draw()
		{
			tmpI = 0;

			if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;
		}
		private void _4_ScoreCombo()
		{
			tmpI = 0;//w0

			w0.w0[0].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w1

			w0.w0[1].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w2

			w0.w0[2].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w3

			w0.w0[3].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w4

			w0.w0[4].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w5

			w0.w0[5].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w6

			w0.w0[6].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w7

			// tmpI matches the w0.w0 index on every call here, running from 0 to 7.
			w0.w0[7].ctrl.init.path.Combo(ref cb0, tmpI);
		}
	}
}//end namespace
