/*
 * Runs a wave of 20 enemies that alternate between two types: even slots use the EN imported from
 * 绕圈L and odd slots use 绕圈R.EN, each spawning at its own small random offset. Every frame Draw
 * runs three steps in a fixed order. _1_Chk1 marks released slots in the IsNext array, _2_LastChk
 * advances the completion checks once the third enemy's timer fires, and _3_Draw draws the
 * released slots from the front. IsNext and the inherited tmpI are shared by these steps. Init
 * allocates IsNext afresh, so calling it clears every release.
 */
namespace RalriNix._10_Play.G2.Wave._03_Boss1
{
    using AldeRen;//.OTT
    using Microsoft.Xna.Framework;
    using _00_Hlp;
    using _00_Hlp.Score;
    using RalriNix._06_Eny._3C.G2.绕圈L; 
    using _10_Play;

    public class Boss1_Eny_01_01 : WaveBase
    {
        /// <summary>
        /// Number of enemy slots; it sizes IsNext and the combo tracker and matches the twenty
        /// fields w00 to w19, so changing one means changing the other.
        /// </summary>
        private const int EnyCount = 20;
        /// <summary>
        /// Horizontal base offset, applied as +x to even slots and -x to odd slots; at 0 both bases
        /// are the zero vector, and only the random jitter separates the spawn points.
        /// </summary>
        private const float x = 000;

