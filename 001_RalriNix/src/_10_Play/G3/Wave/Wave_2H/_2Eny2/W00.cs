/*
 * Drives four groups of three enemies that appear one after another, each group waiting on the
 * last enemy of the group before it. Each Draw call while IsOver is false runs BaseDraw, the
 * unlock chain, the completion check and the drawing, in that order. The IsNext flags are the
 * state the unlock chain writes and the drawing step reads. Completion waits for the last enemy of
 * the fourth group and then looks at the last enemy of every group.
 */
using RalriNix._07_Wave.G3.圆;
using RalriNix._00_Hlp;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_2H._2Eny2
{
    public class W00 : WaveBase
    {
        private _05_3逆 w0;
        private _05_4顺 w1;
        private _06_3逆 w2;
        private _06_4顺 w3;

        public W00(float _hp, Vector2 _spd, float _prm)
        {
            CName = "31.";
            // All four groups score at the fixed S00500 value, and each is built with 3 enemies,
            // matching the three IsHp0 flags per group in _0_ChkIsMiss.
            w0 = new _05_3逆(_hp, _spd, _prm, 3,Score.S00500);
            w1 = new _05_4顺(_hp, _spd, _prm, 3, Score.S00500);
            w2 = new _06_3逆(_hp, _spd, _prm, 3, Score.S00500);
            w3 = new _06_4顺(_hp, _spd, _prm, 3, Score.S00500);
        }
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();
            IsNext = new bool[4];

            w0.Init();
            w1.Init();
            w2.Init();
            w3.Init();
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
                // Indexing at Count - 1 requires w3.list1 to hold at least one enemy; an empty
                // list would throw here on every call.
                _2_LastChk(w3.list1[w3.list1.Count - 1].TimeChk);
                _3_Draw();
            }
        }

        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.IsHp0_0, w0.IsHp0_1, w0.IsHp0_2,
                w1.IsHp0_0, w1.IsHp0_1, w1.IsHp0_2,
                w2.IsHp0_0, w2.IsHp0_1, w2.IsHp0_2,
                w3.IsHp0_0, w3.IsHp0_1, w3.IsHp0_2);
        }

        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) { return; }

            tmpI = 0;
            if (!IsNext[tmpI]) { IsNext[tmpI] = true; }

            // The index passed here starts at 0, so group k's last enemy is paired with index k.
            // The first false result ends the chain for this call, leaving later groups untouched
            // until a later call.
            if (!_1_Chk1_Sub(tmpI, w0.list1[w0.list1.Count - 1].TimeChk)) { return; }

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w1.list1[w1.list1.Count - 1].TimeChk)) { return; }

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w2.list1[w2.list1.Count - 1].TimeChk)) 
            {
                // 最后一个不需要 
            }
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) { return; }

            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Each group is judged only by its last enemy's IsOver flag.
            IsCplt.Chk(ref isCplt2,
                w0.list1[w0.list1.Count - 1].IsOver,
                w1.list1[w1.list1.Count - 1].IsOver,
                w2.list1[w2.list1.Count - 1].IsOver,
                w3.list1[w3.list1.Count - 1].IsOver);
        }

        private void _3_Draw()
        {
            tmpI = 0;
            // Labels run from 31.0 to 31.3, and drawing stops at the first unset flag, so a later
            // group is never drawn while an earlier one is locked.
            if (IsNext[tmpI]) { w0.Draw(CName + tmpI.ToString()); } else { return; }

            tmpI++;
            if (IsNext[tmpI]) { w1.Draw(CName + tmpI.ToString()); } else { return; }

            tmpI++;
            if (IsNext[tmpI]) { w2.Draw(CName + tmpI.ToString()); } else { return; }

            tmpI++;
            if (IsNext[tmpI]) { w3.Draw(CName + tmpI.ToString()); } else { return; }

            tmpI++;
        }
    }
}
