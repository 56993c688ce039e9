/*
 * Runs a wave built from one 圆周向圆心1 formation whose enemies are held in w0.listEN. Draw releases,
 * draws and scores them one list entry at a time, and IsNext is sized by w0.EnyCount.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PathSys;

namespace RalriNix._10_Play.G4.Wave.Wave_2H._1Eny1 {
    /// <summary>
    /// 波
    /// </summary>
    public class W01 : WaveBase {
        //#ys 实体
        _07_Wave.G4.圆周向圆心1 w0;

        _00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin {
            get { return w0.IsFirstBegin; }
        }
        public bool IsFirstEnd {
            get { return w0.IsFirstEnd; }
        }

        public bool IsLastBegin {
            get { return w0.IsLastBegin; }
        }
        public bool IsLastEnd {
            get { return w0.IsLastEnd; }
        }

        public W01(float _hp, Vector2 _spd, float _prm, int _score) {
            CName = "0.";

            w0 = new _07_Wave.G4.圆周向圆心1(_hp, _spd, _prm, _score);

            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init() {
            BaseInit();
            Delay1 = new OTT(1.2f);
            Delay1.Init();
            // The loops below index IsNext by list position, so listEN.Count must not exceed
            // EnyCount.
            IsNext = new bool[w0.EnyCount];
            w0.Init();
            cb0.Init();
        }

        public void Draw() {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            // Reads the entry at Count - 1, so listEN needs at least one enemy.
            _2_LastChk(w0.listEN[w0.listEN.Count - 1].TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss() {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.listEN[w0.listEN.Count - 1].IsHp0
                );
        }

        /// <summary>
        /// Slot 0 is released first. Entry e's TimeChk then gates slot e + 1, so with four enemies
        /// slots 1 to 3 depend on entries 0 to 2, and the last entry's TimeChk is not consulted
        /// here.
        /// </summary>
        void _1_Chk1() {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;
            // Each call uses the next slot, as tmpI advances inside the loop. The loop
            // stops at the first enemy, up to the second-to-last, whose time check fails.
            for (int e = 0; e < w0.listEN.Count - 1; e++) { if (!_1_Chk1_Sub(tmpI, w0.listEN[e].TimeChk)) return; tmpI++; }
            tmpI++;
        }

        void _2_LastChk(bool _timeChk) {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2
                , w0.IsLastEnd
                );
        }

        /// <summary>
        /// Entry c is drawn as CName plus c, e.g. "0.2", and the loop returns at the first
        /// unreleased slot.
        /// </summary>
        void _3_Draw() {
            tmpI = 0;
            for (int c = 0; c < w0.listEN.Count; c++) {
                if (IsNext[tmpI]) w0.listEN[c].Draw(CName + tmpI.ToString()); else return;
                tmpI++;
            }
        }

        /// <summary>
        /// Scores every entry each frame, with its list index as the combo slot, whether or not it
        /// is released.
        /// </summary>
        void _4_ScoreCombo() {
            for (int c = 0; c < w0.listEN.Count; c++) { tmpI = c; w0.listEN[c].ctrl.init.path.Combo(ref cb0, tmpI); }
        }
    }
}
