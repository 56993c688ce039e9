/*
 * Runs a one-enemy wave placed only by a start point, with no end point. Each frame, Draw opens
 * the single slot, checks completion once the enemy reports TimeChk, draws it and links it to a
 * one-slot combo. Init must precede Draw because it allocates IsNext.
 */
using Microsoft.Xna.Framework;

using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._06_Eny._3C.G1.蝙蝠发出一串子弹;

namespace RalriNix._10_Play.G1.Wave.Wave_1N._4Eny4
{
    /// <summary>
    //1. 1.000秒：开场的蝙蝠：1出生...2退出
    /// </summary>
    public class W00 : WaveBase
    {
        /// <summary>
        /// A single enemy whose combo is worth AldeRen.Score.S00200, while the enemy itself scores
        /// S00100.
        /// </summary>
        const int EnyCount = 1;

        //2. Combo
        Combo_In_Wave cb1 = new Combo_In_Wave(AldeRen.Score.S00200, EnyCount);

        //3. 关卡内容接口
        EN w00 = new EN();

        public W00()
        {
            CName = "3.";
            prm1  = 0.07f;
            prm2  = 0.1f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_N_w30);
        }

        public void Init()
        {
            // BaseInit runs first, then Delay1 is reset, so the wave timer starts over on each
            // Init.
            BaseInit();
            Delay1.Init();

            //1. IsNext init
            IsNext = new bool[EnyCount];

            //2. Combo 初始化
            cb1.Init();

            //3. eny初始Pos、速度
            pBg = new Vector2(300, -15) * AldeRen.Res.V2; w00.Init(pBg, prm1 * nextPrm, AldeRen.Score.S00100);
        }

        //dots
        public void Draw()
        {
            // The completion check runs before drawing here, but it only reads w00.TimeChk and
            // does not affect whether w00 is drawn.
            if (IsOver) return; BaseDraw();

            //1. ACTs
            _1_Chk1();

            //2. miss、is_cplt
            _2_LastChk(w00.TimeChk);

            //3. 敌机行为动作
            _3_Draw();

            //4.ComboScore
            _4_ScoreCombo();
        }

        //1. chk if miss
        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0);
        }
        
        //2. 下一波开始判断
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            // The only slot opens on the first frame IsBraverCollToStopWave allows.
            tmpI = 0; if (!IsNext[tmpI])     { IsNext[tmpI] = true;}  tmpI++;
        }

        //3. 关卡动作实现
        void _3_Draw()
        {
            tmpI = 0; if (IsNext[tmpI]) { w00.Draw(CName + tmpI); }

        }

        //3. 声音播放及结束判断
        void _2_LastChk(bool _timeChk)
        {
            // Before w00's TimeChk, Delay1 is not advanced and isCplt2 is not recomputed.
            if (!_timeChk) return;

            //1.计时器结束
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            //2.小怪死亡且计时器结束
            AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver);
        }

        //4.comboScore
        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Index 0 is the only slot of cb1, which was built for one enemy.
            w00.ctrl.init.path.Combo(ref cb1, tmpI);
        }
    }
}
