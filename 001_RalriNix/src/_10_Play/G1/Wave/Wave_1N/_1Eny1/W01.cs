/*
 * Runs a three-enemy wave: two enemies of one kind that both stop at (400, 100), and a third of
 * another kind given the G1送Pow HP value. Init must run before Draw. On each frame an enemy's
 * TimeChk releases the next slot, released enemies are drawn in order, and completion is checked
 * once w02 reports TimeChk. Scoring is split across two combos by enemy kind.
 */
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G1.Wave.Wave_1N._1Eny1
{
    public class W01 : WaveBase
    {
        const int EnyCount = 3;

        /// <summary>
        /// cb1 collects the two S00500 enemies, w00 and w02, at indices 0 and 1; cb2 collects w01.
        /// </summary>
        Combo_In_Wave cb1 = new Combo_In_Wave(AldeRen.Score.S00500, EnyCount - 1);
        Combo_In_Wave cb2 = new Combo_In_Wave(AldeRen.Score.S00100, EnyCount - 1);

        RalriNix._06_Eny._3C.G1.P1到达停留P2_32大圆环带动32个ptp_1N.EN w00 = new RalriNix._06_Eny._3C.G1.P1到达停留P2_32大圆环带动32个ptp_1N.EN();
        RalriNix._06_Eny._3C.G1.两颗分叉.EN w01 = new RalriNix._06_Eny._3C.G1.两颗分叉.EN();
        RalriNix._06_Eny._3C.G1.P1到达停留P2_32大圆环带动32个ptp_1N.EN w02 = new RalriNix._06_Eny._3C.G1.P1到达停留P2_32大圆环带动32个ptp_1N.EN();

        public W01()
        {
            CName = "1.";
            // prm1 times nextPrm is passed to every enemy's Init.
            prm1 = prm08F;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_N_w01);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            IsNext = new bool[EnyCount];
            cb1.Init();
            cb2.Init();

            pBg = new Vector2(280, -15) * AldeRen.Res.V2;
            edPos = new Vector2(400, 100) * AldeRen.Res.V2;
            w00.Init(AldeRen.Hp.G1_1, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00500);

            pBg = new Vector2(274, -15) * AldeRen.Res.V2;
            edPos = new Vector2(234, 120) * AldeRen.Res.V2;
            w01.Init(AldeRen.Hp.G1送Pow, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

            pBg = new Vector2(401, -15) * AldeRen.Res.V2;
            edPos = new Vector2(400, 100) * AldeRen.Res.V2;
            w02.Init(AldeRen.Hp.G1_1, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00500);

        }

        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();

            _1_Chk1();
            _2_LastChk(w02.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }


        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (IsNext[tmpI] == false)
                IsNext[tmpI] = true;

            tmpI++;
            // w00's TimeChk decides slot 1 (w01), and w01's decides slot 2 (w02). A false result
            // ends the pass for this frame.
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            // Delay1 advances only after w02's TimeChk.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // isCplt2 here covers all three enemies.
            AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver);
        }


        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI])
                w00.Draw(CName + tmpI);
            else return;

            tmpI++;
            if (IsNext[tmpI])
                w01.Draw(CName + tmpI);
            else return;

            tmpI++;
            if (IsNext[tmpI])
                w02.Draw(CName + tmpI);
            else return;
        }

        void _4_ScoreCombo()
        {

            tmpI = 0;
            w00.ctrl.init.path.Combo(ref cb1, tmpI);

            tmpI++;
            w02.ctrl.init.path.Combo(ref cb1, tmpI);


            // The index restarts at 0 because w01 is the first entry of its own combo, cb2.
            tmpI = 0;
            w01.ctrl.init.path.Combo(ref cb2, tmpI);

        }
    }
}
