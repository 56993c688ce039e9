/*
 * Wraps a Laser05_1 group: the constructor's arguments pass straight through to it, and the class
 * exposes its four begin and end flags. The constructor must build the laser before the combo
 * tracker, because the tracker's size comes from the laser's EnyCount. On each Draw, unless the
 * wave is over, slots open along the chain of the laser's parts w0_R to w8_R, and completion is
 * checked after w9_L's TimeChk. The whole laser is drawn through slot 0, and all ten parts are
 * passed to the combo tracker.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AldeRen;


namespace RalriNix._10_Play.G1.Wave.Wave_2H._4Eny4
{
   public class W01 : WaveBase
    {
        _07_Wave.G1_Laser.Laser05_1 w01_Laser;
        _00_Hlp.Score.Combo_In_Wave cb0;
        public bool IsFirstBegin { get { return w01_Laser.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w01_Laser.IsFirstEnd; } }
        public bool IsLastBegin { get { return w01_Laser.IsLastBegin; } }
        public bool IsLastEnd { get { return w01_Laser.IsLastEnd; } }

        public W01(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "3.";
            prm1 = (int)(0.07f * 100) / (float)100;
            prm2 = (int)(0.1f * 100) / (float)100;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_H_31);
            w01_Laser = new _07_Wave.G1_Laser.Laser05_1(_hp, _spd, _prm, _score);
            cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, w01_Laser.EnyCount);
        }

        public void Init()
        {
            base.BaseInit();

            Delay1.Init();
            // IsNext needs at least 10 slots, because _1_Chk1 indexes it up to 9.
            IsNext = new bool[w01_Laser.EnyCount];
            w01_Laser.Init();
            cb0.Init();

        }

        public void Draw()
        {
            if (IsOver ) { return; }
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w01_Laser.w9_L.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
        }
       

        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) { return; }
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            // Slot i is checked against part i-1's TimeChk, alternating R and L parts. w9_L has no
            // slot after it and gates _2_LastChk instead.
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01_Laser.w0_R.TimeChk)) { return; }
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01_Laser.w1_L.TimeChk)) { return; }
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01_Laser.w2_R.TimeChk)) { return; }
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01_Laser.w3_L.TimeChk)) { return; }
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01_Laser.w4_R.TimeChk)) { return; }
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01_Laser.w5_L.TimeChk)) { return; }
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01_Laser.w6_R.TimeChk)) { return; }
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01_Laser.w7_L.TimeChk)) { return; }
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01_Laser.w8_R.TimeChk)) { return; }
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) { return; }
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2, w01_Laser.IsOver);
        }
        private void _3_Draw()
        {

            tmpI = 0;
            // Only slot 0 decides drawing: once it is open, the whole laser is drawn through one
            // call named "3.0".
            if (IsNext[tmpI]) w01_Laser.Draw(CName + tmpI.ToString()); else { }
        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // Indices 0 to 9 go to cb0 in part order, w0_R to w9_L, on every frame, whether or not
            // their slots are open.
            w01_Laser.w0_R.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w01_Laser.w1_L.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w01_Laser.w2_R.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w01_Laser.w3_L.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w01_Laser.w4_R.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w01_Laser.w5_L.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w01_Laser.w6_R.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w01_Laser.w7_L.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w01_Laser.w8_R.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w01_Laser.w9_L.ctrl.init.path.Combo(ref cb0, tmpI);
        }

    }
}
