/*
 * Runs a chained wave of nineteen single-enemy groups from the 圆 set, each built with a count of 1
 * and each owning one IsNext slot and one combo slot. Init resets the timer, a fresh nineteen-slot
 * IsNext array and every group. On each Draw, _1_Chk1 opens slot 0 and then opens further slots in
 * order, each gated by the time flag of the group before it. _3_Draw draws the open prefix of that
 * chain, _2_LastChk watches the final group w26, and _4_ScoreCombo feeds all nineteen groups to
 * the tracker. The field order, not the names, sets the slot order.
 */
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._07_Wave.G3.PTP;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1
{
    public class W10 : WaveBase
    {
        /// <summary>
        /// Nineteen groups listed in slot order; a type can appear more than once, and each field
        /// is its own instance.
        /// </summary>
        _07_Wave.G3.圆._01_2顺 w00;
        _07_Wave.G3.圆._02_1逆 w01;
        _07_Wave.G3.圆._03_1逆 w03;
        _07_Wave.G3.圆._05_1逆 w04;
        _07_Wave.G3.圆._07_1逆 w05;
        _07_Wave.G3.圆._08_1逆 w06;
        _07_Wave.G3.圆._01_1逆 w10;
        _07_Wave.G3.圆._02_2顺 w11;
        _07_Wave.G3.圆._04_2顺 w13;
        _07_Wave.G3.圆._05_2顺 w14;
        _07_Wave.G3.圆._07_2顺 w15;
        _07_Wave.G3.圆._08_2顺 w16;
        _07_Wave.G3.圆._07_1逆 w20;
        _07_Wave.G3.圆._05_2顺 w21;
        _07_Wave.G3.圆._02_2顺 w22;
        _07_Wave.G3.圆._08_2顺 w23;
        _07_Wave.G3.圆._01_1逆 w24;
        _07_Wave.G3.圆._08_1逆 w25;
        _07_Wave.G3.圆._04_2顺 w26;

        /// <summary>
        /// One tracker serves all nineteen groups; its size must match the slot indices 0 to 18
        /// used in _4_ScoreCombo.
        /// </summary>
        Combo_In_Wave cb0;

        /// <summary>
        /// First-group state comes from w00 and last-group state from w26, the two ends of the
        /// chain.
        /// </summary>
        public bool IsFirstBegin { get { return w00.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w00.IsFirstEnd; } }

        public bool IsLastBegin { get { return w26.IsLastBegin; } }
        public bool IsLastEnd { get { return w26.IsLastEnd; } }

        public W10(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "8.";

            // The fourth argument is the enemy count per group; every group here gets 1, so each
            // holds a single enemy reached as list[0].
            w00 = new _07_Wave.G3.圆._01_2顺(_hp, _spd, _prm, 1, _score);
            w01 = new _07_Wave.G3.圆._02_1逆(_hp, _spd, _prm, 1, _score);
            w03 = new _07_Wave.G3.圆._03_1逆(_hp, _spd, _prm, 1, _score);
            w04 = new _07_Wave.G3.圆._05_1逆(_hp, _spd, _prm, 1, _score);
            w05 = new _07_Wave.G3.圆._07_1逆(_hp, _spd, _prm, 1, _score);
            w06 = new _07_Wave.G3.圆._08_1逆(_hp, _spd, _prm, 1, _score);
            w10 = new _07_Wave.G3.圆._01_1逆(_hp, _spd, _prm, 1, _score);
            w11 = new _07_Wave.G3.圆._02_2顺(_hp, _spd, _prm, 1, _score);
            w13 = new _07_Wave.G3.圆._04_2顺(_hp, _spd, _prm, 1, _score);
            w14 = new _07_Wave.G3.圆._05_2顺(_hp, _spd, _prm, 1, _score);
            w15 = new _07_Wave.G3.圆._07_2顺(_hp, _spd, _prm, 1, _score);
            w16 = new _07_Wave.G3.圆._08_2顺(_hp, _spd, _prm, 1, _score);
            w20 = new _07_Wave.G3.圆._07_1逆(_hp, _spd, _prm, 1, _score);
            w21 = new _07_Wave.G3.圆._05_2顺(_hp, _spd, _prm, 1, _score);
            w22 = new _07_Wave.G3.圆._02_2顺(_hp, _spd, _prm, 1, _score);
            w23 = new _07_Wave.G3.圆._08_2顺(_hp, _spd, _prm, 1, _score);
            w24 = new _07_Wave.G3.圆._01_1逆(_hp, _spd, _prm, 1, _score);
            w25 = new _07_Wave.G3.圆._08_1逆(_hp, _spd, _prm, 1, _score);
            w26 = new _07_Wave.G3.圆._04_2顺(_hp, _spd, _prm, 1, _score);

            // 19 equals the number of groups created above; adding or removing a group means
            // changing this, the IsNext size, and every indexed sequence below.
            cb0 = new Combo_In_Wave(_score, 19);
        }

        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f);
            Delay1.Init();

            // One open flag per group; a new array starts all false, so running Init again
            // restarts the chain from nothing.
            IsNext = new bool[19];

            // The three helpers split the resets into six, six and seven groups, nineteen in all.
            Init_0();
            Init_1();
            Init_2();

            cb0.Init();
        }

        /// <summary>
        /// Resets w00 to w06, the groups in slots 0 to 5.
        /// </summary>
        private void Init_0()
        {
            w00.Init();
            w01.Init();
            w03.Init();
            w04.Init();
            w05.Init();
            w06.Init();
        }

        /// <summary>
        /// Resets w10 to w16, slots 6 to 11.
        /// </summary>
        private void Init_1()
        {
            w10.Init();
            w11.Init();
            w13.Init();
            w14.Init();
            w15.Init();
            w16.Init();
        }

        /// <summary>
        /// Resets w20 to w26, slots 12 to 18, ending with the group that decides completion.
        /// </summary>
        private void Init_2()
        {
            w20.Init();
            w21.Init();
            w22.Init();
            w23.Init();
            w24.Init();
            w25.Init();
            w26.Init();
        }
        //============================================================
        public void Draw()
        {
            // Once over, the wave skips all checks, drawing and combo scoring.
            if (IsOver)
                return;

            BaseDraw();

            _1_Chk1();
            // Completion waits on the single enemy of the final group, w26.
            _2_LastChk(w26.list[0].TimeChk);

            _3_Draw();
            _4_ScoreCombo();
        }
        //-------------------------------------------------------------
        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w00.IsHp0,
                w01.IsHp0,
                w03.IsHp0,
                w04.IsHp0,
                w05.IsHp0,
                w06.IsHp0,
                w10.IsHp0,
                w11.IsHp0,
                w13.IsHp0,
                w14.IsHp0,
                w15.IsHp0,
                w16.IsHp0,
                w20.IsHp0,
                w21.IsHp0,
                w22.IsHp0,
                w23.IsHp0,
                w24.IsHp0,
                w25.IsHp0,
                w26.IsHp0
                );
        }

        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave())
                return;

            // Slot 0 opens as soon as the wave is not stopped, so w00 appears first.
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;
            // Each later slot k is passed the time flag of the group in slot k-1, so w01 waits on
            // w00, w03 on w01, and so on. A false result ends the check for this frame and leaves
            // every later slot unchanged.
            if (!_1_Chk1_Sub(tmpI, w00.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w03.list[0].TimeChk)) return;

            tmpI++; if (!_1_Chk1_Sub(tmpI, w04.list[0].TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w05.list[0].TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w06.list[0].TimeChk)) return;

            tmpI++; if (!_1_Chk1_Sub(tmpI, w10.list[0].TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w11.list[0].TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w13.list[0].TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w14.list[0].TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w15.list[0].TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w16.list[0].TimeChk)) return;

            tmpI++; if (!_1_Chk1_Sub(tmpI, w20.list[0].TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w21.list[0].TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w22.list[0].TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w23.list[0].TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w24.list[0].TimeChk)) return;
            // This last call opens slot 18 for w26 from w25's flag, so eighteen gated calls follow
            // slot 0 and cover indices 1 to 18.
            tmpI++; if (!_1_Chk1_Sub(tmpI, w25.list[0].TimeChk)) return;
        }
        private void _2_LastChk(bool _timeChk)
        {
            // Until w26's enemy reports its time flag, the delay timer does not advance.
            if (!_timeChk) return;

            //最後の1つを倒した場合
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Only w26's end state is passed to the completion check.
            IsCplt.Chk(ref isCplt2, w26.IsLastEnd);
        }

        private void _3_Draw()
        {
            // Draws the groups in slot order and stops at the first closed slot, so only the
            // opened prefix appears; each draw tag is CName plus the slot, from "8.0" to "8.18".
            tmpI = 0;
            if (IsNext[tmpI]) w00.list[0].Draw(CName + tmpI); else return;
            tmpI++; if (IsNext[tmpI]) w01.list[0].Draw(CName + tmpI); else return;
            tmpI++; if (IsNext[tmpI]) w03.list[0].Draw(CName + tmpI); else return;

            tmpI++; if (IsNext[tmpI]) w04.list[0].Draw(CName + tmpI); else return;
            tmpI++; if (IsNext[tmpI]) w05.list[0].Draw(CName + tmpI); else return;
            tmpI++; if (IsNext[tmpI]) w06.list[0].Draw(CName + tmpI); else return;

            tmpI++; if (IsNext[tmpI]) w10.list[0].Draw(CName + tmpI); else return;
            tmpI++; if (IsNext[tmpI]) w11.list[0].Draw(CName + tmpI); else return;
            tmpI++; if (IsNext[tmpI]) w13.list[0].Draw(CName + tmpI); else return;
            tmpI++; if (IsNext[tmpI]) w14.list[0].Draw(CName + tmpI); else return;
            tmpI++; if (IsNext[tmpI]) w15.list[0].Draw(CName + tmpI); else return;
            tmpI++; if (IsNext[tmpI]) w16.list[0].Draw(CName + tmpI); else return;

            tmpI++; if (IsNext[tmpI]) w20.list[0].Draw(CName + tmpI); else return;
            tmpI++; if (IsNext[tmpI]) w21.list[0].Draw(CName + tmpI); else return;
            tmpI++; if (IsNext[tmpI]) w22.list[0].Draw(CName + tmpI); else return;
            tmpI++; if (IsNext[tmpI]) w23.list[0].Draw(CName + tmpI); else return;
            tmpI++; if (IsNext[tmpI]) w24.list[0].Draw(CName + tmpI); else return;
            tmpI++; if (IsNext[tmpI]) w25.list[0].Draw(CName + tmpI); else return;
            tmpI++; if (IsNext[tmpI]) w26.list[0].Draw(CName + tmpI); else return;
            tmpI++;
        }

        private void _4_ScoreCombo()
        {
            // Every group reports to the tracker every frame, open or not, using the slot index it
            // holds in IsNext and in the draw order: 0 for w00 through 18 for w26.
            tmpI = 0;
            w00.list[0].ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w01.list[0].ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w03.list[0].ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w04.list[0].ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w05.list[0].ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w06.list[0].ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w10.list[0].ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w11.list[0].ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w13.list[0].ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w14.list[0].ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w15.list[0].ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w16.list[0].ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w20.list[0].ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w21.list[0].ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w22.list[0].ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w23.list[0].ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w24.list[0].ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w25.list[0].ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w26.list[0].ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
