/*
 * Runs one timed group of nine EN entries. Init places three sets of three on start and end
 * points. On each frame, Draw unlocks the entries one after another, draws every unlocked one with
 * a numbered label, feeds all nine into one shared combo counter, and updates the completion
 * flags. Unlocking is a chain: each entry is unlocked through the previous entry's TimeChk, and
 * drawing stops at the first entry still locked. Completion uses two flags: isCplt1 comes from a
 * delay that starts counting once w02's TimeChk is true, and isCplt2 comes from the IsOver state
 * of all nine.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny;
using RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩;
using RalriNix._00_Hlp.Score;

namespace RalriNix._10_Play.G4.Wave.Wave_2H._1Eny2
{
    /// <summary>
    /// ボス側が、開始から n 回目  ( n = 1 ) で使う攻撃 -> 雑魚攻撃1
    /// </summary>
    public class W00 : WaveBase//2005 Wave_2_L_1 を参照
    {
        /// <summary>
        /// Built from the constructor's score and EnyCount and reset in Init. Every frame it is
        /// passed by ref to each entry together with that entry's index, 0 to 8.
        /// </summary>
        Combo_In_Wave cb0;//1115

        /// <summary>
        /// All nine are constructed with the same argument; the start point, end point and timing
        /// value given in Init are what set them apart.
        /// </summary>
        public EN w00 = new EN("00");
        public EN w01 = new EN("00");
        public EN w02 = new EN("00");
        public EN w10 = new EN("00");
        public EN w11 = new EN("00");
        public EN w12 = new EN("00");
        public EN w20 = new EN("00");
        public EN w21 = new EN("00");
        public EN w22 = new EN("00");

        /// <summary>
        /// Must match the number of entries: it sizes IsNext and cb0, and the index chains in
        /// _1_Chk1, _3_Draw and _4_ScoreCombo are written out by hand for indexes 0 to 8.
        /// </summary>
        const int EnyCount = 9;
        public W00(int _score)
        {
            CName = "0.";
            // Timing values passed to Init: prm1 goes to the first two of each set of three and
            // prm2 to the third, both scaled by nextPrm. With nextPrm at 1, w00 gets 0.06 and w02
            // gets 0.50.
            prm1 = 0.06f;
            prm2 = 0.50f;
            cb0 = new Combo_In_Wave(_score, EnyCount);
        }
        public void Init()
        {
            BaseInit();

            // Delay1 only advances inside _2_LastChk, after w02's TimeChk is true.
            Delay1 = new OTT(2.5f);//0711 前 1.5f
            Delay1.Init();

            // A new array on each Init locks every entry again, so a restarted group unlocks from
            // the first entry.
            IsNext = new bool[EnyCount];
            cb0.Init();

            // First set: each entry starts at y -15 and ends at y 100, 10 units left of its start,
            // and the three are spaced 50 apart. Every point is scaled by Res.V2.
            pBg = new Vector2(344, -15) * Res.V2;
            edPos = new Vector2(334, 100) * Res.V2;
            w00.Init(Hp.G4_050, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0270, 2.8f, Score.S00500);

            pBg = new Vector2(394, -15) * Res.V2;
            edPos = new Vector2(384, 100) * Res.V2;
            w01.Init(Hp.G4_050, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0270, 2.8f, Score.S00500);

            pBg = new Vector2(444, -15) * Res.V2;
            edPos = new Vector2(434, 100) * Res.V2;
            w02.Init(Hp.G4_050, pBg, edPos, prm2 * nextPrm, EBrkType.s1, Spd.E0270, 2.8f, Score.S00500);


            // The second set starts near the left (x 274 to 289) and ends farther right (x 475 to
            // 570).
            pBg = new Vector2(274, -15) * Res.V2;
            edPos = new Vector2(475, 100) * Res.V2;
            w10.Init(Hp.G4_050, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0270, 2.8f, Score.S00500);

            pBg = new Vector2(274, -15) * Res.V2;
            edPos = new Vector2(515, 100) * Res.V2;//1114 前 505
            w11.Init(Hp.G4_050, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0270, 2.8f, Score.S00500);

            pBg = new Vector2(289, -15) * Res.V2;//1114 前 269
            edPos = new Vector2(570, 100) * Res.V2;//1114 前 590 
            w12.Init(Hp.G4_050, pBg, edPos, prm2 * nextPrm, EBrkType.s1, Spd.E0270, 2.8f, Score.S00500);


            //-------------------- LtoR
            pBg = new Vector2(649, -15) * Res.V2;
            // The third set starts at x 649 to 679 and ends at x 239 to 269, so these entries
            // travel toward smaller x.
            edPos = new Vector2(239, 100) * Res.V2;
            w20.Init(Hp.G4_050, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0270, 2.8f, Score.S00500);

            pBg = new Vector2(664, -15) * Res.V2;
            edPos = new Vector2(254, 100) * Res.V2;
            w21.Init(Hp.G4_050, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0270, 2.8f, Score.S00500);

            pBg = new Vector2(679, -15) * Res.V2;
            edPos = new Vector2(269, 100) * Res.V2;
            w22.Init(Hp.G4_050, pBg, edPos, prm2 * nextPrm, EBrkType.s1, Spd.E0270, 2.8f, Score.S00500);
        }
        public void Draw()
        {
            // Once IsOver is set, nothing in the group is unlocked, drawn or scored.
            if (IsOver) { }
            else//1829 Over/else//1730 drawSub
            {
                BaseDraw();
                // _1_Chk1 runs before _3_Draw so that an entry unlocked this frame is drawn in the
                // same frame. The completion check keys on w02, the third entry.
                _1_Chk1();
                _2_LastChk(w02.TimeChk);
                _3_Draw();
                _4_ScoreCombo();
            }
        }
        #region //2003 ヘルパーメソッド
        private void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,// 1614 ヘルパー関数にする
                 w00.IsHp0,
                 w01.IsHp0,
                 w02.IsHp0,
                 w10.IsHp0,
                 w11.IsHp0,
                 w12.IsHp0,
                 w20.IsHp0,
                 w21.IsHp0,
                 w22.IsHp0);
        }
        private void _1_Chk1()
        {
            // While this returns true, no further entry is unlocked, but entries already unlocked
            // keep drawing in _3_Draw.
            if (IsBraverCollToStopWave()) return;
            // tmpI is a shared counter that each method resets to 0. Entry 0 needs no condition.
            // Each later index is passed to _1_Chk1_Sub with the previous entry's TimeChk, and a
            // false result ends the chain for this frame; for example, index 3 (w10) waits on
            // w02.TimeChk. w22's own TimeChk is not read here.
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w10.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w11.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w12.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w20.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w21.TimeChk)) { }
        }

        private void _2_LastChk(bool _timeChk)
        {
            // Until w02's TimeChk is true, neither Delay1 nor isCplt2 is updated.
            if (!_timeChk) return;//1341 タイミング
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // isCplt2 is derived from the IsOver state of all nine entries.
            IsCplt.Chk(ref isCplt2,
                w00.IsOver,
                w01.IsOver,
                w02.IsOver,
                w10.IsOver,
                w11.IsOver,
                w12.IsOver,
                w20.IsOver,
                w21.IsOver,
                w22.IsOver
            );
        }
        private void _3_Draw()
        {
            // Draws in order and stops at the first locked entry. The label is CName plus the
            // index, so w10 at index 3 gets "0.3".
            tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w10.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w11.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w12.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w20.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w21.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w22.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
        }
        private void _4_ScoreCombo()
        {
            // Runs for all nine on every frame whether or not they are unlocked, sharing cb0 by
            // ref with indexes 0 to 8.
            tmpI = 0; w00.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w10.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w11.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w12.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w20.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w21.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w22.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion //2003 
    }
}
