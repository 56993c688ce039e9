/*
 * Runs a two-enemy wave in which both enemies start close together and the second is released once
 * the first reports TimeChk. Each frame, Draw opens slots, checks completion, draws the open
 * enemies and links both to one combo. Completion checks are driven by w0's TimeChk, the same flag
 * that releases w1.
 */
using Microsoft.Xna.Framework;

using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._06_Eny._3C.G1.蝙蝠发出一串子弹;

namespace RalriNix._10_Play.G1.Wave.Wave_1N._4Eny4
{
    /// <summary>
    //1. 2021.09.20cfg:小怪x:630->300
    /// </summary>
    public class W02 : WaveBase
    {
        /// <summary>
        /// Sizes IsNext and cb0, so indices 0 and 1 are the only valid ones.
        /// </summary>
        const int EnyCount = 2;

        //2. Combo
        Combo_In_Wave cb0 = new Combo_In_Wave(AldeRen.Score.S00200, EnyCount);

        EN w0 = new EN();
        EN w1 = new EN();

        public W02()
        {
            CName = "3.";
            prm1  = 0.07f;
            prm2 = 0.1f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_N_w32);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();

            //0. IsNext init
            IsNext = new bool[EnyCount];

            //1. Combo 初始化
            cb0.Init();

            //2. eny初始Pos、速度
            pBg = new Vector2(300, -15) * AldeRen.Res.V2; w0.Init(pBg, prm1 * nextPrm, AldeRen.Score.S00100);
            // The second enemy starts 10 units to the right of the first, at x = 310 against 300,
            // before scaling by AldeRen.Res.V2.
            pBg = new Vector2(310, -15) * AldeRen.Res.V2; w1.Init(pBg, prm1 * nextPrm, AldeRen.Score.S00100);
        }

        //dots
        public void Draw()
        {
            if (IsOver) return; BaseDraw();

            //1. ACTs
            _1_Chk1();

            //2. miss、is_cplt
            _2_LastChk(w0.TimeChk);

            //3. 敌机行为动作
            _3_Draw();

            //4.Score Combo
            _4_ScoreCombo();
        }

        //1. chk if miss
        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.IsHp0, w1.IsHp0);
        }
        
        //2. 下一波开始判断
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0; if (!IsNext[tmpI])     { IsNext[tmpI] = true;}  tmpI++;
            // Slot 1 for w1 opens through _1_Chk1_Sub once w0 reports TimeChk.
            if (!_1_Chk1_Sub(tmpI, w0.TimeChk)) return;
        }

        //3. 关卡动作实现
        void _3_Draw()
        {
            // w1 is drawn only if w0's slot is open. The names are "3.0" and "3.1".
            tmpI = 0; if (IsNext[tmpI]) { w0.Draw(CName + tmpI); } else return; tmpI++;
            if (IsNext[tmpI]) { w1.Draw(CName + tmpI); }

        }

        //3. 声音播放及结束判断
        void _2_LastChk(bool _timeChk)
        {
            // The timer and isCplt2 start updating as soon as w0 reports TimeChk, even if w1 was
            // released on that same frame.
            if (!_timeChk) return;

            //1.计时器结束
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            //2.小怪死亡且计时器结束
            AldeRen.IsCplt.Chk(ref isCplt2, w0.IsOver, w1.IsOver);
        }

        //4.comboScore
        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Both enemies are linked to cb0 on every frame, at indices 0 and 1.
            w0.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
