/*
 * Runs a wave of eight sub-wave objects of the Bezier1_16 kinds and shows them one after another,
 * all built with the same score and hit points. Each frame, Draw first opens slots in IsNext. It
 * then runs the end-of-wave check once the eighth sub-wave's last-time flag is set, draws the
 * unbroken run of open slots, and reports every sub-wave's path to the shared combo counter cb0.
 * IsNext, tmpI, Delay1 and the completion flags live in WaveBase and are shared by these steps, so
 * Init must run before the first Draw to allocate them.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_3L._1Eny1
{
    public class W00_Dragon16 : WaveBase
    {
        /// <summary>
        /// Number of slots. It sizes both IsNext and the combo counter, and the index chains below
        /// run from 0 to 7, so adding or removing a sub-wave means changing this value and every
        /// chain together.
        /// </summary>
        private const int EnyCount = 8;
        private _07_Wave.G4.Bezier1_16._01 w01;
        private _07_Wave.G4.Bezier1_16._02 w02;
        private _07_Wave.G4.Bezier1_16._03 w03;
        private _07_Wave.G4.Bezier1_16._04 w04;
        private _07_Wave.G4.Bezier1_16._05 w05;
        private _07_Wave.G4.Bezier1_16._06 w06;
        private _07_Wave.G4.Bezier1_16._07 w07;
        private _07_Wave.G4.Bezier1_16._08 w08;
        /// <summary>
        /// Combo counter shared by all eight sub-waves; each one reports into it under its own slot
        /// index in _4_ScoreCombo.
        /// </summary>
        private _00_Hlp.Score.Combo_In_Wave cb0;

        /// <summary>
        /// The two first-flags come from w01 and the two last-flags from w08, so callers see the
        /// wave's start and finish through its first and last sub-wave.
        /// </summary>
        public bool IsFirstBegin
        {
            get { return w01.IsFirstBegin; }
        }
        public bool IsFirstEnd
        {
            get { return w01.IsFirstEnd; }
        }
        public bool IsLastBegin
        {
            get { return w08.IsLastBegin; }
        }
        public bool IsLastEnd
        {
            get { return w08.IsLastEnd; }
        }

        public W00_Dragon16(float _hp, Vector2 _spd, float _prm, int _score)
        {
            // Prefix for the name passed to each sub-wave's Draw: slot 3 is drawn as "0." + "3",
            // giving "0.3".
            CName = "0.";
            w01 = new _07_Wave.G4.Bezier1_16._01(_score, _hp);
            w02 = new _07_Wave.G4.Bezier1_16._02(_score, _hp);
            w03 = new _07_Wave.G4.Bezier1_16._03(_score, _hp);
            w04 = new _07_Wave.G4.Bezier1_16._04(_score, _hp);
            w05 = new _07_Wave.G4.Bezier1_16._05(_score, _hp);
            w06 = new _07_Wave.G4.Bezier1_16._06(_score, _hp);
            w07 = new _07_Wave.G4.Bezier1_16._07(_score, _hp);
            w08 = new _07_Wave.G4.Bezier1_16._08(_score, _hp);
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, EnyCount);
        }

        public void Init()
        {
            BaseInit();

            // A new delay object is built on every Init, so a replayed wave gets a fresh 1.2 timer
            // rather than the one left over from the last run.
            Delay1 = new AldeRen.OTT(1.2F);
            Delay1.Init();

            // A new array is all false, so after Init only slot 0 opens on the first Draw and the
            // other slots wait for their gates again; its length must cover the indices 0 to 7
            // used below.
            IsNext = new bool[EnyCount];

            w01.Init(1F);
            w02.Init(1F);
            w03.Init(1F);
            w04.Init(1F);
            w05.Init(1F);
            w06.Init(1F);
            w07.Init(1F);
            w08.Init(1F);

            cb0.Init();
        }
        public void Draw()
        {
            // Once the wave is over, nothing is checked, drawn or scored any more.
            if (IsOver) { return; }

            BaseDraw();

            // Slots are opened before drawing, so a slot opened this frame is also drawn this
            // frame.
            _1_Chk1();
            _2_LastChk(w08.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }

        /// <summary>
        /// Hands each sub-wave's zero-hit-point flag, in slot order, to IsMissChk together with
        /// ott2ChkIsMissWhenIsOver by reference, so the helper can update that shared field.
        /// </summary>
        private void _0_ChkIsMiss() { _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w01.IsHp0,
                w02.IsHp0,
                w03.IsHp0,
                w04.IsHp0,
                w05.IsHp0,
                w06.IsHp0,
                w07.IsHp0,
                w08.IsHp0); }

        private void _1_Chk1()

        {
            // While this base check returns true, no slot opens this frame; slots already open
            // still draw and score.
            if (IsBraverCollToStopWave()) { return; }

            tmpI = 0;
            // Slot 0 has no gate and opens on the first call.
            if(IsNext[tmpI] == false) { IsNext[tmpI] = true; }

            #region 特殊狀況
            tmpI++;
            // Each call gets the next slot index and the last-time flag of the sub-wave in the
            // slot before it, so slot 1 hangs on w01 and slot 7 on w07. A false result ends the
            // chain, and later slots are not looked at this frame.
            if(_1_Chk1_Sub(tmpI, w01.TimeCheck_Last) == false) { return; }
            tmpI++;
            if(_1_Chk1_Sub(tmpI, w02.TimeCheck_Last) == false) { return; }
            tmpI++;
            if(_1_Chk1_Sub(tmpI, w03.TimeCheck_Last) == false) { return; }
            tmpI++;
            if(_1_Chk1_Sub(tmpI, w04.TimeCheck_Last) == false) { return; }
            tmpI++;
            if(_1_Chk1_Sub(tmpI, w05.TimeCheck_Last) == false) { return; }
            tmpI++;
            if(_1_Chk1_Sub(tmpI, w06.TimeCheck_Last) == false) { return; }
            tmpI++;
            if(_1_Chk1_Sub(tmpI, w07.TimeCheck_Last) == false) { return; }
            #endregion
        }

        private void _2_LastChk(bool _timeChk)
        {
            // Nothing moves toward completion until the eighth sub-wave's last-time flag is true.
            if(_timeChk == false) { return; }

            // From then on, the delay is advanced by Cfg.ItvPlus on every frame and its result is
            // kept in isCplt1.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // Only w04 to w08 are passed, so the last-end state of w01 to w03 plays no part in
            // this check.
            AldeRen.IsCplt.Chk(ref isCplt2,
                w04.IsLastEnd, w05.IsLastEnd, w06.IsLastEnd, w07.IsLastEnd, w08.IsLastEnd);
        }
        private void _3_Draw()
        {
            tmpI = 0;
            // Drawing stops at the first closed slot, so only the unbroken run of open slots
            // starting at slot 0 is drawn.
            if(IsNext[tmpI]) { w01.Draw(CName + tmpI.ToString()); }
            else { return; }
            #region 特殊狀況
            tmpI++;
            if(IsNext[tmpI]) { w02.Draw(CName + tmpI.ToString()); }
            else { return; }
            tmpI++;
            if(IsNext[tmpI]) { w03.Draw(CName + tmpI.ToString()); }
            else { return; }
            tmpI++;
            if(IsNext[tmpI]) { w04.Draw(CName + tmpI.ToString()); }
            else { return; }
            tmpI++;
            if(IsNext[tmpI]) { w05.Draw(CName + tmpI.ToString()); }
            else { return; }
            tmpI++;
            if(IsNext[tmpI]) { w06.Draw(CName + tmpI.ToString()); }
            else { return; }
            tmpI++;
            if(IsNext[tmpI]) { w07.Draw(CName + tmpI.ToString()); }
            else { return; }
            tmpI++;
            if(IsNext[tmpI]) { w08.Draw(CName + tmpI.ToString()); }
            else { return; }
            #endregion
        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // Every sub-wave reports to cb0 on every frame, whether or not its slot is open, using
            // indices 0 to 7 to match the EnyCount given to cb0.
            w01.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            #region 特殊狀況
            tmpI++;
            w02.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w03.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w04.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w05.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w06.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w07.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w08.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            #endregion
        }
    }
}
