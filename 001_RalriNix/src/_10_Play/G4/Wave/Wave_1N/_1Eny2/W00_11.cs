/*
 * Runs a wave of four enemies of one circling type, all built around the screen centre in the
 * constructor from the caller's hp, speed, radii, score and delay. Init resets the unlock flags,
 * the combo counter and each enemy. Draw unlocks enemies along a chain gated by each predecessor's
 * TimeChk, and starts the completion check once the last enemy's TimeChk is true. It then draws
 * the unlocked enemies in order and feeds all four paths into one shared combo counter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;

using PathSys;
using AldeRen;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2
{
    public class W00_11 : WaveBase
    {
        static float r = 400f * Res.W;
        static float r2 = 150f * Res.W;
        static Vector2 center = Res.ScrCenter;
        _00_Hlp.Score.Combo_In_Wave cb0;

        /// <summary>
        /// The literal indices 0 to 3 below assume four entries, and the constructor adds exactly
        /// EnyCount enemies.
        /// </summary>
        public int EnyCount = 4;
        public List<_06_Eny._3C.G1.聚圈绕圈._04.EN> list = new List<_06_Eny._3C.G1.聚圈绕圈._04.EN>();

        public W00_11(float _hp, Vector2 _spd, float _prm, int _score, float _rBegin, float _rEnd, float _nextDelay)
        {
            CName = "0.";
            Delay1 = new OTT(_nextDelay);
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, EnyCount);
            // Each enemy gets its index i both as its name and as an argument, and its parameter
            // is _prm scaled by the inherited nextPrm.
            for (int i = 0; i < EnyCount; i++)
                list.Add(new _06_Eny._3C.G1.聚圈绕圈._04.EN(center, _rBegin, _rEnd, i.ToString(), _hp, _prm*nextPrm, EBrkType.s1, _spd, Vector2.Zero, i, _score));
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
            // With EnyCount 4 this reads list[3], the last enemy.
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
            if (!IsNext[tmpI])  IsNext[tmpI] = true;
            tmpI++;
            // Slot k is gated on list[k-1].TimeChk, and a false result stops the chain for this
            // call.
            if (!_1_Chk1_Sub(tmpI, list[0].TimeChk))
                return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, list[1].TimeChk))
                return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, list[2].TimeChk))
                return;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // Delay1, built from _nextDelay, advances by Cfg.ItvPlus only once list[3]'s TimeChk
            // is true.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2,
                        list[0].IsOver,
                        list[1].IsOver,
                        list[2].IsOver,
                        list[3].IsOver);
        }

        void _3_Draw()
        {
            tmpI = 0;
            // Stops at the first locked slot, so drawing always covers an unlocked run starting at
            // slot 0.
            if (IsNext[tmpI]) list[0].Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) list[1].Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) list[2].Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) list[3].Draw(CName + tmpI.ToString()); else return;
            tmpI++;
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Runs for all four enemies regardless of IsNext, with indices 0 to 3.
            list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            list[1].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            list[2].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            list[3].ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
