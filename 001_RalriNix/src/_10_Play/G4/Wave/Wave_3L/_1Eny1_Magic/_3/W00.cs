/*
 * Draws six magic objects, alternating between the Magic5_1 and Magic5_2 types, with staggered
 * start times. Init calls BaseInit, resets Delay1 and fTime, and initialises m0 to m5. Each Draw
 * call, unless IsOver, runs BaseDraw and the step methods, then calls _4_MagicDraw. _4_MagicDraw
 * advances fTime and draws every object whose start threshold has been passed.
 */
using Microsoft.Xna.Framework;
using AldeRen;

using Game1 = RalriNix.Game1;


namespace RalriNix._10_Play.G4.Wave.Wave_3L._1Eny1_Magic._3
{
	public class W00 : WaveBase
	{
		public RalriNix._043_FA.MagicLineSys.Magic5_1.Magic m0 = new RalriNix._043_FA.MagicLineSys.Magic5_1.Magic();
		public RalriNix._043_FA.MagicLineSys.Magic5_2.Magic m1 = new RalriNix._043_FA.MagicLineSys.Magic5_2.Magic();
		public RalriNix._043_FA.MagicLineSys.Magic5_1.Magic m2 = new RalriNix._043_FA.MagicLineSys.Magic5_1.Magic();
		public RalriNix._043_FA.MagicLineSys.Magic5_2.Magic m3 = new RalriNix._043_FA.MagicLineSys.Magic5_2.Magic();
		public RalriNix._043_FA.MagicLineSys.Magic5_1.Magic m4 = new RalriNix._043_FA.MagicLineSys.Magic5_1.Magic();
		public RalriNix._043_FA.MagicLineSys.Magic5_2.Magic m5 = new RalriNix._043_FA.MagicLineSys.Magic5_2.Magic();

		float ySpd;
		float fTime;//Update fTime
		const float itv = 1f;

		//
		public W00()
		{
			CName = "0.";

			Delay1 = new OTT(1.2f);
		}//end func

		//
		public void Init()
		{
			BaseInit();
			Delay1.Init();

			fTime = 0f;

			m0.Init();
			m1.Init();
			m2.Init();
			m3.Init();
			m4.Init();
			m5.Init();

			ySpd = m0.models[0].yUpVal;
		}//end func

		//
		public void Draw()
		{
			if (IsOver) return;

			BaseDraw();

			_1_Chk1();
			_2_LastChk(false);
			_3_Draw();
			_4_MagicDraw();
		}
		void _0_ChkIsMiss()
		{

		}
		private void _1_Chk1()
		{
		}
		private void _2_LastChk(bool _timeChk)
		{
		}
		private void _3_Draw()
		{
		}

		private void _4_MagicDraw()
		{
			// fTime grows by Cfg.ItvPlus / Res.W per call, and the object at index N starts
			// drawing once fTime is greater than N. At 0.5 per call, m1 first draws on the third
			// call (1.5 > 1), because the value of 1.0 after the second call is not greater than
			// 1.
			fTime += Cfg.ItvPlus / Res.W;

			if (fTime > 0f) m0.Draw(Game1.sbNM);
			if (fTime > 1f) m1.Draw(Game1.sbNM);
			if (fTime > 2f) m2.Draw(Game1.sbNM);
			if (fTime > 3f) m3.Draw(Game1.sbNM);
			if (fTime > 4f) m4.Draw(Game1.sbNM);
			if (fTime > 5f) m5.Draw(Game1.sbNM);
		}
	}
}//end namespace
