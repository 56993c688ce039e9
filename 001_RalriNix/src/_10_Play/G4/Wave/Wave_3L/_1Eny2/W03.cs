/*
 * Builds and plays a wave of six enemies of one kind whose layout mirrors the W02 wave from left
 * to right, with a longer wait of 2.5F before completion. The constructor sets the multipliers
 * prm1 and prm2, and Init gives each enemy its start above the top edge and its end across the
 * screen; only w02 uses prm2. Each Draw opens the next enemies in order, runs the completion check
 * once w05's time flag is set, draws the open enemies from w00 onward and feeds all six paths to
 * the combo counter cb0.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_3L._1Eny2
{
    public class W03 : WaveBase
    {
        /// <summary>
        /// Six slots; IsNext, cb0 and the index chains all run from 0 to 5.
        /// </summary>
        private const int EnyCount = 6;
        /// <summary>
        /// These enemies are created with the wave object and receive their path, hit points and
        /// score only when Init runs.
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

        public W03(int _score)
        {
            CName = "0.";
            // Every enemy but w02 uses prm1; w02 uses prm2, and both are multiplied by nextPrm in
            // Init.
            prm1 = 0.025F;
            prm2 = prm06F;
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, EnyCount);
        }

        public void Init()
        {
            BaseInit();

            // The delay is rebuilt on each Init with 2.5F, so a wave that is set up again waits
            // from the start.
            Delay1 = new AldeRen.OTT(2.5F);
            Delay1.Init();

            // A new IsNext closes every slot and must reach index 5; cb0 is reset right after it.
            IsNext = new bool[EnyCount];
            cb0.Init();

            #region 佈置
            // Only the offset is scaled by V2 before it is added to the centre's x with y 0. With
            // V2 of (1, 1) and a centre x of 400, the start is (350, -50), above the top edge.
            pBg = new Vector2(AldeRen.Res.ScrCenter.X, 0F)
                + new Vector2(-50F, -50F) * AldeRen.Res.V2;
            // The end point is scaled as a whole. With V2 of (1, 1) it is (WMax - 50, 260), since
            // WMax + 50 - 100 is WMax - 50.
            edPos = new Vector2(
                AldeRen.Res.WMax + 50F - 100F,
                260F
            ) * AldeRen.Res.V2;
            // pBg and edPos are Vector2 structs, so Init receives copies, and overwriting the
            // fields for the next enemy leaves this one's path unchanged.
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

            // w00 to w02 start 50, 120 and 190 units left of centre and end at WMax - 50 at
            // heights 260, 180 and 100, so each start further left ends higher on screen.
            pBg = new Vector2(AldeRen.Res.ScrCenter.X, 0F)
                + new Vector2(-120F, -50F) * AldeRen.Res.V2;
            edPos = new Vector2(
                AldeRen.Res.WMax + 50F - 100F,
                180F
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
                + new Vector2(-190F, -50F) * AldeRen.Res.V2;
            edPos = new Vector2(
                AldeRen.Res.WMax + 50F - 100F,
                100F
            ) * AldeRen.Res.V2;
            // This is the only enemy that takes prm2.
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

            // w03 to w05 start at +150, +220 and +220 from centre and end 50 units left of WMin at
            // heights 300, 220 and 140.
            pBg = new Vector2(AldeRen.Res.ScrCenter.X, 0F)
                + new Vector2(150F, -50F) * AldeRen.Res.V2;
            edPos = new Vector2(
                AldeRen.Res.WMin - 50F,
                300F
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
                + new Vector2(220F, -50F) * AldeRen.Res.V2;
            edPos = new Vector2(
                AldeRen.Res.WMin - 50F,
                220F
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
                + new Vector2(220F, -50F) * AldeRen.Res.V2;
            edPos = new Vector2(
                AldeRen.Res.WMin - 50F,
                140F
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

            // The base draw step runs first, before the wave's own steps, on each frame that is
            // not over.
            BaseDraw();

            _1_Chk1();
            // Completion is gated on the time flag of w05, the last enemy.
            _2_LastChk(w05.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        /// <summary>
        /// Gives the six enemies' zero-hit-point flags, in slot order, to IsMissChk along with
        /// ott2ChkIsMissWhenIsOver by reference.
        /// </summary>
        private void _0_ChkIsMiss() { _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0, w04.IsHp0, w05.IsHp0); }

        private void _1_Chk1()

        {
            // A true result here keeps every new slot closed this frame, while open enemies go on
            // drawing and scoring.
            if (IsBraverCollToStopWave()) { return; }

            tmpI = 0;
            // w00's slot opens on the first call with no gate.
            if(IsNext[tmpI] == false) { IsNext[tmpI] = true; }

            #region 特殊狀況
            tmpI++;
            // Each later slot is tested with the time flag of the enemy just before it, from w00
            // for slot 1 to w04 for slot 5. The first false result stops the chain for the frame.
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
            // Completion work waits until w05's time flag is true.
            if(_timeChk == false) { return; }

            // After that, Delay1 advances by Cfg.ItvPlus every frame and its result goes to
            // isCplt1.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // The IsOver flags of all six enemies take part in this check.
            AldeRen.IsCplt.Chk(ref isCplt2,
                w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver, w04.IsOver, w05.IsOver);
        }
        private void _3_Draw()
        {
            tmpI = 0;
            // Drawing ends at the first closed slot, so only the unbroken run of open enemies from
            // w00 is drawn, each named "0." plus its index, such as "0.4".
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
            // Every enemy reports its path to cb0 on every frame, whether its slot is open or not,
            // using indices 0 to 5.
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
