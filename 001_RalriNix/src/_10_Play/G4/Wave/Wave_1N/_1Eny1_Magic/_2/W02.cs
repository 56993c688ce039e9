/*
 * Runs a five-enemy wave with a Magic4 line effect and a longer end delay of 5.3. Init must run
 * first: it resets the base state, Delay1 and IsNext, and then places the enemies at x 294, 404,
 * 504, 404, 294. On each active Draw call, fTime grows, enemies are released in turn, each after
 * the one before reports TimeChk, and the released enemies and the magic are drawn. The completion
 * checks start when w2 reports TimeChk.
 */
using Microsoft.Xna.Framework;

using AldeRen;

using G4040v = RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩;
using MM = RalriNix._043_FA.MagicLineSys.Magic4;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny1_Magic._2
{
    public class W02 : WaveBase
    {
        /// <summary>
        /// Reset in Init, fTime then grows every active frame, and ySpd takes the first magic
        /// line's rise value.
        /// </summary>
        float
            fTime,
            ySpd;

        const float
			stopLmtPrm = 3;

		/// <summary>
		/// Sizes IsNext, one flag for each of w0 to w4.
		/// </summary>
		const int
			EnyCount = 5;

        public MM.Magic magic = new MM.Magic();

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

        public W02(){
			// The labels use the same "2." prefix as the previous wave, so w1 is drawn as "2.1".
			CName = "2.";
			prm1 = 0.54f;
			// Delay of 5.3, advanced by _2_LastChk only after w2's TimeChk is set.
			Delay1 =  new AldeRen.OTT(5.3f);
		}
        public void Init()
        {
            BaseInit();
			Delay1.Init();

			// The new array leaves every release flag false until _1_Chk1 sets them.
			IsNext = new bool[EnyCount];

			fTime = 0;
            magic.Init();
            ySpd = magic.m[0].yUpVal;


            // Each path starts at y -15 and stops at y 100 before Res.V2 scaling, with the stop 10
            // left of the start: w0 goes from 294 to 284.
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

            // Here the gap from w0 is 110, while the gap from w1 to w2 is 100.
            pBg = new Vector2(404, -15) * AldeRen.Res.V2;
            edPos = new Vector2(394, 100) * AldeRen.Res.V2;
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

            pBg = new Vector2(504, -15) * AldeRen.Res.V2;
            edPos = new Vector2(494, 100) * AldeRen.Res.V2;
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

            // w3 and w4 reuse the w1 and w0 paths, mirroring the pattern back from 504.
            pBg = new Vector2(404, -15) * AldeRen.Res.V2;
            edPos = new Vector2(394, 100) * AldeRen.Res.V2;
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
            // An over wave does no work in Draw.
            if (IsOver)
            {
            }
            else 
            {
                BaseDraw();

                // Adds Cfg.ItvPlus / Res.W to fTime before the release and draw steps.
                fTime += Cfg.ItvPlus / Res.W;

                _1_Chk1();
                _2_LastChk(w2.TimeChk);
                _3_Draw();
                _4_MagicDraw();
            }
        }

		private void _0_ChkIsMiss()
		{
			// Passes ott2ChkIsMissWhenIsOver by reference along with the five IsHp0 flags.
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
			// Releases pause while IsBraverCollToStopWave returns true.
			if (IsBraverCollToStopWave()) return;

			tmpI = 0;
			// w0 is released without any condition.
			if (!IsNext[tmpI]) IsNext[tmpI] = true;
			tmpI++;
			// Index i is checked through _1_Chk1_Sub with enemy i-1's TimeChk, and the first false
			// result stops the checks for this frame.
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
			// Nothing completes until w2 reports TimeChk.
			if (!_timeChk) return;

			// The delay result goes to isCplt1, and all five IsOver flags feed isCplt2.
			isCplt1 = Delay1.Update(Cfg.ItvPlus);
			IsCplt.Chk(ref isCplt2, w0.IsOver, w1.IsOver, w2.IsOver, w3.IsOver, w4.IsOver);
		}

		private void _3_Draw()
		{
			tmpI = 0;
			// Each released enemy is drawn in order, and the first unreleased one ends the pass.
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
            magic.Draw(Game1.sbNM);
        }
    }
}
