/*
 * Runs five consecutive waves, each a WaveBase subclass that owns a fixed set of enemy objects and
 * drives them from a per-frame Draw. Init must run before Draw. It resets the base state, the end
 * delay, the combo counter and the IsNext release flags, and initializes every enemy. Each Draw
 * frame then releases enemies one by one in a chain, starts the end delay once the last enemy's
 * time check passes, draws the released enemies in order, and feeds every enemy's path into the
 * wave's combo counter. The shared tmpI index is reset at the start of each step, so the steps can
 * run one after another without disturbing each other.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G2.Wave.Wave_2H._2Eny2
{
    /// <summary>
    /// Ten enemies, w00 to w04 of one type and w05 to w09 of another, released one after another;
    /// completion tracking (isCplt2) follows only the last four.
    /// </summary>
    public class W02 : WaveBase
    {
        /// <summary>
        /// Sizes IsNext, whose indices 0 to 9 map to w00 to w09.
        /// </summary>
        const int EnyCount = 10;
        const float fMin = 0.7f;
        const float fMax = 1.3f;
        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w00 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w01 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w02 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w03 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w04 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w05 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w06 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w07 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w08 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w09 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();

        /// <summary>
        /// The enemy count for the combo is the literal 10 here, while W03 to W05 pass EnyCount, so
        /// this one does not follow a change to EnyCount.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(Score.S00200, 10);
        /// <summary>
        /// Sets the name prefix, prm1 and the end delay once; Init later resets Delay1 instead of
        /// creating a new one.
        /// </summary>
        public W02()
        {
            CName = "2.";
            prm1 = 0.18f;
            Delay1 = new OTT(WaveDelay.g2_H_12);
        }
        //---
        public void Init()
        {
            base.BaseInit();
            Delay1.Init();
            // IsNext is reallocated, so a rerun of Init starts with no enemy released.
            IsNext = new bool[EnyCount];
            cb0.Init();
            // Every enemy gets the same Hp, score and parameter prm1 * 1.3, e.g. 0.18 * 1.3 =
            // 0.234.
            w00.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, Score.S00500);
            w01.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, Score.S00500);
            w02.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, Score.S00500);
            w03.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, Score.S00500);
            w04.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, Score.S00500);
            w05.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, Score.S00500);
            w06.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, Score.S00500);
            w07.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, Score.S00500);
            w08.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, Score.S00500);
            w09.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, Score.S00500);
        }

        public void Draw()
        {
            // Once the wave is over, nothing in it updates or draws.
            if (IsOver) return;
            base.BaseDraw();
            // Release runs before drawing, so an enemy released this frame is drawn in the same
            // frame.
            _1_Chk1();
            // w09 is the last enemy to be released, so its time check gates the end delay.
            _2_LastChk(w09.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        //---
        void _0_ChkIsMiss()
        {
            // Hands the helper every enemy's IsHp0 flag together with the timer
            // ott2ChkIsMissWhenIsOver, which it receives by ref and so can update.
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w00.IsHp0, w01.IsHp0, w02.IsHp0,
                w03.IsHp0, w04.IsHp0, w05.IsHp0,
                w06.IsHp0, w07.IsHp0, w08.IsHp0, w09.IsHp0);
        }
        void _1_Chk1()
        {
            // While this returns true, no release flag changes this frame, but enemies already
            // released are still drawn by _3_Draw.
            if (IsBraverCollToStopWave()) return;
            // Index 0 (w00) is released without a condition on the first frame that gets past the
            // stop check.
            tmpI = 0;
            //w01
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            //w02
            tmpI++;
            // Each later index is tested against the previous enemy's TimeChk; a false result ends
            // the chain for this frame, so later indices are not examined.
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
            //w03
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
            //w04
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
            //w05
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return;
            //w06
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return;
            //w07
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w05.TimeChk)) return;
            //w08
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w06.TimeChk)) return;
            //w09
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w07.TimeChk)) return;
            //w10
            tmpI++;
            // Index 9 (w09) is keyed to w08; its result is ignored because no index follows.
            _1_Chk1_Sub(tmpI, w08.TimeChk);
        }
        /// <summary>
        /// Runs only once the last enemy's time check is true, so the end delay never starts
        /// counting before the last spawn. The wave is judged complete from isCplt1 (delay elapsed)
        /// and isCplt2 (listed enemies over); which of these WaveBase needs is not shown here.
        /// </summary>
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Only w06 to w09 are listed, so w00 to w05 being still active does not hold isCplt2
            // back.
            IsCplt.Chk(ref isCplt2,w06.IsOver, w07.IsOver, w08.IsOver, w09.IsOver);
        }
        void _3_Draw()
        {
            // Drawing stops at the first unreleased index; flags are set in order, so the released
            // enemies form an unbroken run from w00. Each gets a name from CName plus its index,
            // "2.0" up to "2.9".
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
        }
        void _4_ScoreCombo()
        {
            // Runs for all ten enemies every frame, released or not; each path receives cb0 by ref
            // and its own index, 0 to 9.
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
        }
    }
}


namespace RalriNix._10_Play.G2.Wave.Wave_2H._2Eny2
{
    /// <summary>
    /// Eight enemies alternating between two types (even slots one, odd slots the other); a caution
    /// arrow appears once the last enemy is released.
    /// </summary>
    public class W03 : WaveBase
    {
        const int EnyCount = 8;
        const float fMin = 0.7f;
        const float fMax = 1.3f;
        public _06_Eny._3C.G2.随机椭圆发散圆球2L.EN w00 = new _06_Eny._3C.G2.随机椭圆发散圆球2L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球2R.EN w01 = new _06_Eny._3C.G2.随机椭圆发散圆球2R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球2L.EN w02 = new _06_Eny._3C.G2.随机椭圆发散圆球2L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球2R.EN w03 = new _06_Eny._3C.G2.随机椭圆发散圆球2R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球2L.EN w04 = new _06_Eny._3C.G2.随机椭圆发散圆球2L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球2R.EN w05 = new _06_Eny._3C.G2.随机椭圆发散圆球2R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球2L.EN w06 = new _06_Eny._3C.G2.随机椭圆发散圆球2L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球2R.EN w07 = new _06_Eny._3C.G2.随机椭圆发散圆球2R.EN();

        /// <summary>
        /// Timer for the caution arrow, created with 1f; it is only advanced after w07 has been
        /// released.
        /// </summary>
        OTT ott01RedArrow = new OTT(1f);
        _00_Hlp.CautionArrowV2 ca01 = new _00_Hlp.CautionArrowV2();
        /// <summary>
        /// Combo counter sized by EnyCount, here 8.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(Score.S00500, EnyCount);

        public W03()
        {
            CName = "3.";
            prm1 = 0.21f;
            Delay1 = new OTT(WaveDelay.g2_H_13);
        }
        //---
        public void Init()
        {
            base.BaseInit();
            Delay1.Init();
            IsNext = new bool[EnyCount];
            cb0.Init();
            // These enemies take no Hp argument; each gets prm1 * 1.3 = 0.21 * 1.3 = 0.273.
            w00.Init(prm1 * 1.3f, Score.S00500);
            w01.Init(prm1 * 1.3f, Score.S00500);
            w02.Init(prm1 * 1.3f, Score.S00500);
            w03.Init(prm1 * 1.3f, Score.S00500);
            w04.Init(prm1 * 1.3f, Score.S00500);
            w05.Init(prm1 * 1.3f, Score.S00500);
            w06.Init(prm1 * 1.3f, Score.S00500);
            w07.Init(prm1 * 1.3f, Score.S00500);
            // The arrow timer and arrow are reset with the wave, so a rerun shows the arrow again
            // from scratch.
            ott01RedArrow.Init();
            ca01.Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            base.BaseDraw();
            _1_Chk1();
            // w07 is released last, so its time check starts the end delay.
            _2_LastChk(w07.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        //---
        void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w00.IsHp0, w01.IsHp0, w02.IsHp0,
                w03.IsHp0, w04.IsHp0, w05.IsHp0,
                w06.IsHp0, w07.IsHp0);
        }
        void _1_Chk1()
        {
            //w01
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            //w02
            tmpI++;
            // Same chained release as W02: index i waits on w(i-1).TimeChk and a false result ends
            // the chain for this frame.
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
            //w03
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
            //w04
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
            //w05
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return;
            //w06
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return;
            //w07
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w05.TimeChk)) return;
            //w08
            tmpI++;
            // Index 7 (w07) is keyed to w06, and nothing follows it.
            _1_Chk1_Sub(tmpI, w06.TimeChk);
        }
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // isCplt2 follows only w04 to w07 of the eight.
            IsCplt.Chk(ref isCplt2, w04.IsOver, w05.IsOver, w06.IsOver, w07.IsOver);
        }
        void _3_Draw()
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
            // In the last slot, after w07 is drawn, the arrow timer advances every frame and
            // DrawG3L_Down runs on frames where Update returns true; the empty else has nothing
            // left to skip.
            if (IsNext[tmpI]) { w07.Draw(CName + tmpI.ToString()); if (ott01RedArrow.Update(Cfg.ItvPlus)) ca01.DrawG3L_Down(); } else { }
        }
        void _4_ScoreCombo()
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
        }
    }
}
namespace RalriNix._10_Play.G2.Wave.Wave_2H._2Eny2
{
    /// <summary>
    /// Four enemies of a single type; the caution arrow starts with the first enemy rather than the
    /// last.
    /// </summary>
    public class W04 : WaveBase
    {
        const int EnyCount = 4;
        const float fMin = 0.7f;
        const float fMax = 1.3f;
        public _06_Eny._3C.G2.随机椭圆发散圆球3L.EN w00 = new _06_Eny._3C.G2.随机椭圆发散圆球3L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球3L.EN w01 = new _06_Eny._3C.G2.随机椭圆发散圆球3L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球3L.EN w02 = new _06_Eny._3C.G2.随机椭圆发散圆球3L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球3L.EN w03 = new _06_Eny._3C.G2.随机椭圆发散圆球3L.EN();
        /// <summary>
        /// Arrow timer created with 3.5f and advanced from the frame w00 is released.
        /// </summary>
        OTT ott01RedArrow = new OTT(3.5f);
        _00_Hlp.CautionArrowV2 ca01 = new _00_Hlp.CautionArrowV2();
        /// <summary>
        /// Combo counter for EnyCount = 4 enemies.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(Score.S00500, EnyCount);

        public W04()
        {
            CName = "4.";
            prm1 = 0.26f;
            Delay1 = new OTT(WaveDelay.g2_H_14);
        }
        //---
        public void Init()
        {
            base.BaseInit();
            Delay1.Init();
            IsNext = new bool[EnyCount];
            cb0.Init();
            // Each enemy gets prm1 * 1.3 = 0.26 * 1.3 = 0.338.
            w00.Init(prm1 * 1.3f, Score.S00500);
            w01.Init(prm1 * 1.3f, Score.S00500);
            w02.Init(prm1 * 1.3f, Score.S00500);
            w03.Init(prm1 * 1.3f, Score.S00500);
            ott01RedArrow.Init();
            ca01.Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            base.BaseDraw();
            _1_Chk1();
            // w03 is the last of the four to be released.
            _2_LastChk(w03.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        //---
        void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0);
        }
        void _1_Chk1()
        {
            //w01
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            //w02
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
            //w03
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
            //w04
            tmpI++;
            // Index 3 (w03) is keyed to w02; no index follows, so the result is not checked.
            _1_Chk1_Sub(tmpI, w02.TimeChk);
        }
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Here all four enemies are listed, unlike W02 and W03, which list only the last four.
            IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver);
        }
        void _3_Draw()
        {
            tmpI = 0;
            // The arrow is tied to the w00 slot, so it runs from the first release and uses
            // DrawG3R_Down, while W03 waits for w07 and uses DrawG3L_Down.
            if (IsNext[tmpI]) { w00.Draw(CName + tmpI.ToString()); if (ott01RedArrow.Update(Cfg.ItvPlus)) ca01.DrawG3R_Down(); } else return;
            tmpI++;
            if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            // The empty else is the last slot, so there is nothing after it to skip.
            if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else { }
        }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w03.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
namespace RalriNix._10_Play.G2.Wave.Wave_2H._2Eny2
{
    /// <summary>
    /// Four enemies of one type released in a chain, as in W04 but with a different enemy type and
    /// no caution arrow.
    /// </summary>
    public class W05 : WaveBase
    {
        const int EnyCount = 4;
        const float fMin = 0.7f;
        const float fMax = 1.3f;
        public _06_Eny._3C.G2.随机椭圆发散圆球3R.EN w00 = new _06_Eny._3C.G2.随机椭圆发散圆球3R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球3R.EN w01 = new _06_Eny._3C.G2.随机椭圆发散圆球3R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球3R.EN w02 = new _06_Eny._3C.G2.随机椭圆发散圆球3R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球3R.EN w03 = new _06_Eny._3C.G2.随机椭圆发散圆球3R.EN();

        /// <summary>
        /// Combo counter for EnyCount = 4 enemies at score S00500.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(Score.S00500, EnyCount);
        public W05()
        {
            CName = "5.";
            prm1 = 0.26f;
            Delay1 = new OTT(WaveDelay.g2_H_15);
        }
        //---
        public void Init()
        {
            base.BaseInit();
            Delay1.Init();
            IsNext = new bool[EnyCount];
            cb0.Init();
            // Same parameter as W04: 0.26 * 1.3 = 0.338.
            w00.Init(prm1 * 1.3f, Score.S00500);
            w01.Init(prm1 * 1.3f, Score.S00500);
            w02.Init(prm1 * 1.3f, Score.S00500);
            w03.Init(prm1 * 1.3f, Score.S00500);
        }

        public void Draw()
        {
            if (IsOver) return;
            base.BaseDraw();
            _1_Chk1();
            // w03 is released last, so its time check starts the end delay.
            _2_LastChk(w03.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        //---
        void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0);
        }
        void _1_Chk1()
        {
            //w01
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            //w02
            tmpI++;
            // Index 1 waits on w00.TimeChk; a false result ends the chain for this frame.
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
            //w03
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
            //w04
            tmpI++;
            // Index 3 (w03) is keyed to w02, and nothing follows it.
            _1_Chk1_Sub(tmpI, w02.TimeChk);
        }
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // All four enemies must be over for isCplt2.
            IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver);
        }
        void _3_Draw()
        {
            tmpI = 0;
            // Draws the released run from w00 onward, named "5.0" to "5.3", and stops at the first
            // unreleased index.
            if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
        }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Every enemy's path feeds cb0 every frame with its own index, 0 to 3.
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w03.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
namespace RalriNix._10_Play.G2.Wave.Wave_2H._2Eny2
{
    /// <summary>
    /// A single enemy of a G1 type that moves between a fixed start and end position, released on
    /// the first frame unless the stop check holds it back.
    /// </summary>
    public class W06 : WaveBase
    {
        const int EnyCount = 1;
        _06_Eny._3C.G1.两颗分叉.EN w00 = new _06_Eny._3C.G1.两颗分叉.EN();
        /// <summary>
        /// Combo counter for one enemy at score S00100.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(Score.S00100, 1);

        public W06()
        {
            CName = "6.";
            prm1 = 0.19f;
            Delay1 = new OTT(WaveDelay.g2_H_16);
        }
        //---
        public void Init()
        {
            base.BaseInit();
            Delay1.Init();
            IsNext = new bool[EnyCount];
            cb0.Init();
            // Start and end positions are written in base units and scaled by Res.V2; they are set
            // in Init, so each run passes freshly computed values.
            pBg = new Vector2(274f, -15f) * Res.V2;
            edPos = new Vector2(234f, 120f) * Res.V2;
            // Unlike the other waves, the parameter is prm1 times nextPrm instead of a fixed 1.3.
            w00.Init(Hp.G2送Pow, pBg, edPos, prm1 * nextPrm, Score.S00100);
        }

        public void Draw()
        {
            if (IsOver) return;
            base.BaseDraw();
            _1_Chk1();
            // w00 is both the first and the last enemy, so its time check alone starts the end
            // delay.
            _2_LastChk(w00.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        //---
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            // With a single enemy there is no chain: index 0 is released once the stop check
            // passes.
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // isCplt2 depends only on w00 being over.
            IsCplt.Chk(ref isCplt2, w00.IsOver);
        }
        void _3_Draw()
        {
            tmpI = 0;
            // Draws w00 as "6.0" once it is released.
            if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
        }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            // The single path feeds cb0 with index 0.
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
