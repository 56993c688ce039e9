/*
 * Runs a chain of 19 wave objects, all built from the same hp, speed, parameter and score, and
 * shows them one after another in a fixed order. Each Draw call does four steps. _1_Chk1 walks the
 * chain through _1_Chk1_Sub. _2_LastChk starts the completion checks once w26's first entry
 * reports TimeChk. _3_Draw draws the leading run of unlocked objects. _4_ScoreCombo reports every
 * object's path to the shared combo counter cb0. One chain index ties these steps together: the
 * same object sits at index i in IsNext, in its drawn name and in its combo slot. Init must run
 * before Draw, because it allocates IsNext and Delay1.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1
{
    public class W10 : WaveBase
    {
        /// <summary>
        /// First row of the chain, covering indices 0 to 5. There is no w02, so the indices follow
        /// declaration order, not the digits in the field names: w03 holds index 2.
        /// </summary>
        RalriNix._07_Wave.G3.圆._01_2顺   w00;
        RalriNix._07_Wave.G3.圆._02_1逆   w01;
        RalriNix._07_Wave.G3.圆._03_1逆   w03;
        RalriNix._07_Wave.G3.圆._05_1逆   w04;
        RalriNix._07_Wave.G3.圆._07_1逆   w05;
        RalriNix._07_Wave.G3.圆._08_1逆   w06;

        /// <summary>
        /// Second row, covering indices 6 to 11. There is no w12, so w13 holds index 8.
        /// </summary>
        RalriNix._07_Wave.G3.圆._01_1逆   w10;
        RalriNix._07_Wave.G3.圆._02_2顺   w11;
        RalriNix._07_Wave.G3.圆._04_2顺   w13;
        RalriNix._07_Wave.G3.圆._05_2顺   w14;
        RalriNix._07_Wave.G3.圆._07_2顺   w15;
        RalriNix._07_Wave.G3.圆._08_2顺   w16;

        /// <summary>
        /// Third row, covering indices 12 to 18. Several of these reuse a type from the first two
        /// rows, but each is a separate instance with its own state.
        /// </summary>
        RalriNix._07_Wave.G3.圆._07_1逆   w20;
        RalriNix._07_Wave.G3.圆._05_2顺   w21;
        RalriNix._07_Wave.G3.圆._02_2顺   w22;
        RalriNix._07_Wave.G3.圆._08_2顺   w23;
        RalriNix._07_Wave.G3.圆._01_1逆   w24;
        RalriNix._07_Wave.G3.圆._08_1逆   w25;
        RalriNix._07_Wave.G3.圆._04_2顺   w26;
        /// <summary>
        /// Combo counter shared by every object in the chain. It is sized 19 in the constructor to
        /// match the 19 slots that _4_ScoreCombo reports.
        /// </summary>
        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;




        /// <summary>
        /// The first flags come from w00 at the head of the chain and the last flags from w26 at
        /// its tail, so a caller sees this wave begin with its first object and end with its last.
        /// </summary>
        public bool IsFirstBegin { get { return w00.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w00.IsFirstEnd; } }

        public bool IsLastBegin { get { return w26.IsLastBegin; } }
        public bool IsLastEnd { get { return w26.IsLastEnd; } }




        public W10(
            float _hp, Vector2 _spd, float _prm, int _score
        )
        {
            // Prefix of each drawn name. _3_Draw appends the chain index, giving "8.0" for w00 up
            // to "8.18" for w26.
            CName = "8.";

            // Every object gets identical hp, speed, parameter and score, plus the constant 1 as
            // its fourth argument; only the type differs between them.
            w00 = new RalriNix._07_Wave.G3.圆._01_2顺(_hp, _spd, _prm, 1, _score);
            w01 = new RalriNix._07_Wave.G3.圆._02_1逆(_hp, _spd, _prm, 1, _score);
            w03 = new RalriNix._07_Wave.G3.圆._03_1逆(_hp, _spd, _prm, 1, _score);
            w04 = new RalriNix._07_Wave.G3.圆._05_1逆(_hp, _spd, _prm, 1, _score);
            w05 = new RalriNix._07_Wave.G3.圆._07_1逆(_hp, _spd, _prm, 1, _score);
            w06 = new RalriNix._07_Wave.G3.圆._08_1逆(_hp, _spd, _prm, 1, _score);

            w10 = new RalriNix._07_Wave.G3.圆._01_1逆(_hp, _spd, _prm, 1, _score);
            w11 = new RalriNix._07_Wave.G3.圆._02_2顺(_hp, _spd, _prm, 1, _score);
            w13 = new RalriNix._07_Wave.G3.圆._04_2顺(_hp, _spd, _prm, 1, _score);
            w14 = new RalriNix._07_Wave.G3.圆._05_2顺(_hp, _spd, _prm, 1, _score);
            w15 = new RalriNix._07_Wave.G3.圆._07_2顺(_hp, _spd, _prm, 1, _score);
            w16 = new RalriNix._07_Wave.G3.圆._08_2顺(_hp, _spd, _prm, 1, _score);

            w20 = new RalriNix._07_Wave.G3.圆._07_1逆(_hp, _spd, _prm, 1, _score);
            w21 = new RalriNix._07_Wave.G3.圆._05_2顺(_hp, _spd, _prm, 1, _score);
            w22 = new RalriNix._07_Wave.G3.圆._02_2顺(_hp, _spd, _prm, 1, _score);
            w23 = new RalriNix._07_Wave.G3.圆._08_2顺(_hp, _spd, _prm, 1, _score);
            w24 = new RalriNix._07_Wave.G3.圆._01_1逆(_hp, _spd, _prm, 1, _score);
            w25 = new RalriNix._07_Wave.G3.圆._08_1逆(_hp, _spd, _prm, 1, _score);
            w26 = new RalriNix._07_Wave.G3.圆._04_2顺(_hp, _spd, _prm, 1, _score);

            // The 19 here must equal the IsNext length in Init and the number of Combo calls in
            // _4_ScoreCombo. Adding or removing an object means changing all three.
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, 19);
        }

        public void Init()
        {
            BaseInit();

            // Delay1 is a fresh 0.2 timer on every Init, so re-running Init restarts it.
            // _2_LastChk advances it only after w26's first entry reports TimeChk.
            Delay1 = new OTT(0.2f);
            Delay1.Init();
            // One flag per chain index, all false on allocation. A new array on each Init discards
            // any progress from an earlier run.
            IsNext = new bool[19];

            Init_0(); Init_1(); Init_2();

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
            w20.Init(); w21.Init(); w22.Init(); w23.Init();
            w24.Init(); w25.Init(); w26.Init();
        }

        public void Draw()
        {
            // Once the wave is over, nothing more is checked, drawn or scored.
            if (IsOver) return;

            BaseDraw();

            // _1_Chk1 runs before _3_Draw, so any IsNext change it makes is seen by the draw pass
            // in the same frame.
            _1_Chk1();
            // Only w26's first entry gates the end checks; the TimeChk of the other objects plays
            // no part here.
            _2_LastChk(w26.list[0].TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            // Passes the IsHp0 flags of all 19 objects in chain order, together with the
            // ott2ChkIsMissWhenIsOver timer by reference.
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                 w00.IsHp0, w01.IsHp0, w03.IsHp0, w04.IsHp0, w05.IsHp0, w06.IsHp0,
                 w10.IsHp0, w11.IsHp0, w13.IsHp0, w14.IsHp0, w15.IsHp0, w16.IsHp0,
                 w20.IsHp0, w21.IsHp0, w22.IsHp0, w23.IsHp0, w24.IsHp0, w25.IsHp0, w26.IsHp0
            );
        }
        void _1_Chk1()
        {
            // When this reports true, the chain does not advance this frame, but Draw still goes
            // on to the last check, drawing and scoring.
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            // Index 0 (w00) is unlocked without any condition the first time a frame gets past the
            // stop check.
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;
            // Each index is paired with the TimeChk of the object one step earlier: index 1 with
            // w00 and index 18 with w25. The walk stops at the first call that returns false, so
            // later indices are not visited this frame. w26's own TimeChk is read only by
            // _2_LastChk.
            if (!_1_Chk1_Sub(tmpI, w00.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w03.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w04.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w05.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w06.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w10.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w11.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w13.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w14.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w15.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w16.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w20.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w21.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w22.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w23.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w24.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w25.list[0].TimeChk)) return;
        }

        void _2_LastChk(bool _timeChk)
        {
            // Nothing happens until the last object's first entry reports TimeChk.
            if (!_timeChk) return;

            // From then on, Delay1 advances by Cfg.ItvPlus every frame, and its result is kept in
            // isCplt1.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // isCplt2 is passed by reference and checked against w26.IsLastEnd alone.
            AldeRen.IsCplt.Chk(
                ref isCplt2,
                w26.IsLastEnd
            );
        }

        void _3_Draw()
        {
            tmpI = 0;
            // Drawing walks the same chain order and returns at the first false flag, so only a
            // leading run of objects is drawn. For example, with flags 0 to 2 set, w00, w01 and
            // w03 are drawn as "8.0", "8.1" and "8.2".
            if (IsNext[tmpI]) { w00.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w01.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w03.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w04.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w05.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w06.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w10.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w11.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w13.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w14.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w15.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w16.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w20.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w21.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w22.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w23.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w24.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w25.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w26.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Unlike drawing, scoring visits all 19 objects every frame, whatever their IsNext
            // flag. The index passed is the combo slot and matches the chain index used for IsNext
            // and for the drawn names.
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
