/*
 * Runs a second five-enemy wave with a Magic3 line effect, using the same steps as the first wave.
 * Init must run first: it resets the base state, Delay1 and the release flags, and then places the
 * enemies at x 364, 464, 564, 464, 364. Each Draw call while the wave is active adds to fTime,
 * releases enemies in order, each one gated on the TimeChk of the enemy before it, and then draws
 * the released enemies and the magic. The completion checks wait for w2's TimeChk.
 */
using Microsoft.Xna.Framework;

using AldeRen;

using G4040v = RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩;
using MM = RalriNix._043_FA.MagicLineSys.Magic3;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny1_Magic._2
{
    public class W01 : WaveBase
    {
        /// <summary>
        /// fTime grows every active frame in Draw, and ySpd is copied from the first magic line in
        /// Init.
        /// </summary>
        float
            fTime,
            ySpd;

        const float
			stopLmtPrm = 3;

		/// <summary>
		/// Sizes IsNext so that index k is the release flag of enemy wk.
		/// </summary>
		const int
			EnyCount = 5;
            

        /// <summary>
        /// Only Init and Draw are called on this magic here, and Init must come before the ySpd
        /// read.
        /// </summary>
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

        public W01(){
			// Draw labels become "2." followed by the index, for example "2.4" for w4.
			CName = "2.";
			prm1 = 0.54f;
			// Delay of 1.2, advanced only after w2 reports TimeChk.
			Delay1 =  new AldeRen.OTT(1.2f);
		}
        public void Init()
        {
            BaseInit();
			Delay1.Init();

			// A new array clears all five release flags on every Init.
			IsNext = new bool[EnyCount];

			fTime = 0;
            magic.Init();
            ySpd = magic.m[0].yUpVal;


            // Starts at (364, -15) and stops at (354, 100), both scaled by Res.V2, so the enemy
            // drifts 10 left while it comes down.
            pBg = new Vector2(364, -15) * AldeRen.Res.V2;
            edPos = new Vector2(354, 100) * AldeRen.Res.V2;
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

            pBg = new Vector2(464, -15) * AldeRen.Res.V2;
            edPos = new Vector2(454, 100) * AldeRen.Res.V2;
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

            pBg = new Vector2(564, -15) * AldeRen.Res.V2;
            edPos = new Vector2(554, 100) * AldeRen.Res.V2;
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

            // w3 and w4 repeat the w1 and w0 positions, so the x pattern climbs to 564 and then
            // comes back.
            pBg = new Vector2(464, -15) * AldeRen.Res.V2;
            edPos = new Vector2(454, 100) * AldeRen.Res.V2;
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

            pBg = new Vector2(364, -15) * AldeRen.Res.V2;
            edPos = new Vector2(354, 100) * AldeRen.Res.V2;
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
            // An over wave skips every check, every draw and the fTime update.
            if (IsOver)
            {
            }
            else 
            {
                BaseDraw();
                
                // fTime grows by Cfg.ItvPlus / Res.W before the checks, on every active frame.
                fTime += Cfg.ItvPlus / Res.W;

                _1_Chk1();
                _2_LastChk(w2.TimeChk);
                _3_Draw();
                _4_MagicDraw();
            }
        }

		private void _0_ChkIsMiss()
		{
			// Hands the five IsHp0 flags and the ott2ChkIsMissWhenIsOver timer, by reference, to
			// IsMissChk.Chk.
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
			// No release flag is touched while IsBraverCollToStopWave returns true.
			if (IsBraverCollToStopWave()) return;

			tmpI = 0;
			// w0 is released at once.
			if (!IsNext[tmpI]) IsNext[tmpI] = true;
			tmpI++;
			// Each later index is passed to _1_Chk1_Sub with the previous enemy's TimeChk, and the
			// first false result ends the checks for this frame.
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
			// Delay1 and the completion check stay frozen until w2's TimeChk is set.
			if (!_timeChk) return;

			isCplt1 = Delay1.Update(Cfg.ItvPlus);
			// isCplt1 holds the delay result, and isCplt2 is updated from every enemy's IsOver.
			IsCplt.Chk(ref isCplt2, w0.IsOver, w1.IsOver, w2.IsOver, w3.IsOver, w4.IsOver);
		}

		private void _3_Draw()
		{
			tmpI = 0;
			// Drawing goes in index order and ends at the first enemy not yet released.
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
