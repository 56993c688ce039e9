/*
 * Drives one composite object w0 with three parts, w0.w0 to w0.w2, as a single-step wave. Each
 * Draw call unlocks the only IsNext slot, starts the completion checks once w0.w2 reports TimeChk,
 * draws w0 under the name "1.0", and feeds the three parts' paths to the combo counter.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using RalriNix._00_Hlp;
using RalriNix._07_Wave.G3.PTP;

namespace RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1
{
    public class W12_1 : WaveBase
    {
        const float yAdj = 85;


        _02三个左中上出现 w0;
        
        _00_Hlp.Score.Combo_In_Wave cb0;




        /// <summary>
        /// Exposes the composite's own IsLastBegin flag so a caller can tell when its last part
        /// starts.
        /// </summary>
        public bool IsLastBegin { get { return w0.IsLastBegin; } }



        public W12_1(
            float _hp, Vector2 _spd, float _prm, int _score
        )
        {
            CName = "1.";

            // The offset is 85 multiplied by Res.H; for example, with Res.H at 2, the object
            // receives 170.
            w0 = new _02三个左中上出现(_hp, _spd, _prm, yAdj * Res.H, _score);
            // The combo counter is sized from w0.EnyCount, while the Combo calls use slots 0 to 2.
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }




        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f);
            Delay1.Init();
            IsNext = new bool[1];

            w0.Init();

            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();

            _1_Chk1();
            // Only w0.w2's TimeChk opens the end checks.
            _2_LastChk(w0.w2.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            // Here the hp flags are read through the composite's own IsHp0_0 to IsHp0_2
            // properties, not through its parts.
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                 w0.IsHp0_0, w0.IsHp0_1, w0.IsHp0_2
            );
        }

        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // isCplt2 takes the IsOver flags of all three parts.
            AldeRen.IsCplt.Chk(
                ref isCplt2,
                w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver
            );
        }

        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            // All three parts are scored every frame, whatever the IsNext flag.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
