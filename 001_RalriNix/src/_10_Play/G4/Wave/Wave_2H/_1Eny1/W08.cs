/*
 * Drives a wave with two enemies, w01 and w02. Init builds the release flags and a fresh 1.2 end
 * delay, and must run before Draw. Each Draw, unless IsOver is set, marks slot 0, starts the end
 * checks once the wave's last time check fires, draws the wave and scores combos.
 */
using Microsoft.Xna.Framework;

using RalriNix._00_Hlp.Score;
using AldeRen;
using PathSys;

using Wav = RalriNix._07_Wave.G4.上到下_跟踪导弹2左右依次;

namespace RalriNix._10_Play.G4.Wave.Wave_2H._1Eny1
{
    public class W08 : WaveBase
    {
        Wav w0;
        Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        public W08(float _hp, Vector2 _spd, float _prm, int _score)
        {
            // CName here is "4.0"; it is handed unchanged to the wave's Draw every frame.
            CName = "4.0";
            w0 = new Wav(_hp, _spd, _prm, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(1.2f);
            Delay1.Init();
            IsNext = new bool[w0.EnyCount];
            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver == true) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(
                ref ott2ChkIsMissWhenIsOver,
                w0.w01.IsHp0, w0.w02.IsHp0
            );
        }

        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave() == true) return;
            tmpI = 0;
            if (IsNext[tmpI] == false) IsNext[tmpI] = true; tmpI++;
        }
        private void _2_LastChk(bool _timeChk)
        {
            if (_timeChk == false) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        private void _3_Draw()
        {
            w0.Draw(CName);
        }
        private void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            // The combo indices follow enemy order: w01 reports as 0 and w02 as 1 into the shared
            // cb0.
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }

}
