/*
 * Runs a wave of one main enemy plus three followers drawn against the main enemy's current
 * position, with one combo counter covering all four. Each Draw runs four steps in order: open
 * slots, check completion, draw the open slots, then record hits. Init creates the two-slot IsNext
 * array and resets the groups and cb0, so it must run before Draw. IsLastBegin is taken from the
 * main group.
 */
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._07_Wave.G3.PTP;
using RalriNix._07_Wave.G3.圆;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1
{
    /// <summary>
    /// 砲台x1的波.共8个敌人.
    /// </summary>
    public class W25 : WaveBase
    {
        /// <summary>
        /// 主波.
        /// </summary>
        _01一个中上出现 w主;

        /// <summary>
        /// 从波.
        /// </summary>
        _09_1逆 w从3个;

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
                return w主.IsLastBegin;
            }
        }
        //*****状态取得 属性

        //距离中心的半径.
        private float r = 50 * Res.W;

        //第一个点位.
        private Vector2 startPos = new Vector2(-120, -120) * Res.V2;

        /// <summary>
        /// Because field initializers run before this body, r and startPos are ready when the
        /// follower group is built.
        /// </summary>
        public W25(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "4.";

            //波数
            w主 = new _01一个中上出现(_hp, _spd, _prm, _score);
            w从3个 = new _09_1逆(_hp, _spd, _prm, startPos, r, _score);

            // The combo counter gets the fixed Score.S00500 and 4 entries, one for the main enemy
            // (index 0) and three for the followers (1 to 3).
            cb0 = new Combo_In_Wave(Score.S00500, 4);
        }

        /// <summary>
        /// 初始化.
        /// </summary>
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();
            // Index 0 gates the main enemy and index 1 gates all three followers together.
            IsNext = new bool[2];
            w主.Init();
            w从3个.Init();
            cb0.Init();
        }

        /// <summary>
        /// 绘制.
        /// </summary>
        public void Draw()
        {
            // An over wave does no further work.
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            // Completion waits for the main enemy's TimeChk.
            _2_LastChk(w主.w0.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        /// <summary>
        /// 判断miss.
        /// </summary>
        void _0_ChkIsMiss()
        {
            // The same four enemies that cb0 counts are checked for zero hp.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w主.w0.IsHp0,
                w从3个.w0.IsHp0,
                w从3个.w1.IsHp0,
                w从3个.w2.IsHp0);
        }

        /// <summary>
        /// 判断.
        /// </summary>
        void _1_Chk1()
        {
            // While this returns true, slot opening is skipped for this frame.
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            // The main enemy's slot opens at once.
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            // Passes slot index 0 together with the main enemy's TimeChk, and stops if the call
            // returns false.
            if (!_1_Chk1_Sub(tmpI, w主.w0.TimeChk)) return;
        }

        /// <summary>
        /// 本波结束判断.
        /// </summary>
        /// <param name="_timeChk"></param>
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // The delay advances by Cfg.ItvPlus on each frame after the gate opens, and its result
            // is stored in isCplt1.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // isCplt2 is updated by ref from the IsOver of the main enemy and the first follower.
            IsCplt.Chk(ref isCplt2,
                w主.w0.IsOver,
                w从3个.w0.IsOver);
        }

        /// <summary>
        /// 绘制.
        /// </summary>
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w主.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            // A closed main slot returns early, and the followers follow the main enemy's RealPos
            // as it is read this frame.
            if (IsNext[tmpI]) w从3个.Draw(CName + tmpI.ToString(), w主.w0.ctrl.init.path.RealPos); else return;
        }

        /// <summary>
        /// 分数和combo的计算.
        /// </summary>
        void _4_ScoreCombo()
        {
            tmpI = 0;
            // The four indices line up with the four entries of cb0.
            w主.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w从3个.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w从3个.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w从3个.w2.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
