/*
 * Wraps a ten-part laser group, Laser05_1, as a wave. Its sub-enemies w0_R to w9_L are released in
 * a chain, each gated on the previous one's TimeChk. The laser as a whole is drawn once slot 0
 * opens, and every sub-enemy is linked to one combo by its index. Completion waits for w9_L's
 * TimeChk, then uses Delay1 and the laser's IsOver. The four Is… properties pass the laser's own
 * phase flags through.
 */
using Microsoft.Xna.Framework;

using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._07_Wave.G1_Laser;

namespace RalriNix._10_Play.G1.Wave.Wave_1N._4Eny4
{
    /// <summary> 
    //1. 三角形激光
    /// </summary>
    public class W01 : WaveBase
    {
        //1. 自定义变量
        Laser05_1 w01_Laser;

        //2. Combo
        Combo_In_Wave cb0;

        //3. interface
        public bool IsFirstBegin { get { return w01_Laser.IsFirstBegin; } }
        /// <summary>
        /// These read straight from w01_Laser and hold no state of their own in this class.
        /// </summary>
        public bool IsFirstEnd { get { return w01_Laser.IsFirstEnd; } }
        public bool IsLastBegin { get { return w01_Laser.IsLastBegin; } }
        public bool IsLastEnd { get { return w01_Laser.IsLastEnd; } }

        public W01(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "3.";
            prm1  = 0.07f;
            prm2  = 0.1f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_N_w31);

            // The laser has to be built before cb0, because cb0 is sized from w01_Laser.EnyCount.
            w01_Laser = new Laser05_1(_hp, _spd, _prm, _score);
            cb0 = new Combo_In_Wave(AldeRen.Score.S00200, w01_Laser.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();

            // IsNext takes its size from the laser, not from a local constant.
            IsNext = new bool[w01_Laser.EnyCount];

            // The laser is initialised before the combo, after IsNext has been reset to all false.
            w01_Laser.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver) return; BaseDraw();

            _1_Chk1();
            // Completion is keyed to w9_L, the last sub-enemy listed.
            _2_LastChk(w01_Laser.w9_L.TimeChk);
            _3_Draw();

            //s1.eny的scoreCombo设置
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
        }

        //2. 下一波开始判断
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            // tmpI goes from 1 to 9, and each step passes the previous sub-enemy's TimeChk to
            // _1_Chk1_Sub. For example, slot 3 is tried only after w2_R reports TimeChk, and the
            // first failure ends the chain for this frame.
            tmpI = 0; if (!IsNext[tmpI]) { IsNext[tmpI] = true; } tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01_Laser.w0_R.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01_Laser.w1_L.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01_Laser.w2_R.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01_Laser.w3_L.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01_Laser.w4_R.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01_Laser.w5_L.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01_Laser.w6_R.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01_Laser.w7_L.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01_Laser.w8_R.TimeChk)) return;
        }

        //2. 声音播放及结束判断
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            //1.计时器结束
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            //2. 小怪全部死亡
            AldeRen.IsCplt.Chk(ref isCplt2, w01_Laser.IsOver);
        }

        //3. 敌机行为动作
        void _3_Draw()
        {
            // Only slot 0 is read here, and the whole laser is drawn under the name "3.0".
            tmpI = 0; if (IsNext[tmpI])     { w01_Laser.Draw(CName+tmpI); }
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            // The indices run 0 to 9, one per sub-enemy, into cb0.
            w01_Laser.w0_R.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w01_Laser.w1_L.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w01_Laser.w2_R.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w01_Laser.w3_L.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w01_Laser.w4_R.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w01_Laser.w5_L.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w01_Laser.w6_R.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w01_Laser.w7_L.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w01_Laser.w8_R.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w01_Laser.w9_L.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
