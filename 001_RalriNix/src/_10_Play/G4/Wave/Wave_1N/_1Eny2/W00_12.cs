/*
 * Runs a wave of six enemies of one circling type, all built around the screen centre in the
 * constructor from the caller's hp, speed, radii, score and delay. Init resets the unlock flags,
 * the combo counter and each enemy. Draw unlocks enemies along a chain gated by each predecessor's
 * TimeChk, and starts the completion check once the sixth enemy's TimeChk is true. It draws the
 * unlocked enemies in order and feeds all six paths into one shared combo counter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;

using PathSys;
using AldeRen;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2
{
    public class W00_12 : WaveBase
    {
        static float r = 400f * Res.W;
        static float r2 = 150f * Res.W;
        static Vector2 center = Res.ScrCenter;
        _00_Hlp.Score.Combo_In_Wave cb0;

        /// <summary>
        /// The literal indices 0 to 5 below assume six entries, and the completion check reads
        /// EnyCount-4 to EnyCount-1.
        /// </summary>
        public int EnyCount = 6;
        public List<_06_Eny._3C.G1.聚圈绕圈._06.EN> list = new List<_06_Eny._3C.G1.聚圈绕圈._06.EN>();

        public W00_12(float _hp, Vector2 _spd, float _prm, int _score, float _rBegin, float _rEnd, float _nextDelay)
        {
            CName = "0.";
            Delay1 = new OTT(_nextDelay);
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, EnyCount);
            // Each enemy gets index i as its name and its slot, and its parameter is _prm times
            // the inherited nextPrm.
            for (int i = 0; i < EnyCount; i++)
                list.Add(new _06_Eny._3C.G1.聚圈绕圈._06.EN(center, _rBegin, _rEnd, i.ToString(), _hp, _prm*nextPrm, EBrkType.s1, _spd, Vector2.Zero, i, _score));
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // All-false on each Init, so only slot 0 unlocks without waiting.
            IsNext = new bool[EnyCount];
            cb0.Init();

            for (int i = 0; i < list.Count; i++)
                list[i].Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            // With EnyCount 6 this reads list[5].
            _2_LastChk(list[EnyCount - 1].TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
        }

        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            // Slot 0 needs no condition, so list[0] appears on the first call that passes the stop
            // check.
            if (!IsNext[tmpI])  IsNext[tmpI] = true;
            tmpI++;
            // Slot k is gated on list[k-1].TimeChk, and a false result stops the chain until a
            // later call.
            if (!_1_Chk1_Sub(tmpI, list[0].TimeChk))
                return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, list[1].TimeChk))
                return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, list[2].TimeChk))
                return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, list[3].TimeChk))
                return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, list[4].TimeChk))
                return;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // Delay1 comes from _nextDelay and advances by Cfg.ItvPlus only on calls where
            // list[5]'s TimeChk is true.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Only the last four enemies are passed. With EnyCount 6 these are indices 2, 3, 4 and
            // 5, so list[0] and list[1] do not feed isCplt2.
            IsCplt.Chk(ref isCplt2,
                        list[EnyCount-4].IsOver,
                        list[EnyCount-3].IsOver,
                        list[EnyCount-2].IsOver,
                        list[EnyCount-1].IsOver);
        }

        void _3_Draw()
        {
            tmpI = 0;
            // Stops at the first locked slot, so drawing covers an unlocked run starting at slot
            // 0.
            if (IsNext[tmpI]) list[0].Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) list[1].Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) list[2].Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) list[3].Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) list[4].Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) list[5].Draw(CName + tmpI.ToString()); else return;
            tmpI++;
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            // All six enemies report with indices 0 to 5, whatever their IsNext flag.
            list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            list[1].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            list[2].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            list[3].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            list[4].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            list[5].ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
