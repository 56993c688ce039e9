/*
 * Runs a staged wave of nineteen separate groups, each drawn through its list[0], with one IsNext
 * flag and one combo slot per group. Slots are processed in declaration order: the first is
 * enabled at once, and each later slot goes to _1_Chk1_Sub together with the previous group's
 * TimeChk, with the chain stopping at the first call that returns false. _3_Draw follows the same
 * order and stops at the first flag still false, so the groups on screen always form a growing
 * prefix. Completion is driven by w26, the last group, and all nineteen groups feed the shared
 * counter cb0.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1
{
    public class W10 : WaveBase
    {
        #region item

        /// <summary>
        /// The numbers in the field names are not slot indices. Slots follow declaration order, so
        /// w00 to w06 take 0 to 5, w10 to w16 take 6 to 11 and w20 to w26 take 12 to 18.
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

        /// <summary>
        /// Several types repeat from the earlier rows, but each field is still its own instance
        /// with its own state.
        /// </summary>
        _07_Wave.G3.圆._07_1逆 w20;
        _07_Wave.G3.圆._05_2顺 w21;
        _07_Wave.G3.圆._02_2顺 w22;
        _07_Wave.G3.圆._08_2顺 w23;
        _07_Wave.G3.圆._01_1逆 w24;
        _07_Wave.G3.圆._08_1逆 w25;
        _07_Wave.G3.圆._04_2顺 w26;

        _00_Hlp.Score.Combo_In_Wave cb0;

        /// <summary>
        /// The first and last groups' begin and end flags are forwarded so outer code can follow
        /// the wave's start and finish.
        /// </summary>
        public bool IsFirstBegin { get { return w00.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w00.IsFirstEnd; } }

        public bool IsLastBegin { get { return w26.IsLastBegin; } }
        public bool IsLastEnd { get { return w26.IsLastEnd; } }

        #endregion

        public W10(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "8.";

            // Every group receives the same _hp, _spd, _prm and _score, plus the constant 1 as its
            // fourth argument.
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

            // The slot count is the literal 19 rather than an EnyCount, so adding or removing a
            // group means changing it here, in IsNext and in every indexed chain below.
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, 19);
        }
        public void Init()
        {
            BaseInit();

            Delay1 = new AldeRen.OTT(0.2f); Delay1.Init();
            // There is one flag per group, indexed like the combo slots.
            IsNext = new bool[19];

            // The three helpers reset the groups row by row, and together they cover all nineteen
            // fields.
            Init_0();
            Init_1();
            Init_2();

            cb0.Init();
        }

        void Init_0()
        {
            w00.Init();
            w01.Init();
            w03.Init();
            w04.Init();
            w05.Init();
            w06.Init();
        }
        void Init_1()
        {
            w10.Init();
            w11.Init();
            w13.Init();
            w14.Init();
            w15.Init();
            w16.Init();
        }
        void Init_2()
        {
            w20.Init();
            w21.Init();
            w22.Init();
            w23.Init();
            w24.Init();
            w25.Init();
            w26.Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();

            _1_Chk1();
            // The gate for completion is the first list entry of w26, the last group in the chain.
            _2_LastChk(w26.list[0].TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w00.IsHp0, w01.IsHp0, w03.IsHp0, w04.IsHp0, w05.IsHp0, w06.IsHp0,
                w10.IsHp0, w11.IsHp0, w13.IsHp0, w14.IsHp0, w15.IsHp0, w16.IsHp0,
                w20.IsHp0, w21.IsHp0, w22.IsHp0, w23.IsHp0, w24.IsHp0, w25.IsHp0, w26.IsHp0
                );
        }
        void _1_Chk1() // 一些包含awake
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            // Slot 0 has no predecessor, so w00 is enabled directly.
            if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;
            // Each call passes the next slot index and the TimeChk of the group in the slot before
            // it; for example, slot 6 (w10) is paired with w06's TimeChk. A false result returns
            // early, so no later slot is reached in this call.
            if (!_1_Chk1_Sub(tmpI, w00.list[0].TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.list[0].TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w03.list[0].TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w04.list[0].TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w05.list[0].TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w06.list[0].TimeChk)) return; tmpI++;

            if (!_1_Chk1_Sub(tmpI, w10.list[0].TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w11.list[0].TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w13.list[0].TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w14.list[0].TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w15.list[0].TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w16.list[0].TimeChk)) return; tmpI++;

            if (!_1_Chk1_Sub(tmpI, w20.list[0].TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w21.list[0].TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w22.list[0].TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w23.list[0].TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w24.list[0].TimeChk)) return; tmpI++;
            // w25 is the last predecessor checked, for slot 18 (w26), and no tmpI++ follows
            // because nothing comes after it.
            if (!_1_Chk1_Sub(tmpI, w25.list[0].TimeChk)) return;

        }
        void _2_LastChk(bool _timeChk) // 最后检查
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // Unlike the single-group waves, isCplt2 here depends on one flag, w26.IsLastEnd,
            // instead of every member's IsOver.
            AldeRen.IsCplt.Chk(ref isCplt2, w26.IsLastEnd);
        }
        void _3_Draw()
        {
            tmpI = 0;
            // Each line draws one group under CName plus its slot, for example "8.0" for w00 and
            // "8.18" for w26, and returns at the first slot not yet enabled.
            if (IsNext[tmpI]) w00.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w01.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w03.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w04.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w05.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w06.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;

            if (IsNext[tmpI]) w10.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w11.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w13.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w14.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w15.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w16.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;

            if (IsNext[tmpI]) w20.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w21.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w22.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w23.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w24.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w25.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;
            // The final tmpI++ leaves tmpI at 19, and nothing reads it before _4_ScoreCombo resets
            // it to 0.
            if (IsNext[tmpI]) w26.list[0].Draw(CName + tmpI.ToString()); else return; tmpI++;

        }
        void _4_ScoreCombo() // score combo
        {
            // Every group is passed to cb0 on each call, enabled or not, in the same slot order as
            // IsNext.
            tmpI = 0;
            w00.list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w01.list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w03.list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w04.list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w05.list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w06.list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;

            w10.list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w11.list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w13.list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w14.list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w15.list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w16.list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;

            w20.list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w21.list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w22.list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w23.list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w24.list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w25.list[0].ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            // w26 takes slot 18, the last one the 19-slot counter holds.
            w26.list[0].ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
