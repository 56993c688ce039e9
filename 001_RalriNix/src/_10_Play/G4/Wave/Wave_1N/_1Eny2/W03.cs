/*
 * Runs one wave of six 向下2串甩.EN enemies. Init places each enemy above the top edge with its own
 * end point and rebuilds the release flags, so Init must run before Draw. Until IsOver, Draw
 * releases the enemies one after another, draws every released one, and feeds all six into one
 * shared combo counter. Once the last enemy's TimeChk is set, Draw also checks whether the wave is
 * complete.
 */
namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2
{
    using Microsoft.Xna.Framework;

    public class W03 : WaveBase
    {
        private const int EnyCount = 6;
        private RalriNix._00_Hlp.Score.Combo_In_Wave cb0;
        private RalriNix._06_Eny._3C.G4.向下2串甩.EN w00;
        private RalriNix._06_Eny._3C.G4.向下2串甩.EN w01;
        private RalriNix._06_Eny._3C.G4.向下2串甩.EN w02;
        private RalriNix._06_Eny._3C.G4.向下2串甩.EN w03;
        private RalriNix._06_Eny._3C.G4.向下2串甩.EN w04;
        private RalriNix._06_Eny._3C.G4.向下2串甩.EN w05;

        public W03(int _score)
        {
            this.w00 = new RalriNix._06_Eny._3C.G4.向下2串甩.EN();
            this.w01 = new RalriNix._06_Eny._3C.G4.向下2串甩.EN();
            this.w02 = new RalriNix._06_Eny._3C.G4.向下2串甩.EN();
            this.w03 = new RalriNix._06_Eny._3C.G4.向下2串甩.EN();
            this.w04 = new RalriNix._06_Eny._3C.G4.向下2串甩.EN();
            this.w05 = new RalriNix._06_Eny._3C.G4.向下2串甩.EN();
            base.CName = "0.";
            this.prm1 = 0.025f;
            this.prm2 = prm06F;
            // The combo counter gets six slots, one per enemy, matching the indices 0–5 passed in
            // _4_ScoreCombo.
            this.cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, 6);
        }

        public void Draw()
        {
            // A finished wave does nothing at all, not even BaseDraw.
            if (base.IsOver)
            {
                return;
            }
            else
            {
                base.BaseDraw();
                this._1_Chk1();
                // End-of-wave checks depend on w05, the last enemy to be released.
                this._2_LastChk(this.w05.TimeChk);
                this._3_Draw();
                this._4_ScoreCombo();
            }
        }

        public void Init()
        {
            base.BaseInit();
            // Delay1 and IsNext are rebuilt here, so calling Init again restarts both the release
            // sequence and the end delay.
            this.Delay1 = new AldeRen.OTT(2.5f);
            this.Delay1.Init();
            this.IsNext = new bool[6];
            this.cb0.Init();

            Vector2 one = new Vector2(350f, -50f);
            // Positions are authored in base coordinates and scaled by AldeRen.Res.V2; y = -50
            // starts each enemy above the top edge.
            this.pBg = one * AldeRen.Res.V2;
            // The end x is (WMax + 50) − 100, which is WMax − 50 before scaling. w00–w02 share
            // this x with heights 260, 180 and 100. w03–w05 end at WMin − 50 with heights 300, 220
            // and 140.
            one = new Vector2((AldeRen.Res.WMax + 50) - 100, 260f);
            this.edPos = one * AldeRen.Res.V2;
            // Vector2 is a value type, so overwriting pBg and edPos for the next enemy leaves the
            // positions already passed here unchanged. All six enemies get the same HP, break
            // type, speed, 2.8 argument and score.
            this.w00.Init(AldeRen.Hp.G4_050, this.pBg, this.edPos, this.prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

            one = new Vector2(280f, -50f);
            this.pBg = one * AldeRen.Res.V2;
            one = new Vector2((AldeRen.Res.WMax + 50) - 100, 180f);
            this.edPos = one * AldeRen.Res.V2;
            this.w01.Init(AldeRen.Hp.G4_050, this.pBg, this.edPos, this.prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

            one = new Vector2(210f, -50f);
            this.pBg = one * AldeRen.Res.V2;
            one = new Vector2((AldeRen.Res.WMax + 50) - 100, 100f);
            this.edPos = one * AldeRen.Res.V2;
            // w02 is the only enemy using prm2. The other five use prm1 (0.025), and each value is
            // multiplied by nextPrm.
            this.w02.Init(AldeRen.Hp.G4_050, this.pBg, this.edPos, this.prm2 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

            one = new Vector2(550f, -50f);
            this.pBg = one * AldeRen.Res.V2;
            one = new Vector2(AldeRen.Res.WMin - 50, 300f);
            this.edPos = one * AldeRen.Res.V2;
            this.w03.Init(AldeRen.Hp.G4_050, this.pBg, this.edPos, this.prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

            one = new Vector2(620f, -50f);
            this.pBg = one * AldeRen.Res.V2;
            one = new Vector2(AldeRen.Res.WMin - 50, 220f);
            this.edPos = one * AldeRen.Res.V2;
            this.w04.Init(AldeRen.Hp.G4_050, this.pBg, this.edPos, this.prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

            // w05 starts at the same point as w04 and differs only in its end height.
            one = new Vector2(620f, -50f);
            this.pBg = one * AldeRen.Res.V2;
            one = new Vector2(AldeRen.Res.WMin - 50, 140f);
            this.edPos = one * AldeRen.Res.V2;
            this.w05.Init(AldeRen.Hp.G4_050, this.pBg, this.edPos, this.prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);
        }

        private void _0_ChkIsMiss()
        {
            RalriNix._00_Hlp.IsMissChk.Chk(ref this.ott2ChkIsMissWhenIsOver, this.w00.IsHp0, this.w01.IsHp0, this.w02.IsHp0, this.w03.IsHp0, this.w04.IsHp0, this.w05.IsHp0);
        }

        private void _1_Chk1()
        {
            // While IsBraverCollToStopWave is true, no new enemy is released, but enemies already
            // released are still drawn by _3_Draw.
            if (!base.IsBraverCollToStopWave())
            {
                this.tmpI = 0;
                if (!this.IsNext[this.tmpI])
                {
                    this.IsNext[this.tmpI] = true;
                }
                this.tmpI++;
                // Each release check gets the next index and the TimeChk of the enemy before it.
                // Because the checks are nested, enemy k is only checked after the check for k − 1
                // has returned true in the same frame.
                if (this._1_Chk1_Sub(this.tmpI, this.w00.TimeChk))
                {
                    this.tmpI++;
                    if (this._1_Chk1_Sub(this.tmpI, this.w01.TimeChk))
                    {
                        this.tmpI++;
                        if (this._1_Chk1_Sub(this.tmpI, this.w02.TimeChk))
                        {
                            this.tmpI++;
                            if (this._1_Chk1_Sub(this.tmpI, this.w03.TimeChk))
                            {
                                this.tmpI++;
                                // This call handles index 5 (w05). There is no seventh enemy, so
                                // its result gates nothing.
                                if (this._1_Chk1_Sub(this.tmpI, this.w04.TimeChk))
                                {
                                }
                            }
                        }
                    }
                }
            }
        }

        private void _2_LastChk(bool _timeChk)
        {
            // Delay1 advances only on frames where w05's TimeChk is true. On those frames isCplt2
            // is also set from the IsOver of all six enemies.
            if (_timeChk)
            {
                this.isCplt1 = this.Delay1.Update(Cfg.ItvPlus);

                AldeRen.IsCplt.Chk(ref this.isCplt2, w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver, w04.IsOver, w05.IsOver);
            }
        }

        private void _3_Draw()
        {
            // Released enemies are drawn in index order, stopping at the first unreleased one.
            // Each gets CName plus its index, for example "0." + "3" = "0.3" for w03.
            this.tmpI = 0;
            if (this.IsNext[this.tmpI])
            {
                this.w00.Draw(this.CName + this.tmpI.ToString());
            }
            else
            {
                return;
            }
            this.tmpI++;
            if (this.IsNext[this.tmpI])
            {
                this.w01.Draw(this.CName + this.tmpI.ToString());
            }
            else
            {
                return;
            }
            this.tmpI++;
            if (this.IsNext[this.tmpI])
            {
                this.w02.Draw(this.CName + this.tmpI.ToString());
            }
            else
            {
                return;
            }
            this.tmpI++;
            if (this.IsNext[this.tmpI])
            {
                this.w03.Draw(this.CName + this.tmpI.ToString());
            }
            else
            {
                return;
            }
            this.tmpI++;
            if (this.IsNext[this.tmpI])
            {
                this.w04.Draw(this.CName + this.tmpI.ToString());
            }
            else
            {
                return;
            }
            this.tmpI++;
            if (this.IsNext[this.tmpI])
            {
                this.w05.Draw(this.CName + this.tmpI.ToString());
            }
            else
            {
                return;
            }
            this.tmpI++;
        }

        private void _4_ScoreCombo()
        {
            // All six enemies report into the shared cb0 on every frame, whether released or not,
            // each under its own index 0–5.
            this.tmpI = 0;
            this.w00.ctrl.init.path.Combo(ref this.cb0, this.tmpI);
            this.tmpI++;
            this.w01.ctrl.init.path.Combo(ref this.cb0, this.tmpI);
            this.tmpI++;
            this.w02.ctrl.init.path.Combo(ref this.cb0, this.tmpI);
            this.tmpI++;
            this.w03.ctrl.init.path.Combo(ref this.cb0, this.tmpI);
            this.tmpI++;
            this.w04.ctrl.init.path.Combo(ref this.cb0, this.tmpI);
            this.tmpI++;
            this.w05.ctrl.init.path.Combo(ref this.cb0, this.tmpI);
        }
    }
}
