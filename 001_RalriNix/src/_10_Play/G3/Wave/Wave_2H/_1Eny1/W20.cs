/*
 * Runs a wave made of one group of six enemies, w0.w0 to w0.w5, which are released, drawn and
 * scored in a fixed order. Draw is the per-frame entry point. It first opens slots in IsNext, then
 * checks whether the wave is complete, then draws the open slots and finally passes hits to the
 * combo counter cb0. Init rebuilds IsNext, Delay1 and the group's state, so it must run before the
 * first Draw. The four public flags pass the group's own state on to the code that sequences the
 * waves.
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
    public class W20 : WaveBase
    {
        /// <summary>
        /// 波.
        /// </summary>
        _03六个依次出现两段 w0;

        /// <summary>
        /// 击中计分.
        /// </summary>
        Combo_In_Wave cb0;

        //状态取得 属性*****
        /// <summary>
        /// 首个敌人出现了.
        /// </summary>
        public bool IsFirstBegin
        {
            get
            {
                return w0.IsFirstBegin;
            }
        }

        /// <summary>
        /// 首个敌人消失了.
        /// </summary>
        public bool IsFirstEnd
        {
            get
            {
                return w0.IsFirstEnd;
            }
        }

        /// <summary>
        /// 末尾敌人出现了.
        /// </summary>
        public bool IsLastBegin
        {
            get
            {
                return w0.IsLastBegin;
            }
        }

        /// <summary>
        /// 末尾敌人消失了.
        /// </summary>
        public bool IsLastEnd
        {
            get
            {
                return w0.IsLastEnd;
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
        public W20(float _hp, Vector2 _spd, float _prm, int _score)
        {
            // CName is the prefix of the string passed to each enemy's Draw, and _3_Draw appends
            // the slot index, so slot 2 is drawn as "4.2".
            CName = "4.";

            //*****波
            w0 = new _03六个依次出现两段(_hp, _spd, _prm, _score);
            //*****波

            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        /// <summary>
        /// 初始化.
        /// </summary>
        public void Init()
        {
            BaseInit();
            // A new 0.2 delay is built on every Init, so a restarted wave does not carry over the
            // countdown from its previous run.
            Delay1 = new OTT(0.2f);
            Delay1.Init();
            // There is one flag per enemy in the group, and all start false, so nothing is drawn
            // until _1_Chk1 opens slot 0.
            IsNext = new bool[w0.EnyCount];
            w0.Init();
            cb0.Init();
        }

        /// <summary>
        /// 绘制.
        /// </summary>
        public void Draw()
        {
            // Once the wave is over, none of its steps run.
            if (IsOver) return;
            BaseDraw();
            // Slots are opened before drawing, so a slot opened this frame is also drawn this
            // frame.
            _1_Chk1();
            // The completion check waits until the sixth enemy's TimeChk is true.
            _2_LastChk(w0.w5.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        /// <summary>
        /// 判断miss.
        /// </summary>
        void _0_ChkIsMiss()
        {
            // Passes the zero-hp flags of all six enemies to IsMissChk.Chk, which keeps its
            // progress in the ref field ott2ChkIsMissWhenIsOver.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w0.IsHp0,
                w0.w1.IsHp0,
                w0.w2.IsHp0,
                w0.w3.IsHp0,
                w0.w4.IsHp0,
                w0.w5.IsHp0);
        }

        /// <summary>
        /// 判断.
        /// </summary>
        void _1_Chk1()
        {
            // While this returns true no slot is opened, but slots that are already open keep
            // drawing.
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            // Slot 0 has no condition and opens on the first pass.
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;
            // Slot n is checked against the TimeChk of enemy n-1, so slot 1 waits on w0.w0. A
            // false result ends the chain for this frame, and later slots are not checked.
            if (!_1_Chk1_Sub(tmpI, w0.w0.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w1.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w2.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w3.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w4.TimeChk)) return;
        }

        /// <summary>
        /// 本波结束判断.
        /// </summary>
        /// <param name="_timeChk"></param>
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // From the first call where the gate is open, Delay1 advances by Cfg.ItvPlus on every
            // call, and its result becomes isCplt1.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // isCplt2 is passed by ref so IsCplt.Chk can set it from the six IsOver flags.
            IsCplt.Chk(ref isCplt2,
                w0.w0.IsOver,
                w0.w1.IsOver,
                w0.w2.IsOver,
                w0.w3.IsOver,
                w0.w4.IsOver,
                w0.w5.IsOver);
        }

        /// <summary>
        /// 绘制.
        /// </summary>
        void _3_Draw()
        {
            tmpI = 0;
            // Slots are drawn as an unbroken run from 0. The first closed slot ends the method, so
            // slot 4 is never drawn while slot 3 is closed.
            if (IsNext[tmpI]) w0.w0.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w0.w1.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w0.w2.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w0.w3.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w0.w4.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w0.w5.Draw(CName + tmpI.ToString()); else return;
        }

        /// <summary>
        /// 分数和combo的计算.
        /// </summary>
        void _4_ScoreCombo()
        {
            tmpI = 0;
            // The combo index equals the slot index, 0 to 5, so each enemy's hit goes into its own
            // entry of cb0, which is passed by ref.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w3.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w4.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w5.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
