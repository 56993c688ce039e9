/*
 * Runs one _02_1逆 group behind a single IsNext slot. Each Draw call while IsOver is false runs
 * BaseDraw, unlocks slot 0 unless IsBraverCollToStopWave stops it, checks for completion and draws
 * the group. The completion timer only advances on calls where the group's last time check is
 * true.
 */
using RalriNix._07_Wave.G3.圆;
using RalriNix._00_Hlp;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_2H._2Eny2
{
    public class W02 : WaveBase
    {
        private const string CName = "4.";
        private const float prm1 = 0.04f;

        private _02_1逆 w0;

        public W02(float _hp, Vector2 _spd, float _prm,int _score)
        {
            // The group is built with 5 enemies and carries the caller's _score.
            w0 = new _02_1逆(_hp, _spd, _prm, 5, _score);
        }
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();
            IsNext = new bool[1];

            w0.Init();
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
                _2_LastChk(w0.TimeCheck_Last);
                _3_Draw();
            }
        }

        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.IsHp0);
        }

        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) { return; }

            tmpI = 0;
            if (!IsNext[tmpI]) { IsNext[tmpI] = true; }

        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) { return; }

            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // isCplt2 goes in by ref and is updated from the group's IsLastEnd flag.
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }

        private void _3_Draw()
        {
            tmpI = 0;
            // The group is drawn under the label 4.0, built from the CName constant and slot 0.
            if (IsNext[tmpI]) { w0.Draw(CName + tmpI.ToString()); } else
            {
                // 最后一个不需要 
            }
        }
    }
}
