/*
 * Runs a wave made of one 一排_左上到右下 formation, w0, whose EnyCount sizes both IsNext and the combo
 * counter cb0. Draw opens slot 0, starts the completion check once w0's TimeCheck_Last holds,
 * draws the formation under the plain CName and then reports its five enemies, w01 to w05, to cb0.
 */
using RalriNix._00_Hlp;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny1
{
    public class W04_2 : WaveBase
    {
        private _07_Wave.G4.一排_左上到右下 w0; public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }
        private _00_Hlp.Score.Combo_In_Wave cb0;

        public W04_2(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            w0 = new _07_Wave.G4.一排_左上到右下(_hp, _spd, _prm, _score);
            // cb0 takes its slot count from w0.EnyCount, while _4_ScoreCombo reports five enemies
            // with indices 0 to 4.
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(1.2f); Delay1.Init();
            IsNext = new bool[w0.EnyCount];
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
                w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0);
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
            // Nothing in the completion check runs until w0's TimeCheck_Last is true; then Delay1
            // advances and isCplt2 follows w0.IsLastEnd.
            if (false == _timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            IsCplt.Chk(ref isCplt2, w0.IsLastEnd
                );
        }
        void _3_Draw()
        {
            // The formation is drawn every frame without consulting IsNext, and it receives CName
            // "0." itself rather than an indexed id.
            w0.Draw(CName);
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
