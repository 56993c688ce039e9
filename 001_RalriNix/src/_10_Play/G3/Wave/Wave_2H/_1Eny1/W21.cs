/*
 * Runs a wave of five groups, w0 to w4, that alternate between two group types and are released
 * one after another. The members the code reads show three enemies (w0 to w2) in each three-type
 * group and two (w0, w1) in each two-type group. Draw opens groups through IsNext, checks
 * completion once the final group's second enemy has its TimeChk set, draws the open groups in
 * order, and then reports hits for all thirteen enemies to cb0. Init rebuilds IsNext with one flag
 * per group and resets every group, so it must run before Draw.
 */
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._07_Wave.G3.PTP;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1
{
    /// <summary>
    /// 波数.
    /// </summary>
    public class W21 : WaveBase
    {
        /// <summary>
        /// 这这个波南有多少个敌人.
        /// </summary>
        private const int EnyCount = 1;
        /// <summary>
        /// 这个波的子波南有几个敌人.
        /// </summary>
        private const int EnyCountSub = 15;

        /// <summary>
        /// 波.
        /// </summary>
        _04三向下直行 w0;
        /// <summary>
        /// 波.
        /// </summary>
        _04二向下直行 w1;
        /// <summary>
        /// 波.
        /// </summary>
        _04三向下直行 w2;
        /// <summary>
        /// 波.
        /// </summary>
        _04二向下直行 w3;
        /// <summary>
        /// 波.
        /// </summary>
        _04三向下直行 w4;

        /// <summary>
        /// 击中计分.
        /// </summary>
        Combo_In_Wave cb0;

        //状态取得 属性*****
        /// <summary>
        /// 末尾敌人出现了.
        /// </summary>
        public bool IsLastBegin
        {
            get
            {
                return w4.IsLastBegin;
            }
        }
        //*****状态取得 属性

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_hp"></param>
        /// <param name="_spd"></param>
        /// <param name="_prm"></param>
        /// <param name="_score"></param>
        public W21(float _hp, Vector2 _spd, float _prm, int _score)
        {
            // Each group is drawn under this prefix plus its slot index, so w3 is drawn as "4.3".
            CName = "4.";

            //*****波
            //w序号: 敌人类别_运动类别.
            w0 = new _04三向下直行(_hp, _spd, _prm, _score);
            // All five groups get the same hp, speed, _prm and score, and differ only in their
            // type.
            w1 = new _04二向下直行(_hp, _spd, _prm, _score);
            w2 = new _04三向下直行(_hp, _spd, _prm, _score);
            w3 = new _04二向下直行(_hp, _spd, _prm, _score);
            w4 = new _04三向下直行(_hp, _spd, _prm, _score);
            //*****波

            cb0 = new Combo_In_Wave(_score, EnyCountSub);
        }

        /// <summary>
        /// 初始化.
        /// </summary>
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();
            // There are five flags, one per group rather than one per enemy, because _3_Draw gates
            // whole groups.
            IsNext = new bool[5];
            w0.Init();
            w1.Init();
            w2.Init();
            w3.Init();
            w4.Init();
            cb0.Init();
        }

        /// <summary>
        /// 绘制.
        /// </summary>
        public void Draw()
        {
            // An over wave skips every step below.
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            // w4.w1 is the second enemy of the final group, and its TimeChk opens the completion
            // check.
            _2_LastChk(w4.w1.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        /// <summary>
        /// 判断miss.
        /// </summary>
        void _0_ChkIsMiss()
        {
            // Reports the zero-hp flags of the enemies in the first three groups, eight flags in
            // all.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w0.IsHp0,
                w0.w1.IsHp0,
                w0.w2.IsHp0,
                w1.w0.IsHp0,
                w1.w1.IsHp0,
                w2.w0.IsHp0,
                w2.w1.IsHp0,
                w2.w2.IsHp0);
        }

        /// <summary>
        /// 判断.
        /// </summary>
        void _1_Chk1()
        {
            // While this returns true no further group is opened this frame.
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            // Group 0 opens without any condition.
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;
            // Group n is checked against the TimeChk of the first enemy in group n-1, so slot 1
            // waits on w0.w0. A false result stops the chain for this frame.
            if (!_1_Chk1_Sub(tmpI, w0.w0.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w1.w0.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w2.w0.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w3.w0.TimeChk)) return;
        }

        /// <summary>
        /// 本波结束判断.
        /// </summary>
        /// <param name="_timeChk"></param>
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // Delay1 advances by Cfg.ItvPlus on every call after the gate opens, and its result
            // becomes isCplt1.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Completion is judged from the IsOver of each group's first enemy, passed with
            // isCplt2 by ref.
            IsCplt.Chk(ref isCplt2,
                w0.w0.IsOver,
                w1.w0.IsOver,
                w2.w0.IsOver,
                w3.w0.IsOver,
                w4.w0.IsOver);
        }

        /// <summary>
        /// 绘制.
        /// </summary>
        void _3_Draw()
        {
            tmpI = 0;
            // The first closed slot ends drawing, so groups appear as an unbroken run starting at
            // w0.
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w1.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w2.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w3.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w4.Draw(CName + tmpI.ToString()); else return;
        }

        /// <summary>
        /// 分数和combo的计算.
        /// </summary>
        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Combo indices run across groups without restarting: w0 uses 0 to 2, w1 uses 3 and 4,
            // w2 uses 5 to 7, w3 uses 8 and 9, and w4 uses 10 to 12.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w1.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w1.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w2.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w2.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w2.w2.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w3.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w3.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w4.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w4.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w4.w2.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
