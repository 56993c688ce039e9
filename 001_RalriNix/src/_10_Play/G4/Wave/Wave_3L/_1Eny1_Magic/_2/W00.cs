/*
 * Runs a wave of five EN enemies, w0 to w4, alongside one Magic object. Init resets the base
 * state, Delay1, IsNext, fTime and the magic, then places each enemy with its own start and end
 * points and the same Hp.G4_031, Spd.E0270, stopLmtPrm and Score.S00500 values. Each Draw call,
 * unless IsOver, runs BaseDraw and unlocks enemies in sequence through _1_Chk1. It then starts
 * completion checks once w2's TimeChk is true, draws the unlocked enemies, draws the magic, and
 * feeds all five enemies to cb0.
 */
using Microsoft.Xna.Framework;
using AldeRen;

using Game1 = RalriNix.Game1;


namespace RalriNix._10_Play.G4.Wave.Wave_3L._1Eny1_Magic._2
{
	public class W00 : WaveBase
	{
		public RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩.EN w0 = new RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩.EN("00");
		private AldeRen.OTT ott00 = new OTT(5f);
		public RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩.EN w1 = new RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩.EN("01");
		private AldeRen.OTT ott01 = new OTT(5f);
		public RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩.EN w2 = new RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩.EN("02");
		private AldeRen.OTT ott02 = new OTT(5f);
		public RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩.EN w3 = new RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩.EN("03");
		private AldeRen.OTT ott03 = new OTT(5f);
		public RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩.EN w4 = new RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩.EN("04");
		private AldeRen.OTT ott04 = new OTT(5f);

		private RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

		private RalriNix._043_FA.MagicLineSys.Magic2.Magic magic = new RalriNix._043_FA.MagicLineSys.Magic2.Magic();

		private const float stopLmtPrm = 3f;
		/// <summary>
		/// EnyCount sizes both IsNext and cb0. IsNext must hold at least five flags, because
		/// _3_Draw reads indices 0 to 4.
		/// </summary>
		private const int EnyCount = 5;

		float ySpd;
		float fTime;//Update fTime


		//
		public W00()
		{
			CName = "1.";

			Delay1 = new OTT(1.2f);


			cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(Score.S00200, EnyCount);
		}//end func

		//
		public void Init()
		{
			BaseInit();
			Delay1.Init();

			IsNext = new bool[EnyCount];


			fTime = 0f;

			magic.Init();

			ySpd = magic.m[0].yUpVal;



			// Every enemy starts at y -15 and ends at y 100, 10 units left of its start x, before
			// scaling by Res.V2. For example, w0 runs from x 294 to 284.
			pBg = new Vector2(294, -15) * Res.V2;
			edPos = new Vector2(284, 100) * Res.V2;
			w0.Init(Hp.G4_031, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
			ott00.Init();

			pBg = new Vector2(409, -15) * Res.V2;
			edPos = new Vector2(399, 100) * Res.V2;
			w1.Init(Hp.G4_031, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
			ott01.Init();

			pBg = new Vector2(509, -15) * Res.V2;
			edPos = new Vector2(499, 100) * Res.V2;
			w2.Init(Hp.G4_031, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
			ott02.Init();

			pBg = new Vector2(394, -15) * Res.V2;
			edPos = new Vector2(384, 100) * Res.V2;
			w3.Init(Hp.G4_031, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
			ott03.Init();

			pBg = new Vector2(309, -15) * Res.V2;
			edPos = new Vector2(299, 100) * Res.V2;
			w4.Init(Hp.G4_031, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
			ott04.Init();

			cb0.Init();
		}//end func

		//
		public void Draw()
		{
			if (IsOver) return;

			BaseDraw();

			_1_Chk1();
			// Completion is gated on w2's TimeChk, while IsCplt.Chk in _2_LastChk looks at the
			// IsOver of all five enemies.
			_2_LastChk(w2.TimeChk);
			_3_Draw();
			_4_MagicDraw();
			_4_ScoreCombo();
		}
		void _0_ChkIsMiss()
		{
			RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.IsHp0, w1.IsHp0, w2.IsHp0, w3.IsHp0, w4.IsHp0);
		}
		private void _1_Chk1()
		{
			if (IsBraverCollToStopWave()) return;

			// Slot 0 is enabled directly. Each later slot n goes to _1_Chk1_Sub with the TimeChk
			// of the enemy before it, and the first false result returns early. As a result, w3's
			// TimeChk is read only after the calls for w0 to w2 have returned true.
			tmpI = 0;
			if (IsNext[tmpI] == false) IsNext[tmpI] = true;
			tmpI++;//wtmpI

			if (_1_Chk1_Sub(tmpI, w0.TimeChk) == false) return;//#1..左边第一炮同时打两发子弹出来./////w1创建
			tmpI++;//wtmpI

			if (_1_Chk1_Sub(tmpI, w1.TimeChk) == false) return;//#2..左边第二炮同时打两发子弹出来./////w2创建
			tmpI++;//wtmpI

			if (_1_Chk1_Sub(tmpI, w2.TimeChk) == false) return;//#3..左边第三炮同时打两发子弹出来./////w3创建
			tmpI++;//wtmpI

			if (_1_Chk1_Sub(tmpI, w3.TimeChk) == false) return;//#4..左边第四炮同时打两发子弹出来./////w4创建
		}//end func
		private void _2_LastChk(bool _timeChk)
		{
			if (_timeChk == false) return;

			isCplt1 = Delay1.Update(Cfg.ItvPlus);
			IsCplt.Chk(ref isCplt2, w0.IsOver, w1.IsOver, w2.IsOver, w3.IsOver, w4.IsOver);
		}
		private void _3_Draw()
		{
			tmpI = 0;
			// Drawing stops at the first false flag, so an enemy is drawn only if every earlier
			// one is enabled too. With flags true, true, false, only w0 and w1 draw.
			if (IsNext[tmpI]) { w0.Draw(CName + tmpI.ToString()); } else return;
			tmpI++;
			if (IsNext[tmpI]) { w1.Draw(CName + tmpI.ToString()); } else return;
			tmpI++;
			if (IsNext[tmpI]) { w2.Draw(CName + tmpI.ToString()); } else return;
			tmpI++;
			if (IsNext[tmpI]) { w3.Draw(CName + tmpI.ToString()); } else return;
			tmpI++;
			if (IsNext[tmpI]) { w4.Draw(CName + tmpI.ToString()); } else return;
			tmpI++;
		}//end func

		private void _4_MagicDraw()
		{
			fTime += Cfg.ItvPlus / Res.W;

			magic.Draw(Game1.sbNM);
		}

		private void _4_ScoreCombo()
		{
			tmpI = 0;

			// Each enemy gets its own index from 0 to 4, which lines up with the count of 5 given
			// to cb0.
			if (w0 != null) w0.ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;

			if (w1 != null) w1.ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;

			if (w2 != null) w2.ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;

			if (w3 != null) w3.ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;

			if (w4 != null) w4.ctrl.init.path.Combo(ref cb0, tmpI);
		}

	}
}//end namespace
