/*
 * Runs one wave of twenty enemies that alternate between the 绕圈L and 绕圈R types, with even slots L
 * and odd slots R. Init resets the shared base state, the delay timer, the IsNext flags and the
 * combo tracker. It then sets every enemy up with the same Hp, speed, break type and score
 * arguments, but each with its own position offset. In each Draw frame the wave enables enemies
 * one after another in a chain, runs the end-of-wave check, draws the enabled run of enemies and
 * feeds each enemy's path into the shared combo tracker. tmpI is a scratch index that _1_Chk1,
 * _3_Draw and _4_ScoreCombo each reset to 0 before use, so no index carries over from one step to
 * the next.
 */
using System.Linq;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

using AldeRen;


namespace RalriNix._10_Play.G2.Wave.Wave_2H._2Eny2
{
    public class W00 : WaveBase
    {
        /// <summary>
        /// Must equal the number of wNN enemy fields, because Init sizes IsNext with it and _1_Chk1
        /// and _3_Draw index IsNext up to 19.
        /// </summary>
        const int EnyCount = 20;
        const float xxx = 0f;
        /// <summary>
        /// Each enemy is held in its own field rather than in an array, so adding or removing one
        /// means editing the fields, Init, _1_Chk1, _3_Draw, _4_ScoreCombo and the _2_LastChk list
        /// together.
        /// </summary>
        public _06_Eny._3C.G2.绕圈L.EN w00 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
        /// <summary>
        /// Each slot has a pair of offsets. amendNN is a fixed part, which is zero for all twenty
        /// slots here, and amendNN_1 is a random part with each component from RanHlp.Flt(-20f,
        /// 20f). Init passes their sum to the enemy.
        /// </summary>
        Vector2 amend00 = new Vector2(0f, 0f);
        /// <summary>
        /// Field initializers run once when a W00 is constructed, so the random part is drawn then,
        /// and calling Init again reuses the same offsets instead of drawing new ones.
        /// </summary>
        Vector2 amend00_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈R.EN w01 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
        Vector2 amend01 = new Vector2(0f, 0f);
        Vector2 amend01_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈L.EN w02 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
        Vector2 amend02 = new Vector2(0f, 0f);
        Vector2 amend02_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈R.EN w03 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
        Vector2 amend03 = new Vector2(0f, 0f);
        Vector2 amend03_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈L.EN w04 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
        Vector2 amend04 = new Vector2(0f, 0f);
        Vector2 amend04_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈R.EN w05 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
        Vector2 amend05 = new Vector2(0f, 0f);
        Vector2 amend05_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈L.EN w06 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
        Vector2 amend06 = new Vector2(0f, 0f);
        Vector2 amend06_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈R.EN w07 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
        Vector2 amend07 = new Vector2(0f, 0f);
        Vector2 amend07_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈L.EN w08 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
        Vector2 amend08 = new Vector2(0f, 0f);
        Vector2 amend08_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈R.EN w09 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
        Vector2 amend09 = new Vector2(0f, 0f);
        Vector2 amend09_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈L.EN w10 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
        Vector2 amend10 = new Vector2(0f, 0f);
        Vector2 amend10_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈R.EN w11 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
        Vector2 amend11 = new Vector2(0f, 0f);
        Vector2 amend11_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈L.EN w12 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
        Vector2 amend12 = new Vector2(0f, 0f);
        Vector2 amend12_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈R.EN w13 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
        Vector2 amend13 = new Vector2(0f, 0f);
        Vector2 amend13_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈L.EN w14 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
        Vector2 amend14 = new Vector2(0f, 0f);
        Vector2 amend14_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈R.EN w15 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
        Vector2 amend15 = new Vector2(0f, 0f);
        Vector2 amend15_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈L.EN w16 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
        Vector2 amend16 = new Vector2(0f, 0f);
        Vector2 amend16_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈R.EN w17 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
        Vector2 amend17 = new Vector2(0f, 0f);
        Vector2 amend17_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈L.EN w18 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
        Vector2 amend18 = new Vector2(0f, 0f);
        Vector2 amend18_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        public _06_Eny._3C.G2.绕圈R.EN w19 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
        Vector2 amend19 = new Vector2(0f, 0f);
        Vector2 amend19_1 = new Vector2(RanHlp.Flt(-20f, 20f), RanHlp.Flt(-20f, 20f));
        /// <summary>
        /// This combo tracker is shared by all twenty enemies and is built with Score.S00200 and
        /// 20, the same count as EnyCount. _4_ScoreCombo reports slot indexes 0 to 19 into it.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(Score.S00200, 20);
        /// <summary>
        /// Sets the draw-name prefix "0.", the prm1 value that Init scales, and a delay timer built
        /// from WaveDelay.g2_H_10. Init resets the timer, and only _2_LastChk advances it.
        /// </summary>
        public W00()
        {
            CName = "0.";
            prm1 = 0.23f;
            Delay1 = new OTT(WaveDelay.g2_H_10);
        }
        /// <summary>
        /// Must run before the first Draw, because it allocates IsNext and _1_Chk1 and _3_Draw
        /// index that array. A new bool array is all false, so calling Init again restarts the
        /// chain from slot 0.
        /// </summary>
        public void Init()
        {
            BaseInit();
            Delay1.Init();
            IsNext = new bool[EnyCount];
            cb0.Init();
            // Every enemy gets prm1 * nextPrm as its second argument, so if nextPrm were 2 that
            // would be 0.23f * 2 = 0.46f. The offset argument is the slot's fixed plus random
            // part, so (0,0) + (12.5,-3) gives (12.5,-3).
            w00.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend00 + amend00_1, Score.S00200);
            w01.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend01 + amend01_1, Score.S00200);
            w02.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend02 + amend02_1, Score.S00200);
            w03.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend03 + amend03_1, Score.S00200);
            w04.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend04 + amend04_1, Score.S00200);
            w05.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend05 + amend05_1, Score.S00200);
            w06.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend06 + amend06_1, Score.S00200);
            w07.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend07 + amend07_1, Score.S00200);
            w08.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend08 + amend08_1, Score.S00200);
            w09.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend09 + amend09_1, Score.S00200);
            w10.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend10 + amend10_1, Score.S00200);
            w11.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend11 + amend11_1, Score.S00200);
            w12.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend12 + amend12_1, Score.S00200);
            w13.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend13 + amend13_1, Score.S00200);
            w14.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend14 + amend14_1, Score.S00200);
            w15.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend15 + amend15_1, Score.S00200);
            w16.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend16 + amend16_1, Score.S00200);
            w17.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend17 + amend17_1, Score.S00200);
            w18.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend18 + amend18_1, Score.S00200);
            w19.Init(Hp.G2_转圈, prm1 * nextPrm, EBrkType.s1, Spd.E0270, amend19 + amend19_1, Score.S00200);
        }
        /// <summary>
        /// Per-frame entry point. Once IsOver is set, nothing in the wave runs, including drawing.
        /// _1_Chk1 runs before _3_Draw, so an enemy enabled this frame is also drawn this frame.
        /// </summary>
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();

            _1_Chk1();
            // The end-of-wave check starts only once w02 reports TimeChk. Until then Delay1 does
            // not advance.
            _2_LastChk(w02.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        /// <summary>
        /// Passes the IsHp0 flags of all twenty enemies, in slot order, to IsMissChk.Chk together
        /// with ott2ChkIsMissWhenIsOver, which that call receives by reference.
        /// </summary>
        private void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0, w04.IsHp0,
                w05.IsHp0, w06.IsHp0, w07.IsHp0, w08.IsHp0, w09.IsHp0,
                w10.IsHp0, w11.IsHp0, w12.IsHp0, w13.IsHp0, w14.IsHp0,
                w15.IsHp0, w16.IsHp0, w17.IsHp0, w18.IsHp0, w19.IsHp0
                );
        }
        /// <summary>
        /// Enables enemies in a chain. Slot 0 is enabled at once, and each slot k from 1 to 19 is
        /// handed to _1_Chk1_Sub along with enemy k-1's TimeChk. The first false result ends the
        /// pass for this frame. For example, if slots 1 and 2 return true and slot 3 returns false,
        /// slots 4 to 19 are not checked. When IsBraverCollToStopWave returns true, the whole step
        /// is skipped for that frame.
        /// </summary>
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            // Nothing in this method clears the flag, so it stays set until Init reallocates
            // IsNext.
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w05.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w06.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w07.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w08.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w09.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w10.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w11.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w12.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w13.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w14.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w15.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w16.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w17.TimeChk)) return;
            tmpI++;
            // The chain ends at slot 19 using w18's TimeChk, so w19's own TimeChk is not read in
            // this method.
            if (!_1_Chk1_Sub(tmpI, w18.TimeChk)) return;
        }
        /// <summary>
        /// Once _timeChk is true, this advances Delay1 by Cfg.ItvPlus on every call and stores its
        /// result in isCplt1. It then updates isCplt2 by reference from the IsOver flags of the
        /// last six enemies, w14 to w19.
        /// </summary>
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2,
                w14.IsOver, w15.IsOver, w16.IsOver, w17.IsOver, w18.IsOver, w19.IsOver
                );
        }
        /// <summary>
        /// Draws enemies in slot order while their IsNext flag is set and stops at the first unset
        /// flag, so only an unbroken run starting at slot 0 is drawn. Each enemy is named CName
        /// plus its index, so w07 is drawn as "0.7" and w12 as "0.12".
        /// </summary>
        private void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w05.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w06.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w07.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w08.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w09.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w10.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w11.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w12.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w13.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w14.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w15.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w16.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w17.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w18.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w19.Draw(CName + tmpI.ToString()); else return;
        }
        /// <summary>
        /// Runs for all twenty slots every frame, whatever their IsNext flag. cb0 is passed by
        /// reference so that every enemy's path updates the same tracker, each with its own slot
        /// index from 0 to 19.
        /// </summary>
        private void _4_ScoreCombo()
        {
            tmpI = 0;
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w03.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w04.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w05.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w06.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w07.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w08.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w09.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w10.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w11.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w12.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w13.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w14.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w15.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w16.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w17.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w18.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w19.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
