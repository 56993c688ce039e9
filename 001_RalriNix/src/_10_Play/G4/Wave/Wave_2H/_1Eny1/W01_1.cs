/*
 * Runs a single-slot wave around one 左5排右5排中5排 formation. Slot 0 is set on the first Draw that
 * IsBraverCollToStopWave lets through, the formation is drawn as "0.0", and completion waits on
 * its TimeCheck_Last.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PathSys;

namespace RalriNix._10_Play.G4.Wave.Wave_2H._1Eny1 {
    /// <summary>
    /// 波
    /// </summary>
    public class W01_1 : WaveBase {

        //#ys 实体
        _07_Wave.G4.左5排右5排中5排 w0;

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

        public W01_1(float _hp, Vector2 _spd, float _prm, int _score) {
            CName = "0.";

            w0 = new _07_Wave.G4.左5排右5排中5排(_hp, _spd, _score);

            // One combo slot, matching the single index 0 that _4_ScoreCombo uses on w0.w0's path.
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, 1);
        }

        public void Init() {
            BaseInit();
            Delay1 = new OTT(1.2f);
            Delay1.Init();
            IsNext = new bool[1];
            // Both positions are fixed values scaled component-wise by Res.V2.
            pBg = new Vector2(374f, -15f) * Res.V2;
            edPos = new Vector2(334f, 100f) * Res.V2;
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
        /// Passes only the inner w0.w0 enemy's IsHp0 flag, along with ott2ChkIsMissWhenIsOver by
        /// reference.
        /// </summary>
        void _0_ChkIsMiss() {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w0.IsHp0
                );
        }

        void _1_Chk1() {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;
        }

        /// <summary>
        /// Until w0's TimeCheck_Last holds, neither Delay1 nor isCplt2 is touched.
        /// </summary>
        void _2_LastChk(bool _timeChk) {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2
                , w0.IsLastEnd
                );
        }

        void _3_Draw() {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
        }

        /// <summary>
        /// Only the inner w0.w0 enemy feeds the combo, at index 0.
        /// </summary>
        void _4_ScoreCombo() {
            tmpI = 0;
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
