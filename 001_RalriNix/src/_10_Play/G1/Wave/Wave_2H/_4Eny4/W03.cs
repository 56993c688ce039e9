/*
 * Wraps a Laser05_2 laser group as one wave. The constructor builds the group from the given HP,
 * speed, prm and score, and the group's member count sizes both the combo counter and the IsNext
 * gates. Init must run before Draw. Each frame, Draw opens gates along the members' TimeChk chain,
 * checks completion once w9_L's TimeChk holds, draws the whole group as one unit and passes all
 * ten members' paths to the combo counter. The four flag properties expose the group's first and
 * last begin and end flags.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._00_Hlp.Score;

namespace RalriNix._10_Play.G1.Wave.Wave_2H._4Eny4
{
    public class W03 : WaveBase
    {
        RalriNix._07_Wave.G1_Laser.Laser05_2 w01_Laser;
        public bool IsFirstBegin { get { return w01_Laser.IsFirstBegin; } }//用于表示开始可以判断是否以及朝向
        public bool IsFirstEnd { get { return w01_Laser.IsFirstEnd; } } //用于对上述的关闭
        public bool IsLastBegin { get { return w01_Laser.IsLastBegin; } }
        public bool IsLastEnd { get { return w01_Laser.IsLastEnd; } }
        Combo_In_Wave cb0;
        public W03(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "3.";
            prm1 = 0.07f;
            prm2 = 0.1f;
            Delay1 = new OTT(WaveDelay.g1_H_33);
            w01_Laser = new RalriNix._07_Wave.G1_Laser.Laser05_2(_hp, _spd, _prm, _score);//1.hp, 2.spd, 3.prm, 4.score
            // The combo counter's size is read from the laser group, so it must be built after
            // w01_Laser.
            cb0 = new Combo_In_Wave(Score.S00200, w01_Laser.EnyCount);
        }
        public void Init() { 
            BaseInit();Delay1.Init(); 
            // _1_Chk1 passes slot numbers up to 9, so the group's EnyCount has to be at least 10.
            IsNext = new bool[w01_Laser.EnyCount];
            w01_Laser.Init();
            cb0.Init();
        }
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();//生成预执行的EN
            _1_Chk1();//开始判定
            _2_LastChk(w01_Laser.w9_L.TimeChk);// 最后判定
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss() { }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;
            // Slot k is paired with the TimeChk of member k-1, from w0_R for slot 1 up to w8_R for
            // slot 9. The chain stops at the first false result.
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
        void _2_LastChk(bool _timeChk)
        {
            // Completion depends only on the group's own IsOver. It is checked once w9_L's TimeChk
            // holds, and Delay1 steps by Cfg.ItvPlus each frame from then on.
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w01_Laser.IsOver);
        }
        void _3_Draw()
        {
            // This method reads only slot 0: once that slot is open, the whole group draws under
            // the name "3.0".
            tmpI = 0; if (IsNext[tmpI]) w01_Laser.Draw(CName + tmpI.ToString()); else return;
        }

        void _4_ScoreCombo()
        {
            // Members reach cb0 with indices 0 to 9, in order from w0_R to w9_L.
            tmpI = 0; w01_Laser.w0_R.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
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
