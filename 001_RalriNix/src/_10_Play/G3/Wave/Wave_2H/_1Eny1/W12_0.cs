/*
 * Drives one composite object w0 with three parts, w0.w0 to w0.w2, as a single-step wave. Each
 * Draw call unlocks the only IsNext slot, starts the completion checks once w0.w2 reports TimeChk,
 * draws w0 under the name "2.0", and feeds the paths of the three parts to the combo counter.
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
    public class W12_0 : WaveBase
    {
        const float yAdj = 50;


        _02三个右中上出现 w0;
        
        _00_Hlp.Score.Combo_In_Wave cb0;




        /// <summary>
        /// Exposes the composite's own IsLastBegin flag so a caller can tell when its last part
        /// starts.
        /// </summary>
        public bool IsLastBegin { get { return w0.IsLastBegin; } }



        public W12_0(
            float _hp, Vector2 _spd, float _prm, int _score
        )
        {
            CName = "2.";

            // yAdj is passed as is, 50 here, without being multiplied by Res.H.
            w0 = new _02三个右中上出现(_hp, _spd, _prm, yAdj, _score);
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
            // The end checks start only after w0.w2's TimeChk.
            _2_LastChk(w0.w2.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                 w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0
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
            // Scoring covers every part each frame, whatever the IsNext flag.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
