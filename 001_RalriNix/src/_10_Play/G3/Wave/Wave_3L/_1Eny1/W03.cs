/*
 * Runs a four-member wave held in w0, with cb0 built from _score and w0.EnyCount to count the
 * combo. Init creates Delay1 and IsNext and resets w0 and cb0, so it must come before the first
 * Draw. Draw enables the group, begins completion checks when w0.w3 reports TimeChk, draws the
 * group under the name "4.0" and passes members 0 to 3 to cb0 in that order.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1
{
    public class W03 : WaveBase
    {
        #region item

        public _07_Wave.G3.PTP.往返向下_左右左右 w0; //四个敌 
        _00_Hlp.Score.Combo_In_Wave cb0;

        /// <summary>
        /// Forwards the group's IsLastBegin unchanged, so outer code can read it without reaching
        /// into w0.
        /// </summary>
        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        #endregion

        public W03(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "4.";
 
            w0 = new _07_Wave.G3.PTP.往返向下_左右左右(_hp, _spd, _prm, _score);
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();

            Delay1 = new AldeRen.OTT(0.2f); Delay1.Init();

            IsNext = new bool[1];

            w0.Init();
            cb0.Init();
        }
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();

            _1_Chk1();
            _2_LastChk(w0.w3.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0, w0.w3.IsHp0);
        }
        void _1_Chk1() // 一些包含awake
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        void _2_LastChk(bool _timeChk) // 最后检查
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            AldeRen.IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver, w0.w3.IsOver);
        }
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else { }
        }
        void _4_ScoreCombo() // score combo
        {
            tmpI = 0;
            // The slot index given to each member must stay below the slot count cb0 got from
            // w0.EnyCount.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w3.ctrl.init.path.Combo(ref cb0, tmpI);
        }

    }
}
