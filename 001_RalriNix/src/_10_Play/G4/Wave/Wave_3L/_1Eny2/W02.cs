/*
 * Sets up and runs a wave of six enemies of a single kind, each given a start point above the top
 * edge and an end point past the opposite side. The constructor fixes two multipliers. Init places
 * the enemies: three start right of centre and end beyond the left edge at WMin - 50, and three
 * start left of centre and end at WMax - 50; only w02 gets prm2. Each Draw opens the next enemies
 * in IsNext, checks completion once w05's time flag is set, draws the open enemies from the first
 * onward and reports all six to the combo counter cb0.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_3L._1Eny2
{
    public class W02 : WaveBase
    {
        /// <summary>
        /// Six slots: IsNext, cb0 and every index chain below cover 0 to 5.
        /// </summary>
        private const int EnyCount = 6;
        /// <summary>
        /// The enemies are created with the object, but they get their paths, hit points and scores
        /// only in Init.
        /// </summary>
        private _06_Eny._3C.G4.向下2串甩.EN w00 =
            new _06_Eny._3C.G4.向下2串甩.EN();
        private _06_Eny._3C.G4.向下2串甩.EN w01 =
            new _06_Eny._3C.G4.向下2串甩.EN();
        private _06_Eny._3C.G4.向下2串甩.EN w02 =
            new _06_Eny._3C.G4.向下2串甩.EN();
        private _06_Eny._3C.G4.向下2串甩.EN w03 =
            new _06_Eny._3C.G4.向下2串甩.EN();
        private _06_Eny._3C.G4.向下2串甩.EN w04 =
            new _06_Eny._3C.G4.向下2串甩.EN();
        private _06_Eny._3C.G4.向下2串甩.EN w05 =
            new _06_Eny._3C.G4.向下2串甩.EN();
        private _00_Hlp.Score.Combo_In_Wave cb0;

        public W02(int _score)
        {
            CName = "0.";
            // prm1 is used for every enemy except w02, which takes prm2; both are multiplied by
            // nextPrm when passed to Init.
            prm1 = 0.025f;
            prm2 = prm06F;
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, EnyCount);
        }

        public void Init()
        {
            BaseInit();

            // A new delay of 1F is built on each Init, so setting the wave up again restarts the
            // wait.
            Delay1 = new AldeRen.OTT(1F);
            Delay1.Init();

            // Allocating IsNext here closes every slot again and sizes it for indices 0 to 5; cb0
            // is reset along with it.
            IsNext = new bool[EnyCount];
            cb0.Init();

            #region 佈置
            // Start point: only the offset is scaled by V2, and it is added to the screen centre's
            // x with a y of 0. With V2 of (1, 1) and a centre x of 400, this gives (450, -50), 50
            // units above the top.
            pBg = new Vector2(AldeRen.Res.ScrCenter.X, 0F)
                + new Vector2(50F, -50F) * AldeRen.Res.V2;
            // The whole end point is scaled by V2, WMin - 50 included. With V2 of (1, 1) this is
            // (WMin - 50, 300), 50 units left of WMin.
            edPos = new Vector2(
                AldeRen.Res.WMin - 50F,
                300F
            ) * AldeRen.Res.V2;
            // pBg and edPos are Vector2 structs, so this call gets copies, and reusing the two
            // fields for the next enemy does not move this one.
            w00.Init(
                AldeRen.Hp.G4_031,
                pBg,
                edPos,
                prm1 * nextPrm,
                AldeRen.EBrkType.s1,
                AldeRen.Spd.E0270,
                2.8F,
                AldeRen.Score.S00500
            );

            // w00 to w02 start 50, 120 and 190 units right of centre and end left of WMin at
            // heights 300, 220 and 140, so each start further right ends higher on screen.
            pBg = new Vector2(AldeRen.Res.ScrCenter.X, 0F)
                + new Vector2(120F, -50F) * AldeRen.Res.V2;
            edPos = new Vector2(
                AldeRen.Res.WMin - 50F,
                220F
            ) * AldeRen.Res.V2;
            w01.Init(
                AldeRen.Hp.G4_031,
                pBg,
                edPos,
                prm1 * nextPrm,
                AldeRen.EBrkType.s1,
                AldeRen.Spd.E0270,
                2.8F,
                AldeRen.Score.S00500
            );

            pBg = new Vector2(AldeRen.Res.ScrCenter.X, 0F)
                + new Vector2(190F, -50F) * AldeRen.Res.V2;
            edPos = new Vector2(
                AldeRen.Res.WMin - 50F,
                140F
            ) * AldeRen.Res.V2;
            // Only this enemy takes prm2 instead of prm1.
            w02.Init(
                AldeRen.Hp.G4_031,
                pBg,
                edPos,
                prm2 * nextPrm,
                AldeRen.EBrkType.s1,
                AldeRen.Spd.E0270,
                2.8F,
                AldeRen.Score.S00500
            );

            // w03 to w05 start at -150, -220 and -150 from centre and end at WMax + 50 - 100, that
            // is WMax - 50, at heights 260, 180 and 100.
            pBg = new Vector2(AldeRen.Res.ScrCenter.X, 0F)
                + new Vector2(-150F, -50F) * AldeRen.Res.V2;
            edPos = new Vector2(
                AldeRen.Res.WMax + 50F - 100F,
                260F
            ) * AldeRen.Res.V2;
            w03.Init(
                AldeRen.Hp.G4_031,
                pBg,
                edPos,
                prm1 * nextPrm,
                AldeRen.EBrkType.s1,
                AldeRen.Spd.E0270,
                2.8F,
                AldeRen.Score.S00500
            );

            pBg = new Vector2(AldeRen.Res.ScrCenter.X, 0F)
                + new Vector2(-220F, -50F) * AldeRen.Res.V2;
            edPos = new Vector2(
                AldeRen.Res.WMax + 50F - 100F,
                180F
            ) * AldeRen.Res.V2;
            w04.Init(
                AldeRen.Hp.G4_031,
                pBg,
                edPos,
                prm1 * nextPrm,
                AldeRen.EBrkType.s1,
                AldeRen.Spd.E0270,
                2.8F,
                AldeRen.Score.S00500
            );

            pBg = new Vector2(AldeRen.Res.ScrCenter.X, 0F)
                + new Vector2(-150F, -50F) * AldeRen.Res.V2;
            edPos = new Vector2(
                AldeRen.Res.WMax + 50F - 100F,
                100F
            ) * AldeRen.Res.V2;
            w05.Init(
                AldeRen.Hp.G4_031,
                pBg,
                edPos,
                prm1 * nextPrm,
                AldeRen.EBrkType.s1,
                AldeRen.Spd.E0270,
                2.8F,
                AldeRen.Score.S00500
            );
            #endregion
        }

        public void Draw()
        {
            if (IsOver) { return; }

            // The base draw step runs every frame before this wave's own four steps.
            BaseDraw();

            _1_Chk1();
            // Completion waits on the time flag of w05, the last enemy.
            _2_LastChk(w05.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        /// <summary>
        /// Passes the zero-hit-point flags of the six enemies, in slot order, to IsMissChk with
        /// ott2ChkIsMissWhenIsOver by reference.
        /// </summary>
        private void _0_ChkIsMiss() { _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0, w04.IsHp0, w05.IsHp0); }

        private void _1_Chk1()

        {
            // When this base check returns true, no new enemy opens this frame; open ones still
            // draw and score.
            if (IsBraverCollToStopWave()) { return; }

            tmpI = 0;
            // The first enemy needs no gate and opens at once.
            if(IsNext[tmpI] == false) { IsNext[tmpI] = true; }

            #region 特殊狀況
            tmpI++;
            // Slot n is tested with the time flag of the enemy in slot n - 1, so w00 gates w01 and
            // w04 gates w05. A false result stops the chain for this frame.
            if(_1_Chk1_Sub(tmpI, w00.TimeChk) == false) { return; }
            tmpI++;
            if(_1_Chk1_Sub(tmpI, w01.TimeChk) == false) { return; }
            tmpI++;
            if(_1_Chk1_Sub(tmpI, w02.TimeChk) == false) { return; }
            tmpI++;
            if(_1_Chk1_Sub(tmpI, w03.TimeChk) == false) { return; }
            tmpI++;
            if(_1_Chk1_Sub(tmpI, w04.TimeChk) == false) { return; }
            #endregion
        }

        private void _2_LastChk(bool _timeChk)
        {
            // Nothing counts toward completion until w05's time flag is true.
            if(_timeChk == false) { return; }

            // From then on, the delay advances by Cfg.ItvPlus each frame, with its result kept in
            // isCplt1.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // Unlike the dragon waves, all six enemies' IsOver flags are passed here.
            AldeRen.IsCplt.Chk(ref isCplt2,
                w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver, w04.IsOver, w05.IsOver);
        }
        private void _3_Draw()
        {
            tmpI = 0;
            // The first closed slot ends drawing, so only the unbroken run of open enemies from
            // w00 is drawn, each under "0." plus its index, for example "0.2".
            if(IsNext[tmpI]) { w00.Draw(CName + tmpI.ToString()); }
            else { return; }
            #region 特殊狀況
            tmpI++;
            if(IsNext[tmpI]) { w01.Draw(CName + tmpI.ToString()); }
            else { return; }
            tmpI++;
            if(IsNext[tmpI]) { w02.Draw(CName + tmpI.ToString()); }
            else { return; }
            tmpI++;
            if(IsNext[tmpI]) { w03.Draw(CName + tmpI.ToString()); }
            else { return; }
            tmpI++;
            if(IsNext[tmpI]) { w04.Draw(CName + tmpI.ToString()); }
            else { return; }
            tmpI++;
            if(IsNext[tmpI]) { w05.Draw(CName + tmpI.ToString()); }
            else { return; }
            tmpI++;
            #endregion
        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // All six enemies report their path to cb0 every frame, open or not, with indices 0 to
            // 5.
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
            #region 特殊狀況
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
            #endregion
        }
    }
}
