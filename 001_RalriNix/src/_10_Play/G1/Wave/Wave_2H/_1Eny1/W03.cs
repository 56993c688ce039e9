/*
 * Runs one wave of sixteen enemies of the same enemy class: Init gives each enemy a start point,
 * an end point, a parameter and a score, and Draw is then called repeatedly to advance and render
 * the wave. Draw runs four steps in a fixed order. First it sets IsNext[0] and asks _1_Chk1_Sub
 * about each later index, using the previous enemy's TimeChk. Then a completion check starts once
 * w11.TimeChk is true, each flagged enemy is drawn in index order, and combo bookkeeping runs for
 * all sixteen. Init creates IsNext and resets the timer and combo, so it comes before Draw.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._00_Hlp;
namespace RalriNix._10_Play.G1.Wave.Wave_2H._1Eny1
{
    public class W03 : WaveBase
    {
        /// <summary>
        /// Sizes both the IsNext array and the combo tracker, so it has to equal the sixteen enemy
        /// fields w00 to w15 and the index chains that walk them.
        /// </summary>
        const int EnyCount = 16;
        /// <summary>
        /// Built with the same score constant that Init hands to every enemy, and with the enemy
        /// count; _4_ScoreCombo passes it by reference to each enemy with that enemy's index 0 to
        /// 15.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb1 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCount);
        /// <summary>
        /// All sixteen fields hold the same enemy class; their index in the name is the index used
        /// in IsNext, in the draw label and in the combo call.
        /// </summary>
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w00 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w01 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w02 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w03 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w04 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w05 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w06 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w07 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w08 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w09 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w10 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w11 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w12 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w13 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w14 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w15 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        // ctor
        public W03()
        {
            // Prefix for the label each enemy gets in _3_Draw, where the index is appended, so w03
            // is drawn as "4.3".
            CName = "4.";
            // 有效數字
            this.prm1 = 0.186f;
            // Passed, times nextPrm, only to w07 and w11; most others get prm1 times nextPrm, and
            // w08, w10, w12 and w14 get 0f.
            this.prm3 = 1f;
            // The timer is restarted in Init and advanced in _2_LastChk, which stores its result
            // in isCplt1.
            this.Delay1 = new OTT(WaveDelay.g1_H_05);
        }
        public void Init()
        {
            // The base reset runs before this class's own state is set up, so nothing set below is
            // overwritten by it.
            BaseInit();
            this.Delay1.Init();
            // A fresh array starts every flag false, so after each Init nothing is drawn until
            // _1_Chk1 runs.
            this.IsNext = new bool[EnyCount];
            cb1.Init();
            // pBg and edPos are shared scratch fields, overwritten before each enemy's Init, which
            // reads them at call time; points are given in unscaled units and multiplied by
            // Res.V2, so w00 goes from (100, -15) to (334, 160) before scaling.
            this.pBg = new Vector2(100f, -15f) * Res.V2;
            this.edPos = new Vector2(334f, 160f) * Res.V2;
            w00.Init(this.pBg, this.edPos, this.prm1 * nextPrm, AldeRen.Score.S00200);
            this.pBg = new Vector2(600f, -15f) * Res.V2;
            this.edPos = new Vector2(334f, 160f) * Res.V2;
            w01.Init(this.pBg, this.edPos, this.prm1 * nextPrm, AldeRen.Score.S00200);
            this.pBg = new Vector2(120f, -15f) * Res.V2;
            this.edPos = new Vector2(334f, 160f) * Res.V2;
            w02.Init(this.pBg, this.edPos, this.prm1 * nextPrm, AldeRen.Score.S00200);
            this.pBg = new Vector2(580f, -15f) * Res.V2;
            this.edPos = new Vector2(334f, 160f) * Res.V2;
            w03.Init(this.pBg, this.edPos, this.prm1 * nextPrm, AldeRen.Score.S00200);
            this.pBg = new Vector2(140f, -15f) * Res.V2;
            this.edPos = new Vector2(334f, 160f) * Res.V2;
            w04.Init(this.pBg, this.edPos, this.prm1 * nextPrm, AldeRen.Score.S00200);
            this.pBg = new Vector2(560f, -15f) * Res.V2;
            this.edPos = new Vector2(334f, 160f) * Res.V2;
            w05.Init(this.pBg, this.edPos, this.prm1 * nextPrm, AldeRen.Score.S00200);
            this.pBg = new Vector2(160f, -15f) * Res.V2;
            this.edPos = new Vector2(334f, 160f) * Res.V2;
            w06.Init(this.pBg, this.edPos, this.prm1 * nextPrm, AldeRen.Score.S00200);
            this.pBg = new Vector2(540f, -15f) * Res.V2;
            this.edPos = new Vector2(334f, 160f) * Res.V2;
            // w07 starts at x 540 like w08 but gets prm3 instead of prm1, while w08 gets 0f.
            w07.Init(this.pBg, this.edPos, this.prm3 * nextPrm, AldeRen.Score.S00200);
            this.pBg = new Vector2(540f, -15f) * Res.V2;
            this.edPos = new Vector2(334f, 160f) * Res.V2;
            w08.Init(this.pBg, this.edPos, 0f, AldeRen.Score.S00200);
            this.pBg = new Vector2(160f, -15f) * Res.V2;
            this.edPos = new Vector2(334f, 160f) * Res.V2;
            w09.Init(this.pBg, this.edPos, this.prm1 * nextPrm, AldeRen.Score.S00200);
            this.pBg = new Vector2(540f, -15f) * Res.V2;
            this.edPos = new Vector2(334f, 160f) * Res.V2;
            w10.Init(this.pBg, this.edPos, 0f, AldeRen.Score.S00200);
            this.pBg = new Vector2(160f, -15f) * Res.V2;
            this.edPos = new Vector2(334f, 160f) * Res.V2;
            w11.Init(this.pBg, this.edPos, this.prm3 * nextPrm, AldeRen.Score.S00200);
            // The offset moves both the start and end x of the last four enemies, so w12 starts at
            // x 640 and ends at x 434 instead of 334.
            float c = 100f;
            this.pBg = new Vector2(540f + c, -15f) * Res.V2;
            this.edPos = new Vector2(334f + c, 160f) * Res.V2;
            w12.Init(this.pBg, this.edPos, 0f, AldeRen.Score.S00200);
            this.pBg = new Vector2(160f + c, -15f) * Res.V2;
            this.edPos = new Vector2(334f + c, 160f) * Res.V2;
            w13.Init(this.pBg, this.edPos, this.prm1 * nextPrm, AldeRen.Score.S00200);
            this.pBg = new Vector2(540f + c, -15f) * Res.V2;
            this.edPos = new Vector2(334f + c, 160f) * Res.V2;
            w14.Init(this.pBg, this.edPos, 0f, AldeRen.Score.S00200);
            this.pBg = new Vector2(160f + c, -15f) * Res.V2;
            this.edPos = new Vector2(334f + c, 160f) * Res.V2;
            w15.Init(this.pBg, this.edPos, this.prm1 * nextPrm, AldeRen.Score.S00200);
        }
        public void Draw()
        {
            // Once the wave is over, no check, drawing or combo step runs on later calls.
            if (this.IsOver)
                return;
            BaseDraw();
            _1_Chk1();
            // Only w11's TimeChk gates the completion step, even though that step looks at enemies
            // 8 to 15.
            _2_LastChk(w11.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            // Hands the miss timer by reference together with the IsHp0 value of every enemy to
            // IsMissChk.Chk, which can update that timer field directly.
            IsMissChk.Chk
                (ref ott2ChkIsMissWhenIsOver
                , w00.IsHp0
                , w01.IsHp0
                , w02.IsHp0
                , w03.IsHp0
                , w04.IsHp0
                , w05.IsHp0
                , w06.IsHp0
                , w07.IsHp0
                , w08.IsHp0
                , w09.IsHp0
                , w10.IsHp0
                , w11.IsHp0
                , w12.IsHp0
                , w13.IsHp0
                , w14.IsHp0
                , w15.IsHp0
                );
        }
        void _1_Chk1()
        {
            // When IsBraverCollToStopWave reports true, no flag is set or checked this frame, but
            // Draw still draws and scores the enemies already flagged.
            if (IsBraverCollToStopWave())
                return;
            // tmpI is a shared field also used by _3_Draw and _4_ScoreCombo, so each of them
            // starts it at 0.
            this.tmpI = 0;
            // The first enemy needs no condition; every later index is passed with the TimeChk of
            // the enemy just before it, so index 1 depends on w00 and index 15 on w14.
            if (!IsNext[this.tmpI]) IsNext[this.tmpI] = true;
            this.tmpI++;
            // A false result stops the chain for this frame, so later indices are not looked at
            // until an earlier one passes.
            if (!_1_Chk1_Sub(this.tmpI, w00.TimeChk)) return;
            this.tmpI++;
            if (!_1_Chk1_Sub(this.tmpI, w01.TimeChk)) return;
            this.tmpI++;
            if (!_1_Chk1_Sub(this.tmpI, w02.TimeChk)) return;
            this.tmpI++;
            if (!_1_Chk1_Sub(this.tmpI, w03.TimeChk)) return;
            this.tmpI++;
            if (!_1_Chk1_Sub(this.tmpI, w04.TimeChk)) return;
            this.tmpI++;
            if (!_1_Chk1_Sub(this.tmpI, w05.TimeChk)) return;
            this.tmpI++;
            if (!_1_Chk1_Sub(this.tmpI, w06.TimeChk)) return;
            this.tmpI++;
            if (!_1_Chk1_Sub(this.tmpI, w07.TimeChk)) return;
            this.tmpI++;
            if (!_1_Chk1_Sub(this.tmpI, w08.TimeChk)) return;
            this.tmpI++;
            if (!_1_Chk1_Sub(this.tmpI, w09.TimeChk)) return;
            this.tmpI++;
            if (!_1_Chk1_Sub(this.tmpI, w10.TimeChk)) return;
            this.tmpI++;
            if (!_1_Chk1_Sub(this.tmpI, w11.TimeChk)) return;
            this.tmpI++;
            if (!_1_Chk1_Sub(this.tmpI, w12.TimeChk)) return;
            this.tmpI++;
            if (!_1_Chk1_Sub(this.tmpI, w13.TimeChk)) return;
            this.tmpI++;
            if (!_1_Chk1_Sub(this.tmpI, w14.TimeChk)) return;
        }
        void _2_LastChk(bool _timeChk)
        {
            // Nothing in the completion step runs, not even the delay update, until the caller's
            // flag is true.
            if (!_timeChk) return;
            this.isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Only the IsOver values of w08 to w15 are passed, so the first eight enemies have no
            // part in setting isCplt2.
            IsCplt.Chk(ref this.isCplt2
                , w08.IsOver
                , w09.IsOver
                , w10.IsOver
                , w11.IsOver
                , w12.IsOver
                , w13.IsOver
                , w14.IsOver
                , w15.IsOver);
        }
        void _3_Draw()
        {
            // Draws in index order and returns at the first false flag, so an enemy whose flag is
            // set is still skipped if any earlier flag is false.
            this.tmpI = 0;
            if (IsNext[this.tmpI]) w00.Draw(CName + this.tmpI.ToString()); else return;
            this.tmpI++;
            if (IsNext[this.tmpI]) w01.Draw(CName + this.tmpI.ToString()); else return;
            this.tmpI++;
            if (IsNext[this.tmpI]) w02.Draw(CName + this.tmpI.ToString()); else return;
            this.tmpI++;
            if (IsNext[this.tmpI]) w03.Draw(CName + this.tmpI.ToString()); else return;
            this.tmpI++;
            if (IsNext[this.tmpI]) w04.Draw(CName + this.tmpI.ToString()); else return;
            this.tmpI++;
            if (IsNext[this.tmpI]) w05.Draw(CName + this.tmpI.ToString()); else return;
            this.tmpI++;
            if (IsNext[this.tmpI]) w06.Draw(CName + this.tmpI.ToString()); else return;
            this.tmpI++;
            if (IsNext[this.tmpI]) w07.Draw(CName + this.tmpI.ToString()); else return;
            this.tmpI++;
            if (IsNext[this.tmpI]) w08.Draw(CName + this.tmpI.ToString()); else return;
            this.tmpI++;
            if (IsNext[this.tmpI]) w09.Draw(CName + this.tmpI.ToString()); else return;
            this.tmpI++;
            if (IsNext[this.tmpI]) w10.Draw(CName + this.tmpI.ToString()); else return;
            this.tmpI++;
            if (IsNext[this.tmpI]) w11.Draw(CName + this.tmpI.ToString()); else return;
            this.tmpI++;
            if (IsNext[this.tmpI]) w12.Draw(CName + this.tmpI.ToString()); else return;
            this.tmpI++;
            if (IsNext[this.tmpI]) w13.Draw(CName + this.tmpI.ToString()); else return;
            this.tmpI++;
            if (IsNext[this.tmpI]) w14.Draw(CName + this.tmpI.ToString()); else return;
            this.tmpI++;
            if (IsNext[this.tmpI]) w15.Draw(CName + this.tmpI.ToString()); else return;
        }
        void _4_ScoreCombo()
        {
            // Runs for every enemy each frame whether or not it is flagged; the tracker is passed
            // by reference so each call can update the field itself, and the index identifies the
            // enemy's slot among the sixteen.
            this.tmpI = 0;
            w00.ctrl.init.path.Combo(ref cb1, this.tmpI); this.tmpI++;
            w01.ctrl.init.path.Combo(ref cb1, this.tmpI); this.tmpI++;
            w02.ctrl.init.path.Combo(ref cb1, this.tmpI); this.tmpI++;
            w03.ctrl.init.path.Combo(ref cb1, this.tmpI); this.tmpI++;
            w04.ctrl.init.path.Combo(ref cb1, this.tmpI); this.tmpI++;
            w05.ctrl.init.path.Combo(ref cb1, this.tmpI); this.tmpI++;
            w06.ctrl.init.path.Combo(ref cb1, this.tmpI); this.tmpI++;
            w07.ctrl.init.path.Combo(ref cb1, this.tmpI); this.tmpI++;
            w08.ctrl.init.path.Combo(ref cb1, this.tmpI); this.tmpI++;
            w09.ctrl.init.path.Combo(ref cb1, this.tmpI); this.tmpI++;
            w10.ctrl.init.path.Combo(ref cb1, this.tmpI); this.tmpI++;
            w11.ctrl.init.path.Combo(ref cb1, this.tmpI); this.tmpI++;
            w12.ctrl.init.path.Combo(ref cb1, this.tmpI); this.tmpI++;
            w13.ctrl.init.path.Combo(ref cb1, this.tmpI); this.tmpI++;
            w14.ctrl.init.path.Combo(ref cb1, this.tmpI); this.tmpI++;
            w15.ctrl.init.path.Combo(ref cb1, this.tmpI);
        }
    }
}
