/*
 * Runs a wave of two EN objects. Both start at y -30, 30 units outside WMin and WMax, and are
 * given mirrored end points 270 units inward at height 200. Init allocates IsNext and resets cb0,
 * so it must run before Draw. Each Draw call reveals slot 0 and tests slot 1 against w00's
 * TimeChk. It runs completion checks once w00's TimeChk is true, then draws the revealed slots in
 * order and passes both to cb0.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G2.Wave.Wave_1N._3Eny3
{
    public class W02 : WaveBase
    {
        const int EnyCount = 2;

        public _06_Eny._3C.NoUse.P1到达停留P2_从上向下发散.EN w00 = new _06_Eny._3C.NoUse.P1到达停留P2_从上向下发散.EN();
        public _06_Eny._3C.NoUse.P1到达停留P2_从上向下发散.EN w01 = new _06_Eny._3C.NoUse.P1到达停留P2_从上向下发散.EN();

        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, EnyCount);

        public W02()
        {
            CName = "0.";
            // Multiplied by nextPrm and passed to both Init calls.
            prm1 = 0.456f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_N_22);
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
            pBg = new Vector2((AldeRen.Res.WMin - 30) * AldeRen.Res.W, (-30) * AldeRen.Res.H);
            edPos = new Vector2((AldeRen.Res.WMin + 270) * AldeRen.Res.W, 200 * AldeRen.Res.H);
            w00.Init(AldeRen.Hp.G2_从上向下发散, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0200, AldeRen.Score.S00200);

            pBg = new Vector2((AldeRen.Res.WMax + 30) * AldeRen.Res.W, (-30) * AldeRen.Res.H);
            edPos = new Vector2((AldeRen.Res.WMax - 270) * AldeRen.Res.W, 200 * AldeRen.Res.H);
            w01.Init(AldeRen.Hp.G2_从上向下发散, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0200, AldeRen.Score.S00200);

        }
        public void Draw()
        {
            if (IsOver)
                return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w00.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0);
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

            tmpI++;
            // Slot 1 is tested with w00's TimeChk; a false result ends the check for this call.
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk))
                return;
        }
        /// <summary>
        /// 结束判断
        /// </summary>
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Both IsOver values go into isCplt2 together.
            AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver);
        }
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI])
                w00.Draw(CName + tmpI);
            else
                return;

            tmpI++;
            // w01 is drawn only if slot 1 is revealed, and a hidden slot 0 returns before slot 1
            // is looked at.
            if (IsNext[tmpI])
                w01.Draw(CName + tmpI);
            else
                return;
        }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            // cb0 is passed by ref, so both calls act on the same field with indexes 0 and 1.
            w01.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
