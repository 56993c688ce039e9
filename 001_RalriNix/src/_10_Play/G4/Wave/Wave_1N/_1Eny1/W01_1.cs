/*
 * Runs a wave built from a single 左5排右5排中5排 formation, w0, which also supplies all four first and
 * last flags. Draw opens the one IsNext slot, starts the completion check once w0's TimeCheck_Last
 * is set, draws w0 under the id "0.0" and reports its inner w0 enemy to the combo counter cb0.
 */
using RalriNix._00_Hlp;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny1
{
    public class W01_1 : WaveBase
    {
        private _07_Wave.G4.左5排右5排中5排 w0; public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }
        private _00_Hlp.Score.Combo_In_Wave cb0;

        public W01_1(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            w0 = new _07_Wave.G4.左5排右5排中5排(_hp, _spd, _score);
            // cb0 is sized 1 because only w0.w0 reports to it, always at index 0.
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, 1);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(1.2f); Delay1.Init();
            // IsNext has exactly one slot, index 0, which _1_Chk1 opens and _3_Draw reads.
            IsNext = new bool[1];
            pBg = new Vector2(374, -15) * Res.V2;
            edPos = new Vector2(334, 100) * Res.V2;
            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            {
                BaseDraw();
                _1_Chk1();
                _2_LastChk(w0.TimeCheck_Last);
                _3_Draw();
                _4_ScoreCombo();
            }
        }
        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w0.IsHp0);
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (false == IsNext[tmpI]) IsNext[tmpI] = true;

            tmpI++;
        }
        void _2_LastChk(bool _timeChk)
        {
            // Delay1 advances and isCplt2 is checked against w0.IsLastEnd only after w0's
            // TimeCheck_Last is true.
            if (false == _timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            IsCplt.Chk(ref isCplt2, w0.IsLastEnd
                );
        }
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
