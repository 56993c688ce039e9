/*
 * Stages a main enemy and a trio through two IsNext slots. Slot 0 draws the main enemy, and slot 1
 * draws the trio at the main enemy's current RealPos. Each Draw call while IsOver is false runs
 * BaseDraw, the unlock step, the completion check, the drawing and the combo scoring, in that
 * order. Completion waits for the main enemy's time check, then looks at the main enemy and the
 * trio's first enemy.
 */
using RalriNix._07_Wave.G3.PTP;
using RalriNix._07_Wave.G3.圆;
using RalriNix._00_Hlp;
using AldeRen;
using Microsoft.Xna.Framework;
using RalriNix._00_Hlp.Score;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1
{
    public class W24 : WaveBase
    {
        private _01一个右上出现 w主;
        public bool IsLastBegin { get { return w主.IsLastBegin; } }
        private _09_1逆 w从3个;

        /// <summary>
        /// Field initializers run before the constructor body, so these values are ready when the
        /// trio is built.
        /// </summary>
        private float r = 50f * Res.W;
        private Vector2 startPos = new Vector2(-120, -120) * Res.V2;
        private Combo_In_Wave cb0;

        public W24(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "4.";
            w主 = new _01一个右上出现(_hp, _spd, _prm, _score);
            w从3个 = new _09_1逆(_hp, _spd, _prm, startPos, r, _score);

            // Four combo slots, one for the main enemy and three for the trio, scored at the fixed
            // S00500 rather than _score.
            cb0 = new Combo_In_Wave(Score.S00500, 4);
        }
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();
            IsNext = new bool[2];

            w主.Init();
            w从3个.Init();
            cb0.Init();
        }
        public void Draw()
        {
            if (IsOver)
            {
            }
            else
            {
                BaseDraw();
                _1_Chk1();
                _2_LastChk(w主.w0.TimeChk);
                _3_Draw();
                _4_ScoreCombo();
            }
        }

        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w主.w0.IsHp0, 
                w从3个.w0.IsHp0, w从3个.w1.IsHp0, w从3个.w2.IsHp0);
        }

        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) { return; }

            tmpI = 0;
            if (!IsNext[tmpI]) { IsNext[tmpI] = true; }

            // Index 0 and the main enemy's time check go to _1_Chk1_Sub. This class sets IsNext[1]
            // nowhere else, so the trio waits on this call.
            if (!_1_Chk1_Sub(tmpI, w主.w0.TimeChk))
            {
                // 最后一个不需要 
            }
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) { return; }

            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2,
                w主.w0.IsOver, w从3个.w0.IsOver);
        }

        private void _3_Draw()
        {
            tmpI = 0;
            // The labels are 4.0 for the main enemy and 4.1 for the trio.
            if (IsNext[tmpI]) { w主.Draw(CName + tmpI.ToString()); } else { return; }

            tmpI++;
            if (IsNext[tmpI]) { w从3个.Draw(CName + tmpI.ToString(), w主.w0.ctrl.init.path.RealPos); } else
            {
                // 最后一个不需要 
            }
        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // Slot 0 is the main enemy, and slots 1 to 3 are the trio's w0, w1 and w2.
            w主.w0.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w从3个.w0.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w从3个.w1.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w从3个.w2.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
