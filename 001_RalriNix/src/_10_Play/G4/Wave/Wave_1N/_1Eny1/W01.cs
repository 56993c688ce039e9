/*
 * Two single-formation waves with one control flow. Init rebuilds the 1.2 delay, sizes the IsNext
 * flags to the formation's enemy count, and initialises the formation and combo tracker. Each Draw
 * then opens slots, checks completion, draws and scores. W01 walks the formation's enemy list and
 * reveals enemies one by one, each opened by the previous enemy's timing. W02 checks every slot
 * against the formation-wide TimeCheck_Last and draws the whole formation as one unit once slot 0
 * is open.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny1 {
    public class W01 : WaveBase {
        private _07_Wave.G4.圆周向圆心1 w0;

        private _00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin {
            get {
                return w0.IsFirstBegin;
            }
        }
        public bool IsFirstEnd {
            get {
                return w0.IsFirstEnd;
            }
        }
        public bool IsLastBegin {
            get {
                return w0.IsLastBegin;
            }
        }
        public bool IsLastEnd {
            get {
                return w0.IsLastEnd;
            }
        }

        //

        public W01(
            float _hp, Vector2 _spd, float _prm, int _score) {
            CName = "0.";
            //
            w0 = new _07_Wave.G4.圆周向圆心1(_hp, _spd, _prm, _score);
            //
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
            //

        }
        //
        public void Init() {
            BaseInit();
            Delay1 = new AldeRen.OTT(1.2f);
            Delay1.Init();

            IsNext = new bool[w0.EnyCount];
            w0.Init();
            cb0.Init();

        }
        //
        public void Draw() {
            if (IsOver) return;
            BaseDraw();
            //
            _1_Chk1();
            // Completion waits on the TimeChk of the last entry in listEN, read afresh each frame.
            _2_LastChk(w0.listEN[w0.listEN.Count - 1].TimeChk);
            _3_Draw();
            _4_ScoreCombo();
            //
        }
        private void _0_ChkIsMiss() {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.listEN[w0.listEN.Count - 1].IsHp0
                );
        }
        private void _1_Chk1() {
            if (IsBraverCollToStopWave()) return;
            //
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            ++tmpI;
            //
            for (int e = 0; e < w0.listEN.Count - 1; ++e) {
                if (!_1_Chk1_Sub(tmpI, w0.listEN[e].TimeChk)) return;
                ++tmpI;
            }
            //
        }
        private void _2_LastChk(bool _timeChk) {
            if (!_timeChk) return;
            //
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2
                , w0.IsLastEnd
                );
        }
        private void _3_Draw() {
            tmpI = 0;
            // IsNext has w0.EnyCount slots but is indexed by list position, so listEN must hold no
            // more than EnyCount entries. Each enemy draws as "0." plus its position, stopping at
            // the first closed slot.
            for (int c = 0; c < w0.listEN.Count; ++c) {
                if (IsNext[tmpI]) w0.listEN[c].Draw(CName + tmpI.ToString()); else return;
                ++tmpI;
            }
        }
        private void _4_ScoreCombo() {
            for (int c = 0; c < w0.listEN.Count; ++c) {
                // Every enemy reports to cb0 each frame under its list position, revealed or not.
                tmpI = c;
                w0.listEN[c].ctrl.init.path.Combo(ref cb0, tmpI);
            }
        }
    }
    public class W02 : WaveBase {
        private _07_Wave.G4.圆周向圆心2 w0;

        private _00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin {
            get {
                return w0.IsFirstBegin;
            }
        }
        public bool IsFirstEnd {
            get {
                return w0.IsFirstEnd;
            }
        }
        public bool IsLastBegin {
            get {
                return w0.IsLastBegin;
            }
        }
        public bool IsLastEnd {
            get {
                return w0.IsLastEnd;
            }
        }

        //

        public W02(
            float _hp, Vector2 _spd, float _prm, int _score) {
            CName = "0.";
            //
            w0 = new _07_Wave.G4.圆周向圆心2(_hp, _spd, _prm, _score);
            //
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
            //

        }
        //
        public void Init() {
            BaseInit();
            Delay1 = new AldeRen.OTT(1.2f);
            Delay1.Init();

            IsNext = new bool[w0.EnyCount];
            w0.Init();
            cb0.Init();

        }
        //
        public void Draw() {
            if (IsOver) return;
            BaseDraw();
            //
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
            //
        }
        private void _0_ChkIsMiss() {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.listEN[w0.listEN.Count - 1].IsHp0
                );
        }
        private void _1_Chk1() {
            if (IsBraverCollToStopWave()) return;
            //
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            //
            for (int e = 1; e < w0.EnyCount - 1; ++e) 
                if (!_1_Chk1_Sub(e, w0.TimeCheck_Last)) return;
            ++tmpI;
            //
        }
        private void _2_LastChk(bool _timeChk) {
            if (!_timeChk) return;
            //
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2
                , w0.IsLastEnd
                );
        }
        private void _3_Draw() {
            tmpI = 0;
                // Only slot 0 is consulted: the whole formation draws under "0.0" once it is open.
                if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;
        }
        private void _4_ScoreCombo() {
            // Indexes listEN up to EnyCount-1, so listEN needs at least EnyCount entries.
            for (int c = 0; c < w0.EnyCount; ++c) {
                tmpI = c;
                w0.listEN[c].ctrl.init.path.Combo(ref cb0, tmpI);
            }
        }
    }
}
