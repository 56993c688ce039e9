/*
 * Runs a wave around one 圆周向圆心2 formation. Init sizes IsNext by its EnyCount, but drawing treats
 * the formation as one unit in slot 0, while scoring walks the first EnyCount entries of its
 * listEN.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PathSys;

namespace RalriNix._10_Play.G4.Wave.Wave_2H._1Eny1 {
    /// <summary>
    /// 波
    /// </summary>
    public class W02 : WaveBase {
        //#ys 实体
        _07_Wave.G4.圆周向圆心2 w0;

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

        public W02(float _hp, Vector2 _spd, float _prm, int _score) {
            CName = "0.";

            w0 = new _07_Wave.G4.圆周向圆心2(_hp, _spd, _prm, _score);

            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init() {
            BaseInit();
            Delay1 = new OTT(1.2f);
            Delay1.Init();
            IsNext = new bool[w0.EnyCount];
            w0.Init();
            cb0.Init();
        }

        public void Draw() {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }

        /// <summary>
        /// Reads the last listEN entry, so at least one enemy must exist.
        /// </summary>
        void _0_ChkIsMiss() {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.listEN[w0.listEN.Count - 1].IsHp0
                );
        }

        void _1_Chk1() {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            // Every index from 1 to EnyCount - 2 is checked against the same w0.TimeCheck_Last
            // flag, stopping at the first false result. With EnyCount 6, that is indices 1 to 4.
            for (int e = 1; e < w0.EnyCount - 1; e++) if (!_1_Chk1_Sub(e, w0.TimeCheck_Last)) return;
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
        /// Only slot 0 gates drawing, and the whole formation draws under "0.0".
        /// </summary>
        void _3_Draw() {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;
        }

        void _4_ScoreCombo() {
            // Needs listEN to hold at least EnyCount entries, since c runs from 0 to EnyCount - 1.
            for (int c = 0; c < w0.EnyCount; c++) { tmpI = c; w0.listEN[c].ctrl.init.path.Combo(ref cb0, tmpI); }
        }
    }
}
