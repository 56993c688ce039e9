/*
 * Runs a one-enemy wave. The enemy is released on the first frame that IsBraverCollToStopWave
 * allows, drawn while released, and linked to a one-slot combo. Completion is checked only after
 * its TimeChk, through Delay1 and its IsOver.
 */
using Microsoft.Xna.Framework;

using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._06_Eny._3C.G1.两颗分叉;

namespace RalriNix._10_Play.G1.Wave.Wave_1N._1Eny1
{
    /// <summary>
    //1. 座位敌机
    /// </summary>
    public class W09 : WaveBase
    {
        /// <summary>
        /// Sizes both IsNext and cb1 to one slot, so index 0 is the only valid one.
        /// </summary>
        const int EnyCount = 1;

        //2. Combo
        Combo_In_Wave cb1 = new Combo_In_Wave(AldeRen.Score.S00100, EnyCount);

        //3. 关卡内容接口
        EN w00 = new EN();

        public W09()
        {
            CName = "10.";
            prm1  = 0.01f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_N_w09);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();

            //1. IsNext init
            IsNext = new bool[EnyCount];

            //2. Combo 初始化
            cb1.Init();

            //3. eny初始Pos、速度
            pBg    = new Vector2(324, -15) * AldeRen.Res.V2;
            // The enemy gets AldeRen.Hp.G1送Pow hit points and a fixed speed argument of 0.013f, so
            // its value does not scale with nextPrm.
            edPos  = new Vector2(284, 120) * AldeRen.Res.V2;   w00.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.013f, AldeRen.Score.S00100);                      //一颗分叉
        }

        //dots
        public void Draw()
        {
            // Release comes before drawing, so the enemy appears on the frame its slot opens.
            if (IsOver) return; BaseDraw();

            //1. ACTs
            _1_Chk1();

            //2.miss、is_cplt
            _2_LastChk(w00.TimeChk);

            //3. 敌机行为动作
            _3_Draw();

            //4.Score Combo
            _4_ScoreCombo();

        }

        //1. 下一波开始判断
        void _1_Chk1()
        {
            // While this returns true nothing is released, slot 0 stays closed and _3_Draw draws
            // nothing.
            if (IsBraverCollToStopWave()) return;

            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;
        }

        //2. 声音播放及结束判断
        void _2_LastChk(bool _timeChk)
        {
            // Delay1 advances only on frames after w00 reports TimeChk.
            if (!_timeChk) return;

            //1.计时器结束
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            //2.小怪死亡且计时器结束
            AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver);
        }

        //3. 敌机行为动作
        void _3_Draw()
        {
            // The enemy is drawn under the name "10." plus 0, that is "10.0".
            tmpI = 0;  if (IsNext[tmpI])     { w00.Draw(CName + tmpI); }
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            w00.ctrl.init.path.Combo(ref cb1, tmpI);
        }
    }
}
