/*
 * Runs a wave of eight enemies of one circling type, all built around the screen centre in the
 * constructor from the caller's hp, speed, radii, score and delay. Init must run before Draw,
 * because it rebuilds the IsNext array that Draw indexes, and it also resets the combo counter and
 * every enemy. Each Draw call unlocks enemies along a chain, where slot 0 is immediate and slot k
 * waits on enemy k-1's TimeChk. After list[7]'s TimeChk turns true it runs a completion check over
 * the last four enemies. It then draws the unlocked enemies in order and routes every path into
 * one shared combo counter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;

using PathSys;
using AldeRen;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2
{
    public class W00_13 : WaveBase
    {
        static float r = 400f * Res.W;
        static float r2 = 150f * Res.W;
        static Vector2 center = Res.ScrCenter;
        _00_Hlp.Score.Combo_In_Wave cb0;

        /// <summary>
        /// The literal indices 0 to 7 below assume eight entries, and the completion check reads
        /// EnyCount-4 to EnyCount-1.
        /// </summary>
        public int EnyCount = 8;
        public List<_06_Eny._3C.G1.聚圈绕圈._08.EN> list = new List<_06_Eny._3C.G1.聚圈绕圈._08.EN>();

        public W00_13(float _hp, Vector2 _spd, float _prm, int _score, float _rBegin, float _rEnd, float _nextDelay)
        {
            CName = "0.";
            Delay1 = new OTT(_nextDelay);
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, EnyCount);
            // Each enemy gets index i as its name and its slot, and its parameter is _prm times
            // the inherited nextPrm.
            for (int i = 0; i < EnyCount; i++)
                list.Add(new _06_Eny._3C.G1.聚圈绕圈._08.EN(center, _rBegin, _rEnd, i.ToString(), _hp, _prm*nextPrm, EBrkType.s1, _spd, Vector2.Zero, i, _score));
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // All-false on each Init, so every slot but 0 waits to be unlocked again.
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
            // With EnyCount 8 this reads list[7], the last enemy.
            _2_LastChk(list[EnyCount - 1].TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            // Slot 0 is unlocked unconditionally on the first call that passes the stop check.
            if (!IsNext[tmpI])  IsNext[tmpI] = true;
            tmpI++;
            // Slot k is gated on list[k-1].TimeChk. The chain runs to slot 7, and the first false
            // result ends it for this call.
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
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, list[5].TimeChk))
                return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, list[6].TimeChk))
                return;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // Delay1 comes from _nextDelay and advances by Cfg.ItvPlus only on calls where
            // list[7]'s TimeChk is true.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Only the last four enemies are passed. With EnyCount 8 these are indices 4 to 7, so
            // list[0] to list[3] do not feed isCplt2.
            IsCplt.Chk(ref isCplt2,
                        list[EnyCount-4].IsOver,
                        list[EnyCount-3].IsOver,
                        list[EnyCount-2].IsOver,
                        list[EnyCount-1].IsOver);
        }

        void _3_Draw()
        {
            tmpI = 0;
            // Returns at the first locked slot, so the drawn enemies always form an unlocked run
            // from slot 0.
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
            if (IsNext[tmpI]) list[6].Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) list[7].Draw(CName + tmpI.ToString()); else return;
            tmpI++;
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            // All eight enemies report with indices 0 to 7, whether or not they are drawn yet.
            list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            list[1].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            list[2].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            list[3].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            list[4].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            list[5].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            list[6].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            list[7].ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
