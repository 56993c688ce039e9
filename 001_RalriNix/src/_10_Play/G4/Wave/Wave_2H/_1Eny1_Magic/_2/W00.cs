/*
 * Runs a five-enemy wave together with a magic line effect. Init places enemies w0 to w4 on fixed
 * start and end points scaled by Res.V2. Each Draw releases the enemies one after another, draws
 * the released ones in order, and draws the magic. Release works as a chain: slot 0 is marked
 * directly, and each later slot is tested against the previous enemy's TimeChk, stopping at the
 * first failure. Completion starts on w2's TimeChk; after that, Delay1 drives isCplt1 and isCplt2
 * waits on all five IsOver flags. Init must run before Draw, because it creates IsNext.
 */
using Microsoft.Xna.Framework;

using RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩;
using AldeRen;
using PathSys;

namespace RalriNix._10_Play.G4.Wave.Wave_2H._1Eny1_Magic._2
{
    public class W00 : WaveBase
    {
        public _043_FA.MagicLineSys.Magic2.Magic magic = new _043_FA.MagicLineSys.Magic2.Magic();
        float fTime;
        float ySpd;
        const float stopLmtPrm = 3f;
        const int EnyCount = 5;

        public EN w0 = new EN("00");
        /// <summary>
        /// Each per-enemy timer is built with 5, which is stopLmtPrm 3 plus 2.
        /// </summary>
        OTT ott00 = new OTT(stopLmtPrm + 2f);
 
        public EN w1 = new EN("01");
        OTT ott01 = new OTT(stopLmtPrm + 2f);
        
        public EN w2 = new EN("02");
        OTT ott02 = new OTT(stopLmtPrm + 2f);
        
        public EN w3 = new EN("03");
        OTT ott03 = new OTT(stopLmtPrm + 2f);
        
        public EN w4 = new EN("04");
        OTT ott04 = new OTT(stopLmtPrm + 2f);

        /// <summary>
        /// Delay1 is built only here; Init merely resets it.
        /// </summary>
        public W00()
        {
            CName = "1.";
            Delay1 = new OTT(1.2f);
        }
        
        public void Init()
        {
            BaseInit();
            Delay1.Init();
            IsNext = new bool[EnyCount];
            fTime = 0;
            magic.Init();
            // ySpd is read from the first entry of magic.m after magic.Init has run.
            ySpd = magic.m[0].yUpVal;
            // All start points sit at y -15 and all end points at y 100, each end 10 left of its
            // start. The x values run 294, 394, 494, 394, 294 from w0 to w4, so w3 and w4 repeat
            // the paths of w1 and w0.
            pBg = new Vector2(294, -15) * Res.V2;
            edPos = new Vector2(284, 100) * Res.V2;
            w0.Init(Hp.G4_040, pBg, edPos, .598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott00.Init();

            pBg = new Vector2(394, -15) * Res.V2;
            edPos = new Vector2(384, 100) * Res.V2;
            w1.Init(Hp.G4_040, pBg, edPos, .598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott01.Init();

            pBg = new Vector2(494, -15) * Res.V2;
            edPos = new Vector2(484, 100) * Res.V2;
            w2.Init(Hp.G4_040, pBg, edPos, .598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott02.Init();

            pBg = new Vector2(394, -15) * Res.V2;
            edPos = new Vector2(384, 100) * Res.V2;
            w3.Init(Hp.G4_040, pBg, edPos, .598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott03.Init();

            pBg = new Vector2(294, -15) * Res.V2;
            edPos = new Vector2(284, 100) * Res.V2;
            w4.Init(Hp.G4_040, pBg, edPos, .598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott04.Init();
        }
        
        public void Draw()
        {
            if (IsOver == true) return;
            BaseDraw();
            _1_Chk1();
            // The middle enemy w2's TimeChk, not the last enemy's, opens the completion check.
            _2_LastChk(w2.TimeChk);
            _3_Draw();
            _4_MagicDraw();
        }

        private void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(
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
            // IsBraverCollToStopWave
            if (IsBraverCollToStopWave() == true) return;
            
            tmpI = 0;
            // Slot 0 is marked directly. Slots 1 to 4 then go to _1_Chk1_Sub together with the
            // TimeChk of w0, w1, w2 and w3 in turn, so slot k is paired with enemy k-1. The first
            // false return ends the chain for this frame.
            if (IsNext[tmpI] == false) IsNext[tmpI] = true; tmpI++;

            // w0
            if (_1_Chk1_Sub(tmpI, w0.TimeChk) == false) return; tmpI++;
            
            // w1
            if (_1_Chk1_Sub(tmpI, w1.TimeChk) == false) return; tmpI++;

            // w2
            if (_1_Chk1_Sub(tmpI, w2.TimeChk) == false) return; tmpI++;

            // w3
            if (_1_Chk1_Sub(tmpI, w3.TimeChk) == false) return;
        }
        private void _2_LastChk(bool _timeChk)
        {
            if (_timeChk == false) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // isCplt2 depends on the IsOver flags of all five enemies.
            IsCplt.Chk(ref isCplt2, w0.IsOver, w1.IsOver, w2.IsOver, w3.IsOver, w4.IsOver);
        }
        private void _3_Draw()
        {
            tmpI = 0;
            // Enemies are drawn in slot order under the names "1.0" to "1.4" (CName plus the
            // index). The first slot that is not yet released ends drawing, so no later enemy is
            // drawn even if its own flag is set.
            if (IsNext[tmpI] == true) w0.Draw(CName + tmpI); else return; tmpI++;
            if (IsNext[tmpI] == true) w1.Draw(CName + tmpI); else return; tmpI++;
            if (IsNext[tmpI] == true) w2.Draw(CName + tmpI); else return; tmpI++;
            if (IsNext[tmpI] == true) w3.Draw(CName + tmpI); else return; tmpI++;
            if (IsNext[tmpI] == true) w4.Draw(CName + tmpI); else return; tmpI++;
        }
        private void _4_MagicDraw()
        {
            // fTime advances by Cfg.ItvPlus divided by Res.W every frame, whether or not any enemy
            // has been released.
            fTime += Cfg.ItvPlus / Res.W;
            magic.Draw(Game1.sbNM);
        }
    }
}
