/*
 * Sets up and runs one wave of fourteen enemies of the same kind. Each enemy spawns just above the
 * top edge at its own x and heads to one shared end point. Init must run before Draw: it resets
 * the base state, the delay, the IsNext flags and the combo, then places every enemy. Each Draw
 * call first advances the release chain in _1_Chk1, where each enemy's TimeChk gates the next
 * slot, then draws the released enemies in order and feeds each one's path to the shared combo.
 * Once the last enemy reports TimeChk, the wave delay and the over-state of the final four enemies
 * set the two completion flags.
 */
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G1.Wave.Wave_1N._1Eny1
{
    public class W00 : WaveBase
    {
        /// <summary>
        /// EnyCount sizes both the IsNext flag array and the combo counter.
        /// </summary>
        const int EnyCount = 15;
        /// <summary>
        /// A single combo is shared by every enemy of the wave, built with the same S00100 score
        /// each enemy receives in Init; _4_ScoreCombo feeds it one index per enemy.
        /// </summary>
        Combo_In_Wave cb0 = new Combo_In_Wave(AldeRen.Score.S00100, EnyCount);

        /// <summary>
        /// The enemies are initialised, released, drawn and scored strictly in w00-to-w13 order by
        /// index, so adding one means adding it to each of those sequences at the matching index.
        /// </summary>
        public EN w00 = new EN();
        public EN w01 = new EN();
        public EN w02 = new EN();
        public EN w03 = new EN();
        public EN w04 = new EN();
        public EN w05 = new EN();
        public EN w06 = new EN();
        public EN w07 = new EN();
        public EN w08 = new EN();
        public EN w09 = new EN();
        public EN w10 = new EN();
        public EN w11 = new EN();
        public EN w12 = new EN();
        public EN w13 = new EN();

        /// <summary>
        /// This is the y of the end point shared by every enemy, before scaling by AldeRen.Res.V2.
        /// </summary>
        const float edPosPrm1 = 150;

        public W00()
        {
            CName = "0.";
            // prm1 times nextPrm becomes the fourth argument of every enemy's Init.
            prm1 = 0.12f;
            // Delay1 is advanced only after the last enemy's TimeChk, in _2_LastChk, and its
            // result becomes isCplt1.
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_N_w00);
        }

        public void Init()
        {
            // BaseInit runs first so the base state is reset before this wave's own fields, and
            // Delay1 and cb0 are re-initialised on every Init call.
            BaseInit();
            Delay1.Init();
            // A fresh array means every release flag starts false, so nothing is drawn until
            // _1_Chk1 sets slot 0.
            IsNext = new bool[EnyCount];
            cb0.Init();

            Init_Sub1();
        }

        void Init_Sub1()
        {
            // pBg and edPos are reused for every enemy, and each pair is set right before the Init
            // call that reads it. Vector2 is a struct, so each Init receives its own copy and
            // later reassignments do not move earlier enemies. Start x steps down by 20 per enemy:
            // w00 is at 554 and w09 is at 554 − 9 × 20 = 374, all at y −15.
            pBg = new Vector2(554, -15) * AldeRen.Res.V2;
            edPos = new Vector2(240, edPosPrm1) * AldeRen.Res.V2;
            w00.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

            pBg = new Vector2(534, -15) * AldeRen.Res.V2;
            edPos = new Vector2(240, edPosPrm1) * AldeRen.Res.V2;
            w01.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

            pBg = new Vector2(514, -15) * AldeRen.Res.V2;
            edPos = new Vector2(240, edPosPrm1) * AldeRen.Res.V2;
            w02.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

            pBg = new Vector2(494, -15) * AldeRen.Res.V2;
            edPos = new Vector2(240, edPosPrm1) * AldeRen.Res.V2;
            w03.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

            pBg = new Vector2(474, -15) * AldeRen.Res.V2;
            edPos = new Vector2(240, edPosPrm1) * AldeRen.Res.V2;
            w04.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

            pBg = new Vector2(454, -15) * AldeRen.Res.V2;
            edPos = new Vector2(240, edPosPrm1) * AldeRen.Res.V2;
            w05.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);


            pBg = new Vector2(434, -15) * AldeRen.Res.V2;
            edPos = new Vector2(240, edPosPrm1) * AldeRen.Res.V2;
            w06.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

            pBg = new Vector2(414, -15) * AldeRen.Res.V2;
            edPos = new Vector2(240, edPosPrm1) * AldeRen.Res.V2;
            w07.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

            pBg = new Vector2(394, -15) * AldeRen.Res.V2;
            edPos = new Vector2(240, edPosPrm1) * AldeRen.Res.V2;
            w08.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

            pBg = new Vector2(374, -15) * AldeRen.Res.V2;
            edPos = new Vector2(240, edPosPrm1) * AldeRen.Res.V2;
            w09.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);


            // From w10 the start x climbs back by 20 (394, 414, 434, 454), so w10 to w13 reuse the
            // start points of w08, w07, w06 and w05.
            pBg = new Vector2(394, -15) * AldeRen.Res.V2;
            edPos = new Vector2(240, edPosPrm1) * AldeRen.Res.V2;
            w10.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

            pBg = new Vector2(414, -15) * AldeRen.Res.V2;
            edPos = new Vector2(240, edPosPrm1) * AldeRen.Res.V2;
            w11.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

            pBg = new Vector2(434, -15) * AldeRen.Res.V2;
            edPos = new Vector2(240, edPosPrm1) * AldeRen.Res.V2;
            w12.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

            pBg = new Vector2(454, -15) * AldeRen.Res.V2;
            edPos = new Vector2(240, edPosPrm1) * AldeRen.Res.V2;
            w13.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);


        }

        public void Draw()
        {
            // Once the wave is over, nothing is released, drawn or scored. The order of the calls
            // below matters: release flags are updated before _3_Draw reads them, so a newly
            // released enemy is drawn in the same frame.
            if (IsOver) return;
            BaseDraw();

            _1_Chk1();

            // Only the last enemy's TimeChk starts the completion checks.
            _2_LastChk(w13.TimeChk);

            _3_Draw();

            _4_ScoreCombo();
        }


        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0, w04.IsHp0, w05.IsHp0, w06.IsHp0,
                w07.IsHp0, w08.IsHp0, w09.IsHp0, w10.IsHp0, w11.IsHp0, w12.IsHp0, w13.IsHp0);
        }

        void _1_Chk1()
        {
            // While IsBraverCollToStopWave is true, the release pass is skipped, so no further
            // enemy is released that frame; enemies already released are still drawn by _3_Draw.
            if (IsBraverCollToStopWave()) return;

            // Slot 0 is released without condition, so w00 always appears first.
            tmpI = 0;
            if (IsNext[tmpI] == false)
                IsNext[tmpI] = true;

            // Slot i is decided by _1_Chk1_Sub from enemy i−1's TimeChk, so slot 1 depends on w00
            // and slot 13 on w12. A false result ends the pass, so no later slot is examined this
            // frame.
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w05.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w06.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w07.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w08.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w09.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w10.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w11.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w12.TimeChk)) return;

        }

        void _2_LastChk(bool _timeChk)
        {
            // Until the last enemy's TimeChk, nothing here runs: Delay1 does not advance and
            // neither completion flag changes.
            if (!_timeChk) return;

            // From then on Delay1 is advanced by Cfg.ItvPlus every frame, and its return value is
            // stored in isCplt1.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // Only w10 to w13 are checked for isCplt2; whether w00 to w09 are over is not part of
            // this check.
            AldeRen.IsCplt.Chk(ref isCplt2, w10.IsOver, w11.IsOver, w12.IsOver, w13.IsOver);

        }


        void _3_Draw()
        {
            // Enemies are drawn in slot order, stopping at the first slot not yet released, since
            // slots are released in order. Each gets the name CName plus its index, so "0." + 3
            // gives "0.3".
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

            tmpI++;
            if (IsNext[tmpI])
                w03.Draw(CName + tmpI);
            else return;

            tmpI++;
            if (IsNext[tmpI])
                w04.Draw(CName + tmpI);
            else return;

            tmpI++;
            if (IsNext[tmpI])
                w05.Draw(CName + tmpI);
            else return;

            tmpI++;
            if (IsNext[tmpI])
                w06.Draw(CName + tmpI);
            else return;

            tmpI++;
            if (IsNext[tmpI])
                w07.Draw(CName + tmpI);
            else return;

            tmpI++;
            if (IsNext[tmpI])
                w08.Draw(CName + tmpI);
            else return;

            tmpI++;
            if (IsNext[tmpI])
                w09.Draw(CName + tmpI);
            else return;

            tmpI++;
            if (IsNext[tmpI])
                w10.Draw(CName + tmpI);
            else return;

            tmpI++;
            if (IsNext[tmpI])
                w11.Draw(CName + tmpI);
            else return;

            tmpI++;
            if (IsNext[tmpI])
                w12.Draw(CName + tmpI);
            else return;

            tmpI++;
            if (IsNext[tmpI])
                w13.Draw(CName + tmpI);
            else return;
        }

        void _4_ScoreCombo()
        {
            // Every enemy's path reports to the same cb0 with its own index from 0 to 13. This
            // runs every frame, including for enemies not yet released.
            tmpI = 0;
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w03.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w04.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w05.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w06.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w07.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w08.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w09.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w10.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w11.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w12.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w13.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
