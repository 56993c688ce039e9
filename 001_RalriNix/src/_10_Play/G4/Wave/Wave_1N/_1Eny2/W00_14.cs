using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using RalriNix._06_Eny._3C.G1.聚圈绕圈._12;

using RalriNix._00_Hlp.Score;
using AldeRen;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2
{
    /// <summary>
    /// Wave of 12 enemies released one at a time: each enemy becomes active only after the previous
    /// one's TimeChk, and the wave finishes from the last four enemies plus a delay.
    /// </summary>
    public class W00_14 : WaveBase
    {
        private Combo_In_Wave cb0;
        /// <summary>
        /// The steps below are written out by hand for exactly 12 enemies, so changing this count
        /// also means editing _1_Chk1, _3_Draw and _4_ScoreCombo to match.
        /// </summary>
        public int EnyCount = 12;
        public List<EN> list = new List<EN>();

        public W00_14(float _hp, Vector2 _spd, float _prm, int _score, float _rBegin, float _rEnd, float _nextDelay)
        {
            CName = "0.";
            Delay1 = new OTT(_nextDelay);
            // The combo tracker is sized to the same enemy count, so every index passed by
            // _4_ScoreCombo (0 to 11) has a slot.
            cb0 = new Combo_In_Wave(_score, EnyCount);
            for (int i = 0; i < EnyCount; i++)
                list.Add(new EN(center, _rBegin, _rEnd, i.ToString(), _hp, _prm * nextPrm
                    , EBrkType.s1, _spd, Vector2.Zero, i, _score));
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // IsNext is only allocated here, so Draw must not run before Init. A new array also
            // clears every release flag when the wave restarts.
            IsNext = new bool[EnyCount];
            cb0.Init();
            for (int i = 0; i < list.Count; i++) list[i].Init();
        }

        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();
            // Release runs before drawing, so an enemy released this frame is already drawn this
            // frame.
            _1_Chk1();
            // The completion check waits on the last enemy's timer, not on the first.
            _2_LastChk(list[EnyCount - 1].TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _1_Chk1()
        {
            // While this returns true, no enemy is released, including the first.
            if (IsBraverCollToStopWave()) return;

            //>>>1
            tmpI = 0;
            // The first enemy is released at once with no timer to wait on.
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
        }

        private void _2_LastChk(bool _timeChk)
        {
            // Until the last enemy's timer fires, neither the delay nor the IsOver checks advance.
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Only indices 8 to 11 are checked, so EnyCount must be at least 4.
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
            // tmpI is a shared field, so every step resets it before use.
            tmpI = 0;
            // Drawing stops at the first unreleased enemy. This depends on IsNext being a prefix,
            // as kept by _1_Chk1. The name is CName plus the index, for example "0.3".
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

        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // Combo runs for all 12 enemies every frame, whether released or not, with the index
            // naming its slot in cb0.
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
        }
    }
}
