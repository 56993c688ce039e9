/*
 * Runs a wave of five EN objects, w0 to w4, that start at x 364, 464, 564, 464 and 364 and head
 * down to y 100. A magic effect and one shared combo counter run alongside them. Init must run
 * before Draw, because it allocates IsNext and resets every timer, EN, the magic and the combo.
 * Each Draw frame, until IsOver is set, unlocks the EN objects in a fixed chain, draws the
 * unlocked ones in index order, draws the magic and feeds the combo. Completion is checked only
 * once w2.TimeChk is true.
 */
using Microsoft.Xna.Framework;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩;
using AldeRen;
using RalriNix._043_FA.MagicLineSys.Magic3;

namespace RalriNix._10_Play.G4.Wave.Wave_3L._1Eny1_Magic._2
{
    public class W01 : WaveBase
    {
        private float fTime = 0;
        public EN w0 = new EN("00");
        private OTT ott00 = new OTT(EnyCount);
        public EN w1 = new EN("01");
        private OTT ott01 = new OTT(EnyCount);
        public EN w2 = new EN("02");
        private OTT ott02 = new OTT(EnyCount);
        public EN w3 = new EN("03");
        private OTT ott03 = new OTT(EnyCount);
        public EN w4 = new EN("04");
        private OTT ott04 = new OTT(EnyCount);
        /// <summary>
        /// Built with EnyCount, matching the five indices 0 to 4 that _4_ScoreCombo passes for w0
        /// to w4.
        /// </summary>
        Combo_In_Wave cb0;
        Magic magic = new Magic();
        private float ySpd = 0;

        #region Prm
        /// <summary>
        /// Every w*.Init call receives this same value.
        /// </summary>
        const float stopLmtPrm = 3;
        #endregion
        /// <summary>
        /// Sizes IsNext, the OTT fields and the combo. The index chains in _1_Chk1, _3_Draw and
        /// _4_ScoreCombo are written out by hand for exactly five, so changing this means editing
        /// them too.
        /// </summary>
        const int EnyCount = 5;
        public W01()
        {
            CName = "2.";
            prm1 = 0.54f;

            // Delay1 only advances after w2.TimeChk turns true (see _2_LastChk), by Cfg.ItvPlus
            // per frame.
            Delay1 = new OTT(1.2f);
            cb0 = new Combo_In_Wave(Score.S00200, EnyCount);
        }
        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // A fresh all-false array, so after a re-Init nothing is drawn until _1_Chk1 sets
            // index 0 again.
            IsNext = new bool[EnyCount];

            fTime = 0;
            magic.Init();
            ySpd = magic.m[0].yUpVal;
            // Base coordinates are scaled by Res.V2. Each end point is 10 left of and 115 below
            // its start, e.g. (364,-15) goes to (354,100).
            pBg = new Vector2(364, -15) * Res.V2;
            edPos = new Vector2(354, 100) * Res.V2;
            w0.Init(Hp.G4_031, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott00.Init();
            pBg = new Vector2(464, -15) * Res.V2;
            edPos = new Vector2(454, 100) * Res.V2;
            w1.Init(Hp.G4_031, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott01.Init();
            pBg = new Vector2(564, -15) * Res.V2;
            edPos = new Vector2(554, 100) * Res.V2;
            w2.Init(Hp.G4_031, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott02.Init();
            // w3 and w4 reuse the coordinates of w1 and w0, so the start columns run 364, 464,
            // 564, 464, 364.
            pBg = new Vector2(464, -15) * Res.V2;
            edPos = new Vector2(454, 100) * Res.V2;
            w3.Init(Hp.G4_031, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott03.Init();
            pBg = new Vector2(364, -15) * Res.V2;
            edPos = new Vector2(354, 100) * Res.V2;
            w4.Init(Hp.G4_031, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott04.Init();
            cb0.Init();
        }
        public void Draw()
        {
            // Once IsOver is set, a frame neither updates nor draws anything.
            if (IsOver)
            {
            }
            else
            {
                BaseDraw();
                fTime += Cfg.ItvPlus / Res.W;
                // Unlocking runs before _3_Draw, so w0, unlocked on the very first frame, is also
                // drawn on that frame.
                _1_Chk1();
                // Only w2's TimeChk gates the completion checks. w3 and w4 do not delay their
                // start.
                _2_LastChk(w2.TimeChk);
                _3_Draw();
                _4_MagicDraw();
                _4_ScoreCombo();
            }
        }
        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.IsHp0, w1.IsHp0, w2.IsHp0, w3.IsHp0, w4.IsHp0);
        }
        private void _1_Chk1()
        {
            // While this is true, no index is unlocked, and _3_Draw keeps drawing only those
            // already unlocked.
            if (IsBraverCollToStopWave())
                return;
            tmpI = 0;
            // Index 0 has no predecessor, so it is unlocked unconditionally.
            if (IsNext[tmpI] == false) IsNext[tmpI] = true;
            tmpI++;
            // Each call gets the next index and the previous EN's TimeChk. The first false return
            // ends the chain for this frame, so w1.TimeChk is not consulted until the call for w0
            // has returned true.
            if (_1_Chk1_Sub(tmpI, w0.TimeChk) == false) return;
            tmpI++;
            if (_1_Chk1_Sub(tmpI, w1.TimeChk) == false) return;
            tmpI++;
            if (_1_Chk1_Sub(tmpI, w2.TimeChk) == false) return;
            tmpI++;
            if (_1_Chk1_Sub(tmpI, w3.TimeChk) == false) return;
        }
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            // isCplt1 takes Delay1's result on every frame after the gate opens.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // All five IsOver flags feed isCplt2, so every EN counts toward completion.
            IsCplt.Chk(ref isCplt2, w0.IsOver, w1.IsOver, w2.IsOver, w3.IsOver, w4.IsOver);
        }
        private void _3_Draw()
        {
            // Draws the unlocked ones from index 0 and stops at the first false entry. Each is
            // drawn under CName plus its index, e.g. "2.0" to "2.4".
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w1.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w2.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w3.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w4.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
        }
        private void _4_MagicDraw()
        {
            magic.Draw(Game1.sbNM);
        }
        private void _4_ScoreCombo()
        {
            // Runs every frame for all five, unlocked or not. Each path's Combo gets the shared
            // cb0 by ref and its own index 0 to 4.
            tmpI = 0;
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
}
