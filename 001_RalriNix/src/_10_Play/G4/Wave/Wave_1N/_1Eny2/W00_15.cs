using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using RalriNix._06_Eny._3C.G1.聚圈绕圈._16;

using RalriNix._00_Hlp.Score;
using AldeRen;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2
{
    /// <summary>
    /// Same wave as W00_14 but with 16 enemies. Each enemy is activated after the previous one's
    /// TimeChk, and the wave completes from the last four enemies and a delay.
    /// </summary>
    public class W00_15 : WaveBase
    {
        private Combo_In_Wave cb0;
        /// <summary>
        /// The methods below are unrolled for exactly 16 enemies. Changing this count requires the
        /// same edit in _1_Chk1, _3_Draw and _4_ScoreCombo, or indexing goes out of range or leaves
        /// enemies unused.
        /// </summary>
        public int EnyCount = 16;
        public List<EN> list = new List<EN>();

        public W00_15(float _hp, Vector2 _spd, float _prm, int _score, float _rBegin, float _rEnd, float _nextDelay)
        {
            CName = "0.";
            Delay1 = new OTT(_nextDelay);
            // The combo tracker gets the same count, so the indices 0 to 15 used in _4_ScoreCombo
            // match its slots.
            cb0 = new Combo_In_Wave(_score, EnyCount);
            for (int i = 0; i < EnyCount; i++)
                list.Add(new EN(center, _rBegin, _rEnd, i.ToString(), _hp, _prm * nextPrm
                    , EBrkType.s1, _spd, Vector2.Zero, i, _score));
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // This is the only place IsNext is created, so Init has to precede the first Draw.
            // Reallocating it also resets all release flags on restart.
            IsNext = new bool[EnyCount];
            cb0.Init();
            for (int i = 0; i < list.Count; i++) list[i].Init();
        }

        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();
            // Release happens before _3_Draw so a newly released enemy is drawn in the same frame.
            _1_Chk1();
            // Completion tracking is gated on the final enemy's timer.
            _2_LastChk(list[EnyCount - 1].TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _1_Chk1()
        {
            // When this is true, release stops entirely for this frame, including for enemy 0.
            if (IsBraverCollToStopWave()) return;

            //>>>1
            tmpI = 0;
            // Enemy 0 needs no predecessor and is released immediately.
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
        }

        private void _2_LastChk(bool _timeChk)
        {
            // Nothing below advances until the last enemy's timer has fired.
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Completion looks at indices 12 to 15 only, which assumes EnyCount is at least 4.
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
            // tmpI is a shared field reused by every step, so it is reset first.
            tmpI = 0;
            // The first unreleased enemy ends drawing for the frame, which is correct only because
            // IsNext is a prefix. Names run "0.0" to "0.15".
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

        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // Combo is called for all 16 enemies every frame, released or not. tmpI gives each
            // enemy its slot in cb0.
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
        }
    }
}
