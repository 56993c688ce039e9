/*
 * Runs one wave made of three groups of the same enemy type. Each group has its own combo counter.
 * On every frame Draw does four things in order: it opens group slots one after another, starts
 * the wave's end delay once w02's TimeChk is true, draws the open groups, and passes every enemy
 * path to its group's counter. IsNext, an array of bools, is the state these steps share. Init
 * rebuilds it, _1_Chk1 fills it and _3_Draw reads it, so Init must run before the first Draw.
 */
using Microsoft.Xna.Framework;
namespace RalriNix._10_Play.G2.Wave.Wave_1N._1Eny1
{
    public class W01 : WaveBase
    {
        /// <summary>
        /// Number of groups. It sets the size of IsNext, so it has to match the w00 to w02 fields.
        /// </summary>
        private const int EnyCount = 3;
        /// <summary>
        /// The same value, 4, goes to every group and to every combo counter.
        /// </summary>
        private const int EnyCountSub = 4;

        private _06_Eny._3C.G2.绕圈R直线追Braver弹.EN w00 = new _06_Eny._3C.G2.绕圈R直线追Braver弹.EN(EnyCountSub, 0);
        private _06_Eny._3C.G2.绕圈R直线追Braver弹.EN w01 = new _06_Eny._3C.G2.绕圈R直线追Braver弹.EN(EnyCountSub, 0);
        private _06_Eny._3C.G2.绕圈R直线追Braver弹.EN w02 = new _06_Eny._3C.G2.绕圈R直线追Braver弹.EN(EnyCountSub, 0);

        /// <summary>
        /// One counter per group: cb0 pairs with w00, cb1 with w01 and cb2 with w02.
        /// </summary>
        private _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        private _00_Hlp.Score.Combo_In_Wave cb1 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        private _00_Hlp.Score.Combo_In_Wave cb2 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);

        public W01() :base()
        {
            CName = "1.";
            //****ModDff
            prm1 = 0.54f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_N_01);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // Init makes a new all-false array each time, so a restarted wave opens again from
            // slot 0.
            IsNext = new bool[EnyCount];

            // Each group gets prm1 times nextPrm. With nextPrm at 1 that is 0.54.
            w00.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb0.Init();

            w01.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb1.Init();

            w02.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb2.Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            // w02's TimeChk alone decides whether the end delay advances this frame.
            _2_LastChk(w02.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            // Reads the last IsHp0 entry of each group. An empty IsHp0 would index -1 and throw.
            _00_Hlp.IsMissChk.Chk(
                ref ott2ChkIsMissWhenIsOver,
                 w00.IsHp0[w00.IsHp0.Length - 1],
                 w01.IsHp0[w01.IsHp0.Length - 1],
                 w02.IsHp0[w02.IsHp0.Length - 1]
                 );
        }

        private void _1_Chk1()
        {
            // While IsBraverCollToStopWave is true, no slot changes this frame. Otherwise slot 0
            // opens directly, and each later slot i goes to _1_Chk1_Sub with the TimeChk of group
            // i-1. The chain stops at the first false result.
            if (IsBraverCollToStopWave()) return; tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;

            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // Delay1 advances only on frames that passed the gate, and its result becomes isCplt1.
            // isCplt2 is worked out separately from the IsOver flags of all three groups.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2,
              w00.IsOver,
              w01.IsOver,
              w02.IsOver
              );
        }

        private void _3_Draw()
        {
            tmpI = 0;
            // Drawing stops at the first closed slot, so w02 draws only while slots 0 and 1 are
            // also open. The names come out as "1.0", "1.1" and "1.2".
            if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
        }

        private void _4_ScoreCombo()
        {
            // Each controller's path reports to its group's counter, passed by ref, along with its
            // index in listCtrl.
            for (int i = 0; i < w00.listCtrl.Length; i++)
            {
                tmpI = i;
                w00.listCtrl[i].init.path.Combo(ref cb0, tmpI);
            }
            for (int i = 0; i < w01.listCtrl.Length; i++)
            {
                tmpI = i;
                w01.listCtrl[i].init.path.Combo(ref cb1, tmpI);
            }
            for (int i = 0; i < w02.listCtrl.Length; i++)
            {
                tmpI = i;
                w02.listCtrl[i].init.path.Combo(ref cb2, tmpI);
            }
        }
    }
}
