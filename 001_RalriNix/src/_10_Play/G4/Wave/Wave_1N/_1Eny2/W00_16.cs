using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using RalriNix._06_Eny._3C.G1.聚圈绕圈._24;

using RalriNix._00_Hlp.Score;
using AldeRen;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2
{
    /// <summary>
    /// 24-enemy variant of the same wave. Enemies are activated in a chain, each after the previous
    /// one's TimeChk, and the wave finishes from the last four enemies and a delay timer.
    /// </summary>
    public class W00_16 : WaveBase
    {
        private Combo_In_Wave cb0;
        /// <summary>
        /// Everything below is unrolled for exactly 24 enemies. If this value changes, _1_Chk1,
        /// _3_Draw and _4_ScoreCombo must change with it, or list indices go out of range or
        /// enemies are never activated.
        /// </summary>
        public int EnyCount = 24;
        public List<EN> list = new List<EN>();

        public W00_16(float _hp, Vector2 _spd, float _prm, int _score, float _rBegin, float _rEnd, float _nextDelay)
        {
            CName = "0.";
            Delay1 = new OTT(_nextDelay);
            // cb0 is sized from the same count so that the indices 0 to 23 passed in _4_ScoreCombo
            // all have a slot.
            cb0 = new Combo_In_Wave(_score, EnyCount);
            // center is a static field, already set before any instance is built, so every enemy
            // is created around the screen centre.
            for (int i = 0; i < EnyCount; i++)
                list.Add(new EN(center, _rBegin, _rEnd, i.ToString(), _hp, _prm * nextPrm
                    , EBrkType.s1, _spd, Vector2.Zero, i, _score));
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // IsNext exists only after Init, so calling Draw first would fail on a null array. A
            // fresh array also clears the flags from an earlier run of the wave.
            IsNext = new bool[EnyCount];
            cb0.Init();
            // Every enemy is re-initialised here, including ones never released in a previous run.
            for (int i = 0; i < list.Count; i++) list[i].Init();
        }

        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();
            // The ordering matters: _1_Chk1 sets flags that _3_Draw reads, so a just-released
            // enemy appears without a frame of delay.
            _1_Chk1();
            // Only the 24th enemy's timer decides when completion checking starts.
            _2_LastChk(list[EnyCount - 1].TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _1_Chk1()
        {
            // A true result freezes release for the frame, so even enemy 0 waits.
            if (IsBraverCollToStopWave()) return;

            //>>>1
            tmpI = 0;
            // Enemy 0 is released immediately with no timer to wait on.
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;

            //2
            if (!_1_Chk1_Sub(tmpI, list[0].TimeChk)) return;
            tmpI++;
            //3
            if (!_1_Chk1_Sub(tmpI, list[1].TimeChk)) return;
            tmpI++;
            //4
            if (!_1_Chk1_Sub(tmpI, list[2].TimeChk)) return;
            tmpI++;
            //5
            if (!_1_Chk1_Sub(tmpI, list[3].TimeChk)) return;
            tmpI++;
            //6
            if (!_1_Chk1_Sub(tmpI, list[4].TimeChk)) return;
            tmpI++;
            //7
            if (!_1_Chk1_Sub(tmpI, list[5].TimeChk)) return;
            tmpI++;
            //8
            if (!_1_Chk1_Sub(tmpI, list[6].TimeChk)) return;
            tmpI++;
            //9
            if (!_1_Chk1_Sub(tmpI, list[7].TimeChk)) return;
            tmpI++;
            //10
            if (!_1_Chk1_Sub(tmpI, list[8].TimeChk)) return;
            tmpI++;
            //11
            if (!_1_Chk1_Sub(tmpI, list[9].TimeChk)) return;
            tmpI++;
            //12
            if (!_1_Chk1_Sub(tmpI, list[10].TimeChk)) return;
            tmpI++;
            //13
            if (!_1_Chk1_Sub(tmpI, list[11].TimeChk)) return;
            tmpI++;
            //14
            if (!_1_Chk1_Sub(tmpI, list[12].TimeChk)) return;
            tmpI++;
            //15
            if (!_1_Chk1_Sub(tmpI, list[13].TimeChk)) return;
            tmpI++;
            //16
            if (!_1_Chk1_Sub(tmpI, list[14].TimeChk)) return;
            tmpI++;
            //17
            if (!_1_Chk1_Sub(tmpI, list[15].TimeChk)) return;
            tmpI++;
            //18
            if (!_1_Chk1_Sub(tmpI, list[16].TimeChk)) return;
            tmpI++;
            //19
            if (!_1_Chk1_Sub(tmpI, list[17].TimeChk)) return;
            tmpI++;
            //20
            if (!_1_Chk1_Sub(tmpI, list[18].TimeChk)) return;
            tmpI++;
            //21
            if (!_1_Chk1_Sub(tmpI, list[19].TimeChk)) return;
            tmpI++;
            //22
            if (!_1_Chk1_Sub(tmpI, list[20].TimeChk)) return;
            tmpI++;
            //23
            if (!_1_Chk1_Sub(tmpI, list[21].TimeChk)) return;
            tmpI++;
            //24
            if (!_1_Chk1_Sub(tmpI, list[22].TimeChk)) return;
        }

        private void _2_LastChk(bool _timeChk)
        {
            // The delay and the IsOver checks only start once the last enemy's timer has fired.
            if (!_timeChk) return;

            // Delay1 was built from _nextDelay and advances by Cfg.ItvPlus each frame once the
            // gate is open.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Only enemies 20 to 23 are checked, so EnyCount must stay at 4 or more.
            IsCplt.Chk(ref isCplt2,
                list[EnyCount - 4].IsOver,
                list[EnyCount - 3].IsOver,
                list[EnyCount - 2].IsOver,
                list[EnyCount - 1].IsOver);
        }

        static float r = 400 * Res.W, r2 = 150 * Res.W;
        static Vector2 center = Res.ScrCenter;

        private void _3_Draw()
        {
            // tmpI is a field shared across all steps, hence the reset.
            tmpI = 0;
            // Drawing stops at the first false flag, which is correct only because IsNext stays a
            // prefix. Names run "0.0" to "0.23", built fresh every frame.
            if (IsNext[tmpI]) { list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[1].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[2].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[3].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[4].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[5].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[6].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[7].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[8].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[9].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[10].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[11].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[12].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[13].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[14].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[15].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[16].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[17].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[18].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[19].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[20].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[21].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[22].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { list[23].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;

        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // All 24 enemies go through Combo each frame, even before release. The index ties each
            // enemy to its slot in cb0.
            list[0].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[1].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[2].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[3].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[4].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[5].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[6].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[7].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[8].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[9].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[10].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[11].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[12].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[13].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[14].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[15].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[16].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[17].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[18].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[19].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[20].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[21].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[22].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            list[23].ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
