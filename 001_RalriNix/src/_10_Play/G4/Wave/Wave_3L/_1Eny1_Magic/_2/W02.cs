/*
 * Runs a wave of five EN objects, w0 to w4, that start at x 294, 404, 504, 404 and 294 and head
 * down to y 100. A magic effect resolved through the Magic4 import runs alongside them, with one
 * shared combo counter. Init must run before Draw, since it allocates IsNext and resets timers, EN
 * objects, the magic and the combo. Each Draw frame, until IsOver is set, unlocks the EN objects
 * in a fixed chain, draws the unlocked ones, draws the magic and feeds the combo. Completion
 * checks wait for w2.TimeChk.
 */
using Microsoft.Xna.Framework;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._06_Eny;
using RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩;
using AldeRen;
using RalriNix._043_FA.MagicLineSys.Magic4;


namespace RalriNix._10_Play.G4.Wave.Wave_3L._1Eny1_Magic._2
{
    public class W02 : WaveBase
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
        /// Sized by EnyCount, matching the indices 0 to 4 that _4_ScoreCombo passes.
        /// </summary>
        Combo_In_Wave cb0;
        Magic magic = new Magic();
        private float ySpd = 0;
        #region Prm
        /// <summary>
        /// Shared by all five w*.Init calls.
        /// </summary>
        const float stopLmtPrm = 3;
        #endregion
        /// <summary>
        /// Sizes IsNext, the OTT fields and the combo. The unrolled index chains below assume
        /// exactly five, so changing it needs those edited as well.
        /// </summary>
        const int EnyCount = 5;
        public W02()
        {
            CName = "2.";
            prm1 = 0.54f;

            // A 5.3 delay, started only after w2.TimeChk becomes true and then advanced by
            // Cfg.ItvPlus per frame in _2_LastChk.
            Delay1 = new OTT(5.3f);
            cb0 = new Combo_In_Wave(Score.S00200, EnyCount);
        }
        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // Recreated all false on each Init, so nothing draws until _1_Chk1 sets index 0.
            IsNext = new bool[EnyCount];

            fTime = 0;
            magic.Init();
            ySpd = magic.m[0].yUpVal;
            // Coordinates are scaled by Res.V2. Each path ends 10 left of and 115 below its start,
            // e.g. (294,-15) to (284,100).
            pBg = new Vector2(294, -15) * Res.V2;
            edPos = new Vector2(284, 100) * Res.V2;
            w0.Init(Hp.G4_031, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott00.Init();
            pBg = new Vector2(404, -15) * Res.V2;
            edPos = new Vector2(394, 100) * Res.V2;
            w1.Init(Hp.G4_031, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott01.Init();
            pBg = new Vector2(504, -15) * Res.V2;
            edPos = new Vector2(494, 100) * Res.V2;
            w2.Init(Hp.G4_031, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott02.Init();
            // w3 and w4 repeat w1's and w0's coordinates, giving columns 294, 404, 504, 404, 294.
            pBg = new Vector2(404, -15) * Res.V2;
            edPos = new Vector2(394, 100) * Res.V2;
            w3.Init(Hp.G4_031, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott03.Init();
            pBg = new Vector2(294, -15) * Res.V2;
            edPos = new Vector2(284, 100) * Res.V2;
            w4.Init(Hp.G4_031, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott04.Init();
            cb0.Init();
        }
        public void Draw()
        {
            // After IsOver, frames do nothing at all.
            if (IsOver)
            {
            }
            else
            {
                BaseDraw();
                fTime += Cfg.ItvPlus / Res.W;
                // Unlocking comes before drawing, so w0, unlocked on the first frame, is drawn
                // that same frame.
                _1_Chk1();
                // Completion waits only on w2's TimeChk, not on w3 or w4.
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
            // Blocks all unlocking while true, and _3_Draw then shows only what was already
            // unlocked.
            if (IsBraverCollToStopWave())
                return;
            tmpI = 0;
            // Index 0 is unlocked with no condition.
            if (IsNext[tmpI] == false) IsNext[tmpI] = true;
            tmpI++;
            // Each call gets the index to unlock and the prior EN's TimeChk. A false return stops
            // the chain this frame, so later TimeChk values are consulted only after earlier calls
            // return true.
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

            // isCplt1 gets Delay1's result on each frame after the gate opens.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // isCplt2 is computed from all five IsOver flags.
            IsCplt.Chk(ref isCplt2, w0.IsOver, w1.IsOver, w2.IsOver, w3.IsOver, w4.IsOver);
        }
        private void _3_Draw()
        {
            // Draws in index order and stops at the first locked entry. Names are CName plus the
            // index, e.g. "2.3" for w3.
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
            // Every frame, each of the five paths updates the shared cb0 by ref with its own index
            // 0 to 4, whether or not it is unlocked.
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