        /// <summary>
        /// Each slot pairs an enemy with a base offset and a jitter vector. The jitter takes
        /// RanHlp.Flt(-20, 20) per component when this object is constructed, so every Init of the
        /// same instance reuses the same offsets.
        /// </summary>
        public EN w00 = new EN(); private Vector2 amend00 = new Vector2(x, 000); private Vector2 amend00_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        /// <summary>
        /// Odd slots use the 绕圈R variant of EN with the mirrored base offset -x.
        /// </summary>
        public RalriNix._06_Eny._3C.G2.绕圈R.EN w01 = new RalriNix._06_Eny._3C.G2.绕圈R.EN(); private Vector2 amend01 = new Vector2(-x, 000); private Vector2 amend01_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        public EN w02 = new EN(); private Vector2 amend02 = new Vector2(x, 000); private Vector2 amend02_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        public RalriNix._06_Eny._3C.G2.绕圈R.EN w03 = new RalriNix._06_Eny._3C.G2.绕圈R.EN(); private Vector2 amend03 = new Vector2(-x, 000); private Vector2 amend03_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        public EN w04 = new EN(); private Vector2 amend04 = new Vector2(x, 000); private Vector2 amend04_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        public RalriNix._06_Eny._3C.G2.绕圈R.EN w05 = new RalriNix._06_Eny._3C.G2.绕圈R.EN(); private Vector2 amend05 = new Vector2(-x, 000); private Vector2 amend05_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        public EN w06 = new EN(); private Vector2 amend06 = new Vector2(x, 000); private Vector2 amend06_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        public RalriNix._06_Eny._3C.G2.绕圈R.EN w07 = new RalriNix._06_Eny._3C.G2.绕圈R.EN(); private Vector2 amend07 = new Vector2(-x, 000); private Vector2 amend07_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        public EN w08 = new EN(); private Vector2 amend08 = new Vector2(x, 000); private Vector2 amend08_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        public RalriNix._06_Eny._3C.G2.绕圈R.EN w09 = new RalriNix._06_Eny._3C.G2.绕圈R.EN(); private Vector2 amend09 = new Vector2(-x, 000); private Vector2 amend09_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        public EN w10 = new EN(); private Vector2 amend10 = new Vector2(x, 000); private Vector2 amend10_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        public RalriNix._06_Eny._3C.G2.绕圈R.EN w11 = new RalriNix._06_Eny._3C.G2.绕圈R.EN(); private Vector2 amend11 = new Vector2(-x, 000); private Vector2 amend11_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        public EN w12 = new EN(); private Vector2 amend12 = new Vector2(x, 000); private Vector2 amend12_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        public RalriNix._06_Eny._3C.G2.绕圈R.EN w13 = new RalriNix._06_Eny._3C.G2.绕圈R.EN(); private Vector2 amend13 = new Vector2(-x, 000); private Vector2 amend13_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        public EN w14 = new EN(); private Vector2 amend14 = new Vector2(x, 000); private Vector2 amend14_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        public RalriNix._06_Eny._3C.G2.绕圈R.EN w15 = new RalriNix._06_Eny._3C.G2.绕圈R.EN(); private Vector2 amend15 = new Vector2(-x, 000); private Vector2 amend15_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        public EN w16 = new EN(); private Vector2 amend16 = new Vector2(x, 000); private Vector2 amend16_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        public RalriNix._06_Eny._3C.G2.绕圈R.EN w17 = new RalriNix._06_Eny._3C.G2.绕圈R.EN(); private Vector2 amend17 = new Vector2(-x, 000); private Vector2 amend17_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        public EN w18 = new EN(); private Vector2 amend18 = new Vector2(x, 000); private Vector2 amend18_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));
        public RalriNix._06_Eny._3C.G2.绕圈R.EN w19 = new RalriNix._06_Eny._3C.G2.绕圈R.EN(); private Vector2 amend19 = new Vector2(-x, 000); private Vector2 amend19_1 = new Vector2(RanHlp.Flt(-20, 20), RanHlp.Flt(-20, 20));

        /// <summary>
        /// Combo tracker sized for all 20 enemies, each worth Score.S00200; it is reset in Init and
        /// fed by _4_ScoreCombo.
        /// </summary>
        private Combo_In_Wave cb0 = new Combo_In_Wave(Score.S00200, EnyCount);

        public Boss1_Eny_01_01()
        {
            CName = "0.";
            // prm1 feeds each enemy's second Init argument through prm1 * nextPrm; Delay1 is the
            // 3.5 timer that _2_LastChk advances after the trigger enemy's timer fires.
            prm1 = 1.23f; Delay1 = new OTT(3.5f);
        }

        #region ***

        /// <summary>
        /// Resets base state, the delay, the release flags and the combo, then reinitialises all 20
        /// enemies with identical settings except for their spawn offsets.
        /// </summary>
        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // A new array starts every slot as unreleased, so a restarted wave draws nothing until
            // _1_Chk1 releases slots again.
            IsNext = new bool[EnyCount];
            cb0.Init();

            // The offset passed is base plus jitter; with x at 0 it is just the jitter, so a
            // jitter of (12.5, -3) gives a spawn offset of (12.5, -3).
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
        /// Per-frame entry without the boss flag; it does nothing once IsOver is set. _1_Chk1 runs
        /// before _3_Draw so that a slot released this frame is drawn in the same frame.
        /// </summary>
        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();
            // w02's TimeChk triggers the completion checks, so nothing in _2_LastChk runs until
            // the third enemy reports its timer.
            _2_LastChk(w02.TimeChk);
            _3_Draw();
        }

        public void Draw(bool _isBossHp0)
        {
            if (IsOver) return;

            // With the flag argument each released enemy is drawn with the boss-dead flag.
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w02.TimeChk);
            _3_Draw(_isBossHp0);
        }


        /// <summary>
        /// Hands the HP-zero state of all 20 enemies to IsMissChk.Chk, along with
        /// ott2ChkIsMissWhenIsOver by reference so the call can update that timer.
        /// </summary>
        private void _0_ChkIsMiss()
        {   
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0, w04.IsHp0,
                w05.IsHp0, w06.IsHp0, w07.IsHp0, w08.IsHp0, w09.IsHp0,
                w10.IsHp0, w11.IsHp0, w12.IsHp0, w13.IsHp0, w14.IsHp0,
                w15.IsHp0, w16.IsHp0, w17.IsHp0, w18.IsHp0, w19.IsHp0);
        }


        /// <summary>
        /// Releases slots in order: slot 0 is always marked, then each slot k from 1 to 19 goes to
        /// _1_Chk1_Sub together with the TimeChk of enemy k-1, the one before it.
        /// </summary>
        private void _1_Chk1()
        {
            // While IsBraverCollToStopWave reports true, no slot is released this frame, though
            // enemies already released still draw.
            if (IsBraverCollToStopWave()) return;

            // Slot 0 needs no condition; it is marked on the first frame the wave isn't stopped.
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true;
            // A false result ends the chain, so a slot is never examined before every earlier one
            // has passed; the last call checks slot 19 against w18's timer.
            tmpI++; if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w05.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w06.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w07.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w08.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w09.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w10.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w11.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w12.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w13.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w14.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w15.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w16.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w17.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w18.TimeChk)) return;
        }
        /// <summary>
        /// Acts only once the passed timer flag is true; from then on, Delay1 advances by
        /// Cfg.ItvPlus each frame and its result is stored in isCplt1.
        /// </summary>
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Completion looks only at the last six enemies, w14 to w19; the earlier fourteen
            // don't affect isCplt2.
            IsCplt.Chk(ref isCplt2,w14.IsOver,w15.IsOver,w16.IsOver,w17.IsOver,w18.IsOver,w19.IsOver);
        }
        /// <summary>
        /// Draws released slots from 0 upward and stops at the first unreleased one. Each enemy
        /// gets CName plus its index as its name, e.g. "0.0" for w00 and "0.12" for w12.
        /// </summary>
        private void _3_Draw()
        {
            tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w05.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w06.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w07.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w08.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w09.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w10.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w11.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w12.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w13.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w14.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w15.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w16.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w17.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w18.Draw(CName + tmpI.ToString()); else return;
            // w19 is the last slot, so nothing follows that would need the else return.
            tmpI++; if (IsNext[tmpI]) w19.Draw(CName + tmpI.ToString());
        }

        /// <summary>
        /// Same walk as _3_Draw, but it also passes the boss-dead flag to each enemy.
        /// </summary>
        private void _3_Draw(bool _isBossHp0)
        {
            tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w05.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w06.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w07.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w08.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w09.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w10.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w11.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w12.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w13.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w14.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w15.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w16.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w17.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w18.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++; if (IsNext[tmpI]) w19.Draw(CName + tmpI.ToString(), _isBossHp0);
        }

        /// <summary>
        /// Gives each enemy's path the shared combo tracker by reference together with its slot
        /// index 0 to 19, so all twenty report into cb0.
        /// </summary>
        private void _4_ScoreCombo()
        {   tmpI = 0;
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w03.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w04.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w05.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w06.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w07.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w08.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w09.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w10.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w11.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w12.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w13.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w14.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w15.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w16.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w17.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w18.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w19.ctrl.init.path.Combo(ref cb0, tmpI);
        }

        #endregion  
    }
}
