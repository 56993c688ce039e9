/*
 * Runs a three-enemy wave whose enemies appear at fixed points instead of travelling from a start
 * to an end. Each frame, Draw releases them in a chain gated on the previous one's TimeChk, draws
 * the open ones and links all three to one combo. Completion waits for w2's TimeChk. IsLastEnd
 * exposes whether w2 itself has finished. The speed argument comes from the constructor, so the
 * code that creates this wave sets its pace.
 */
using Microsoft.Xna.Framework;

using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._06_Eny._3C.G1.传送1;

namespace RalriNix._10_Play.G1.Wave.Wave_1N._4Eny5
{
    /// <summary> 1.顺？UFO
    /// </summary>
    public class W00 : WaveBase
    {
        /// <summary>
        /// The three enemies are placed at fixed positions p0 to p2, scaled by AldeRen.Res.W rather
        /// than V2 as the other waves use.
        /// </summary>
        const int EnyCount = 3;

        //2. Combo
        Combo_In_Wave cb0;

        //3. BG行为
        EN w0;
        EN w1;
        EN w2;
        /// <summary>
        /// Reads w2's IsOver_Eny, not the wave's own IsOver.
        /// </summary>
        public bool IsLastEnd { get { return w2.IsOver_Eny; } }

        /// <summary>
        /// The positions are computed once at construction, so a change to AldeRen.Res.W afterwards
        /// does not move them.
        /// </summary>
        Vector2 p0 = new Vector2(287, 72)   * AldeRen.Res.W;
        Vector2 p1 = new Vector2(516, 155)  * AldeRen.Res.W;
        Vector2 p2 = new Vector2(352, 206)  * AldeRen.Res.W;

        public W00(float _prm)
        {
            CName = "W00_01.";
            prm1  = _prm;
            prm2  = 0.1f;
            // The delay is a fixed OTT(1) instead of a WaveDelay table entry.
            Delay1 = new AldeRen.OTT(1);

            w0 = new EN();
            w1 = new EN();
            w2 = new EN();

            // cb0 is created in the constructor and reset in Init, so Init clears combo progress
            // without rebuilding it.
            cb0 = new Combo_In_Wave(AldeRen.Score.S00500, EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();

            IsNext = new bool[EnyCount];

            // prm1 is passed as is, without the nextPrm factor the V2-scaled waves apply.
            w0.Init(p0, prm1, AldeRen.Score.S00500);
            w1.Init(p1, prm1, AldeRen.Score.S00500);
            w2.Init(p2, prm1, AldeRen.Score.S00500);

            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver) return; BaseDraw();

            _1_Chk1();
            _2_LastChk(w2.TimeChk);
            _3_Draw();

            //s1.eny的scoreCombo设置
            _4_ScoreCombo();
        }

        //1. chk if miss
        void _0_ChkIsMiss()
        {
        }
        
        //2. 下一波开始判断
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            // w1 waits for w0.TimeChk and w2 for w1.TimeChk, and the early return keeps them in
            // order.
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.TimeChk)) return;    tmpI++;
            if (!_1_Chk1_Sub(tmpI, w1.TimeChk)) return;
        }

        //2. 声音播放及结束判断
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            //1.计时器结束
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            //2.小怪死亡且计时器结束
            AldeRen.IsCplt.Chk(ref isCplt2, w0.IsOver, w1.IsOver, w2.IsOver);
        }

        //3. 敌机行为动作
        void _3_Draw()
        {
            // The names are "W00_01.0" to "W00_01.2".
            tmpI = 0; if (IsNext[tmpI])     { w0.Draw(CName + tmpI); } else return; tmpI++;
            if (IsNext[tmpI])     { w1.Draw(CName + tmpI); } else return; tmpI++;
            if (IsNext[tmpI])     { w2.Draw(CName + tmpI); }
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Each enemy is linked to cb0 on every frame, at indices 0, 1 and 2.
            w0.ctrl.init.path.Combo(ref cb0, tmpI);    tmpI++;
            w1.ctrl.init.path.Combo(ref cb0, tmpI);    tmpI++;
            w2.ctrl.init.path.Combo(ref cb0, tmpI);    //全部做最后写，所以不要++
        }
    }
}
