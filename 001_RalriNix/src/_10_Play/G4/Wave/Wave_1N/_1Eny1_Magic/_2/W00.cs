/*
 * Runs one wave of five identical enemies plus a magic-line effect. Init must run before Draw,
 * because it resets the base state, the delay and the release flags, and then places the enemies
 * on an x pattern of 294, 394, 494, 394, 294. Each Draw call, while the wave is not over, releases
 * enemies one after another, draws the released ones in order, and then draws the magic. The
 * completion checks begin only after the middle enemy, w2, reports TimeChk.
 */
using Microsoft.Xna.Framework;

using AldeRen;

using G4040v = RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩;
using MM = RalriNix._043_FA.MagicLineSys.Magic2;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny1_Magic._2
{
    public class W00 : WaveBase
    {
        /// <summary>
        /// Frame-time total and the magic's first rise value; Init resets both.
        /// </summary>
        float
            fTime,
            ySpd;

        const float
            stopLmtPrm = 3;
            


		/// <summary>
		/// Sets the length of IsNext, with one release flag per enemy; indexes 0 to 4 match w0 to
		/// w4.
		/// </summary>
		const int
			EnyCount = 5;

        public MM.Magic magic = new MM.Magic();

        /// <summary>
        /// Each enemy has its own OTT of 5, and Init resets each one together with its enemy.
        /// </summary>
        public G4040v.EN w0 = new G4040v.EN("00");
        AldeRen.OTT ott00 = new AldeRen.OTT(5);
        public G4040v.EN w1 = new G4040v.EN("01");
        AldeRen.OTT ott01 = new AldeRen.OTT(5);
        public G4040v.EN w2 = new G4040v.EN("02");
        AldeRen.OTT ott02 = new AldeRen.OTT(5);
        public G4040v.EN w3 = new G4040v.EN("03");
        AldeRen.OTT ott03 = new AldeRen.OTT(5);
        public G4040v.EN w4 = new G4040v.EN("04");
        AldeRen.OTT ott04 = new AldeRen.OTT(5);

        public W00(){
			// Prefix for the enemy draw labels, so w3 is drawn with "1." + 3, which gives "1.3".
			CName = "1.";
			Delay1 =  new AldeRen.OTT(1.2f);

        }
        public void Init()
        {
            BaseInit();
			Delay1.Init();

			// A new array clears every release flag, so a restarted wave begins with no enemy
			// drawn.
			IsNext = new bool[EnyCount];

            fTime = 0;
            magic.Init();
            ySpd = magic.m[0].yUpVal;


            // Each path starts at y -15 and stops at y 100 before scaling by Res.V2, and each stop
            // x is 10 less than its start: w0 goes from 294 to 284.
            pBg = new Vector2(294, -15) * AldeRen.Res.V2;
            edPos = new Vector2(284, 100) * AldeRen.Res.V2;
            w0.Init(
                AldeRen.Hp.G4_040,
                pBg,
                edPos,
                0.598f,
                AldeRen.EBrkType.s1,
                AldeRen.Spd.E0270, 
                stopLmtPrm,
                Score.S00500
            );
            ott00.Init();

            pBg = new Vector2(394, -15) * AldeRen.Res.V2;
            edPos = new Vector2(384, 100) * AldeRen.Res.V2;
            w1.Init(
                AldeRen.Hp.G4_040,
                pBg,
                edPos,
                0.598f,
                AldeRen.EBrkType.s1,
                AldeRen.Spd.E0270,
                stopLmtPrm,
                Score.S00500
            );
            ott01.Init();

            pBg = new Vector2(494, -15) * AldeRen.Res.V2;
            edPos = new Vector2(484, 100) * AldeRen.Res.V2;
            w2.Init(
                AldeRen.Hp.G4_040,
                pBg,
                edPos,
                0.598f,
                AldeRen.EBrkType.s1,
                AldeRen.Spd.E0270,
                stopLmtPrm,
                Score.S00500
            );
            ott02.Init();

            // w3 and w4 reuse the positions of w1 and w0, so the later two come back down the same
            // columns.
            pBg = new Vector2(394, -15) * AldeRen.Res.V2;
            edPos = new Vector2(384, 100) * AldeRen.Res.V2;
            w3.Init(
                AldeRen.Hp.G4_040,
                pBg,
                edPos,
                0.598f,
                AldeRen.EBrkType.s1,
                AldeRen.Spd.E0270,
                stopLmtPrm,
                Score.S00500
            );
            ott03.Init();

            pBg = new Vector2(294, -15) * AldeRen.Res.V2;
            edPos = new Vector2(284, 100) * AldeRen.Res.V2;
            w4.Init(
                AldeRen.Hp.G4_040,
                pBg,
                edPos,
                0.598f,
                AldeRen.EBrkType.s1,
                AldeRen.Spd.E0270,
                stopLmtPrm,
                Score.S00500
            );
            ott04.Init();
        }
        public void Draw()
        {
            if (IsOver)
            {
            }
            else 
            {
                BaseDraw();

                // Releases happen before drawing, so an enemy released in this frame is drawn in
                // the same frame.
                _1_Chk1();
                _2_LastChk(w2.TimeChk);
                _3_Draw();
                _4_MagicDraw();
            }
        }

		private void _0_ChkIsMiss()
		{
			// Passes the ott2ChkIsMissWhenIsOver timer by reference, together with all five IsHp0
			// flags.
			RalriNix._00_Hlp.IsMissChk.Chk(
				ref ott2ChkIsMissWhenIsOver,
				w0.IsHp0,
				w1.IsHp0,
				w2.IsHp0,
				w3.IsHp0,
				w4.IsHp0
				);
		}


		private void _1_Chk1()
		{
			// While IsBraverCollToStopWave returns true, no release flag is checked or set.
			if (IsBraverCollToStopWave()) return;

			tmpI = 0;
			// w0 has no condition and is released on the first active frame.
			if (!IsNext[tmpI]) IsNext[tmpI] = true;
			tmpI++;
			// Index i goes to _1_Chk1_Sub with the TimeChk of enemy i-1. The first false result
			// ends the chain for this frame, so later indexes wait.
			if (!_1_Chk1_Sub(tmpI, w0.TimeChk)) return;
			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w1.TimeChk)) return;
			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w2.TimeChk)) return;
			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w3.TimeChk)) return;
		}

		private void _2_LastChk(bool _timeChk)
		{
			// Until w2's TimeChk is set, neither Delay1 nor the completion check advances.
			if (!_timeChk) return;

			isCplt1 = Delay1.Update(Cfg.ItvPlus);
			// isCplt2 is updated from all five IsOver flags, not just w2's.
			IsCplt.Chk(ref isCplt2, w0.IsOver, w1.IsOver, w2.IsOver, w3.IsOver, w4.IsOver);
		}

		private void _3_Draw()
		{
			tmpI = 0;
			// Drawing stops at the first index whose IsNext is false.
			if (IsNext[tmpI]) w0.Draw(CName + tmpI); else return;
			tmpI++;
			if (IsNext[tmpI]) w1.Draw(CName + tmpI); else return;
			tmpI++;
			if (IsNext[tmpI]) w2.Draw(CName + tmpI); else return;
			tmpI++;
			if (IsNext[tmpI]) w3.Draw(CName + tmpI); else return;
			tmpI++;
			if (IsNext[tmpI]) w4.Draw(CName + tmpI); else return;
			tmpI++;

		}

        private void _4_MagicDraw()
        {
            // fTime grows by Cfg.ItvPlus divided by Res.W on every active frame.
            fTime += Cfg.ItvPlus / Res.W;

            magic.Draw(Game1.sbNM);

            if ( fTime > 8 )
            {
            }
        }
    }
}
