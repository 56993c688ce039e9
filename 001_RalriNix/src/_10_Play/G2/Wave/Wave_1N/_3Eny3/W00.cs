/*
 * Runs a wave of four EN objects in two mirrored pairs, one pair at height 100 and one at 150,
 * each starting 30 units outside WMin or WMax and given an end point 160 units inward. Init places
 * all four, allocates IsNext and resets cb0, so it has to run before Draw. Each Draw call returns
 * at once if IsOver is set. Otherwise it reveals slots in order, runs completion checks once w02's
 * TimeChk is true, draws the revealed slots and passes every slot to the shared combo cb0.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G2.Wave.Wave_1N._3Eny3
{
    public class W00 : WaveBase
    {
        /// <summary>
        /// Sizes IsNext and cb0, so adding or removing a wN field means changing this and every
        /// per-slot list below with it.
        /// </summary>
        const int EnyCount = 4;

        public _06_Eny._3C.NoUse.P1到达停留P2_16.EN w00 = new _06_Eny._3C.NoUse.P1到达停留P2_16.EN();
        public _06_Eny._3C.NoUse.P1到达停留P2_16.EN w01 = new _06_Eny._3C.NoUse.P1到达停留P2_16.EN();
        public _06_Eny._3C.NoUse.P1到达停留P2_16.EN w02 = new _06_Eny._3C.NoUse.P1到达停留P2_16.EN();
        public _06_Eny._3C.NoUse.P1到达停留P2_16.EN w03 = new _06_Eny._3C.NoUse.P1到达停留P2_16.EN();

        /// <summary>
        /// One combo tracker shared by all four slots; _4_ScoreCombo reaches it with slot indexes 0
        /// to 3.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00300, EnyCount);

        public W00()
        {
            CName = "0.";
            prm1 = prm06F;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_N_20);
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            BaseInit();
            Delay1.Init();

            // A new bool array starts all false, so each Init hides every slot again until _1_Chk1
            // reveals it.
            IsNext = new bool[EnyCount];
            cb0.Init();
            //装入波形
            pBg = new Vector2((AldeRen.Res.WMin - 30) * AldeRen.Res.W, 100 * AldeRen.Res.H);
            edPos = new Vector2((AldeRen.Res.WMin + 160) * AldeRen.Res.W, 101 * AldeRen.Res.H);
            w00.Init(AldeRen.Hp.G2_转圈1, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0200, AldeRen.Score.S00200);

            // Mirror of w00 from the WMax side: start 30 past WMax, end 160 inside it.
            pBg = new Vector2((AldeRen.Res.WMax + 30) * AldeRen.Res.W, 100 * AldeRen.Res.H);
            edPos = new Vector2((AldeRen.Res.WMax - 160) * AldeRen.Res.W, 101 * AldeRen.Res.H);
            w01.Init(AldeRen.Hp.G2_转圈1, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0200, AldeRen.Score.S00200);


            pBg = new Vector2((AldeRen.Res.WMin - 30) * AldeRen.Res.W, 150 * AldeRen.Res.H);
            edPos = new Vector2((AldeRen.Res.WMin + 160) * AldeRen.Res.W, 151 * AldeRen.Res.H);
            w02.Init(AldeRen.Hp.G2_转圈1, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0200, AldeRen.Score.S00200);

            pBg = new Vector2((AldeRen.Res.WMax + 30) * AldeRen.Res.W, 150 * AldeRen.Res.H);
            edPos = new Vector2((AldeRen.Res.WMax - 160) * AldeRen.Res.W, 151 * AldeRen.Res.H);
            w03.Init(AldeRen.Hp.G2_转圈1, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0200, AldeRen.Score.S00200);

        }
        public void Draw()
        {
            if (IsOver)
            {
                return;
            }
            BaseDraw();
            _1_Chk1();
            // Completion is gated on the third slot's TimeChk, not the last slot's.
            _2_LastChk(w02.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0);
        }
        /// <summary>
        /// 触发判断
        /// </summary>
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            // Slot 0 is revealed on the first call that gets past the stop check.
            tmpI = 0;
            if (!IsNext[tmpI])
                IsNext[tmpI] = true;

            tmpI++;
            // Each later slot is tested with the TimeChk of the slot before it, and a false result
            // skips every later slot for this call.
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk))
                return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk))
                return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w02.TimeChk))
                return;
        }
        /// <summary>
        /// 结束判断
        /// </summary>
        void _2_LastChk(bool _timeChk)
        {
            // Until the flag is true, neither isCplt1 nor isCplt2 is touched.
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver);
        }
        void _3_Draw()
        {
            // Draws in slot order and stops at the first hidden slot. Each name is CName plus the
            // index, so slot 2 is drawn as "0.2".
            tmpI = 0;
            if (IsNext[tmpI])
                w00.Draw(CName + tmpI);
            else
                return;

            tmpI++;
            if (IsNext[tmpI])
                w01.Draw(CName + tmpI);
            else
                return;

            tmpI++;
            if (IsNext[tmpI])
                w02.Draw(CName + tmpI);
            else
                return;

            tmpI++;
            if (IsNext[tmpI])
                w03.Draw(CName + tmpI);
            else
                return;
        }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            // cb0 is passed by ref, so all four calls act on this one field.
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w03.ctrl.init.path.Combo(ref cb0, tmpI);
        }

    }
}
