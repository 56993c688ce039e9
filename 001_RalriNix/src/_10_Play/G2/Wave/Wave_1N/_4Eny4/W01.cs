/*
 * Runs a wave with one EN object that starts at y -30, 170 units right of WMin, with an end point
 * 101 units down, timed by Delay1 built from g2_N_31. Each Draw call does nothing once IsOver is
 * set. Otherwise it reveals slot 0, runs completion checks once w00's TimeChk is true, then draws
 * and scores that slot.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G2.Wave.Wave_1N._4Eny4
{
    public class W01 : WaveBase
    {
        /// <summary>
        /// IsNext has length 1 and cb0 is built for one slot.
        /// </summary>
        const int EnyCount = 1;

        public _06_Eny._3C.NoUse.P1到达停留P2_360两组错位45_0.EN w00 = new _06_Eny._3C.NoUse.P1到达停留P2_360两组错位45_0.EN();

        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, EnyCount);


        public W01()
        {
            CName = "0.";
            // A fixed value in place of prm06F; it is multiplied by nextPrm before going to
            // w00.Init.
            prm1 = 1.23f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_N_31);
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            BaseInit();
            Delay1.Init();

            IsNext = new bool[EnyCount];
            cb0.Init();
            //装入波形
            pBg = new Vector2((AldeRen.Res.WMin + 170) * AldeRen.Res.W, (-30) * AldeRen.Res.H);
            edPos = new Vector2((AldeRen.Res.WMin + 171) * AldeRen.Res.W, 101 * AldeRen.Res.H);
            w00.Init(AldeRen.Hp.G2_转圈, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0200, AldeRen.Score.S00200);

        }
        public void Draw()
        {
            if (IsOver)
            {
                return;
            }
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w00.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0);
        }
        /// <summary>
        /// 触发判断
        /// </summary>
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI])
                IsNext[tmpI] = true;
        }
        /// <summary>
        /// 结束判断
        /// </summary>
        void _2_LastChk(bool _timeChk)
        {
            // isCplt1 and isCplt2 keep their values until w00's TimeChk is true.
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver);
        }
        void _3_Draw()
        {
            tmpI = 0;
            // Index 0 gives the name "0.0".
            if (IsNext[tmpI])
                w00.Draw(CName + tmpI);
            else
                return;
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
        }


    }
}
