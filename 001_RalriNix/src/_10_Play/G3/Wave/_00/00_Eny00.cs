/*
 * Spawns the first G3 enemy wave for the _2H and _3L difficulties as a chain of six spawners,
 * where each next spawner is released after the previous one reports IsLastBegin and its own delay
 * timer fires. Each variant copies per-spawner completion into listWaveED. Once all six are
 * complete, it sets IsAllWaveCplt and calls IsOverDelayChk, and after IsOverDelay becomes true its
 * Draw does nothing. Eny00 holds one variant per difficulty, resets every variant in Init, and
 * draws only the one matching GameConfig.eDifficulty.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave._00 {
    public class Eny00_2H : WaveEnyBase {
        /// <summary>
        /// prm1 goes to w00 to w03, built with Hp.G3_050 and Spd.E1050; prm2 goes to w04 and w05,
        /// built with Hp.G3_171 and Spd.E0400. All six use Score.S00500.
        /// </summary>
        const float prm1 = 0.22f, prm2 = 0.12f;
        RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W00 w00 = new RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W00(HelperSystem.Hp.G3_050, HelperSystem.Spd.E1050, prm1, HelperSystem.Score.S00500);
        /// <summary>
        /// Each ottNN gates the spawner after wNN: w01 waits on ott00 (0.1), w02 and w03 on 0.15
        /// each, w04 on 0.55 and w05 on 0.6.
        /// </summary>
        HelperSystem.DelayTimer ott00 = new HelperSystem.DelayTimer(0.1f);

        RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W01 w01 = new RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W01(HelperSystem.Hp.G3_050, HelperSystem.Spd.E1050, prm1, HelperSystem.Score.S00500);
        HelperSystem.DelayTimer ott01 = new HelperSystem.DelayTimer(0.15f);

        RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W00 w02 = new RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W00(HelperSystem.Hp.G3_050, HelperSystem.Spd.E1050, prm1, HelperSystem.Score.S00500);
        HelperSystem.DelayTimer ott02 = new HelperSystem.DelayTimer(0.15f);

        RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W01 w03 = new RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W01(HelperSystem.Hp.G3_050, HelperSystem.Spd.E1050, prm1, HelperSystem.Score.S00500);
        HelperSystem.DelayTimer ott03 = new HelperSystem.DelayTimer(0.55f);

        RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W02 w04 = new RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W02(HelperSystem.Hp.G3_171, HelperSystem.Spd.E0400, prm2, HelperSystem.Score.S00500);
        HelperSystem.DelayTimer ott04 = new HelperSystem.DelayTimer(0.6f);

        RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W03 w05 = new RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W03(HelperSystem.Hp.G3_171, HelperSystem.Spd.E0400, prm2, HelperSystem.Score.S00500);
        HelperSystem.DelayTimer ott05 = new HelperSystem.DelayTimer(1.05f);


        public Eny00_2H() {
            // Six, one per spawner, matching the six listWaveED slots written in Draw.
            WaveCount = 6;
        }

        /// <summary>
        /// BaseInit runs first, then every spawner and every delay timer is reset, so the chain
        /// starts again from w00.
        /// </summary>
        public void Init() {
            BaseInit();
            Init_Wave();
        }

        private void Init_Wave() {
            w00.Init(); ott00.Init();
            w01.Init(); ott01.Init();
            w02.Init(); ott02.Init();
            w03.Init(); ott03.Init();
            w04.Init(); ott04.Init();
            w05.Init(); ott05.Init();
        }

        public void Draw() {
            if (IsOverDelay) return;

            // The flags are copied before this call's spawner Draws, so listWaveED holds the
            // completion state left by the previous call.
            listWaveED[0] = w00.isCplt1;
            listWaveED[1] = w01.isCplt1;
            listWaveED[2] = w02.isCplt1;
            listWaveED[3] = w03.isCplt1;
            listWaveED[4] = w04.isCplt1;
            listWaveED[5] = w05.isCplt1;

            w00.Draw();
            // The else belongs to the inner if: the method returns early only when the previous
            // spawner has reached IsLastBegin and its delay has not yet fired; while IsLastBegin
            // is false, it falls through to the next step. For example, once w00 reports
            // IsLastBegin, ott00.Update(GameConfig.ItvPlus) is called on each call, and on a call
            // where it returns true, w01 is drawn.
            if (w00.IsLastBegin)
                if (ott00.Update(GameConfig.ItvPlus)) w01.Draw();
                else return;
            if (w01.IsLastBegin)
                if (ott01.Update(GameConfig.ItvPlus)) w02.Draw();
                else return;
            if (w02.IsLastBegin)
                if (ott02.Update(GameConfig.ItvPlus)) w03.Draw();
                else return;
            if (w03.IsLastBegin)
                if (ott03.Update(GameConfig.ItvPlus)) w04.Draw();
                else return;
            if (w04.IsLastBegin)
                if (ott04.Update(GameConfig.ItvPlus)) w05.Draw();
                else return;

            // Only when all six spawners report isCplt1 is the wave marked complete and
            // IsOverDelayChk called; this repeats on each call until IsOverDelay makes the first
            // line return.
            if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1 && w03.isCplt1 && w04.isCplt1 && w05.isCplt1) {
                IsAllWaveCplt = true;
                IsOverDelayChk();
            }
        }
    }

    /// <summary>
    /// This class has the same spawners, parameters and delays as Eny00_2H.
    /// </summary>
    public class Eny00_3L : WaveEnyBase {
              const float prm1 = 0.22f, prm2 = 0.12f;
        RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W00 w00 = new RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W00(HelperSystem.Hp.G3_050, HelperSystem.Spd.E1050, prm1, HelperSystem.Score.S00500);
        HelperSystem.DelayTimer ott00 = new HelperSystem.DelayTimer(0.1f);

        RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W01 w01 = new RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W01(HelperSystem.Hp.G3_050, HelperSystem.Spd.E1050, prm1, HelperSystem.Score.S00500);
        HelperSystem.DelayTimer ott01 = new HelperSystem.DelayTimer(0.15f);

        RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W00 w02 = new RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W00(HelperSystem.Hp.G3_050, HelperSystem.Spd.E1050, prm1, HelperSystem.Score.S00500);
        HelperSystem.DelayTimer ott02 = new HelperSystem.DelayTimer(0.15f);

        RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W01 w03 = new RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W01(HelperSystem.Hp.G3_050, HelperSystem.Spd.E1050, prm1, HelperSystem.Score.S00500);
        HelperSystem.DelayTimer ott03 = new HelperSystem.DelayTimer(0.55f);

        RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W02 w04 = new RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W02(HelperSystem.Hp.G3_171, HelperSystem.Spd.E0400, prm2, HelperSystem.Score.S00500);
        HelperSystem.DelayTimer ott04 = new HelperSystem.DelayTimer(0.6f);

        RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W03 w05 = new RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1.W03(HelperSystem.Hp.G3_171, HelperSystem.Spd.E0400, prm2, HelperSystem.Score.S00500);
        HelperSystem.DelayTimer ott05 = new HelperSystem.DelayTimer(1.05f);


        public Eny00_3L() {
            WaveCount = 6;
        }

        public void Init() {
            BaseInit();
            Init_Wave();
        }

        private void Init_Wave() {
            w00.Init(); ott00.Init();
            w01.Init(); ott01.Init();
            w02.Init(); ott02.Init();
            w03.Init(); ott03.Init();
            w04.Init(); ott04.Init();
            w05.Init(); ott05.Init();
        }

        public void Draw() {
            if (IsOverDelay) return;

            listWaveED[0] = w00.isCplt1;
            listWaveED[1] = w01.isCplt1;
            listWaveED[2] = w02.isCplt1;
            listWaveED[3] = w03.isCplt1;
            listWaveED[4] = w04.isCplt1;
            listWaveED[5] = w05.isCplt1;

            w00.Draw();
            // The same dangling-else chain as in Eny00_2H: an early return happens only while a
            // started spawner's delay timer has not fired.
            if (w00.IsLastBegin)
                if (ott00.Update(GameConfig.ItvPlus)) w01.Draw();
                else return;
            if (w01.IsLastBegin)
                if (ott01.Update(GameConfig.ItvPlus)) w02.Draw();
                else return;
            if (w02.IsLastBegin)
                if (ott02.Update(GameConfig.ItvPlus)) w03.Draw();
                else return;
            if (w03.IsLastBegin)
                if (ott03.Update(GameConfig.ItvPlus)) w04.Draw();
                else return;
            if (w04.IsLastBegin)
                if (ott04.Update(GameConfig.ItvPlus)) w05.Draw();
                else return;

            if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1 && w03.isCplt1 && w04.isCplt1 && w05.isCplt1) {
                IsAllWaveCplt = true;
                IsOverDelayChk();
            }
        }
    }

    /// <summary>
    /// Holds one instance per difficulty. Init resets all three, so a later difficulty switch finds
    /// its variant freshly initialised, but Draw runs only the variant matching
    /// GameConfig.eDifficulty, and none when it matches no case.
    /// </summary>
    public class Eny00 {
        public Eny00_1N _1N = new Eny00_1N();
        public Eny00_2H _2H = new Eny00_2H();
        public Eny00_3L _3L = new Eny00_3L();

        public void Init() {
            _1N.Init();
            _2H.Init();
            _3L.Init();
        }

        public void Draw() {
            switch (GameConfig.eDifficulty) {
                case HelperSystem.EDifficulty._1N: _1N.Draw(); break;
                case HelperSystem.EDifficulty._2H: _2H.Draw(); break;
                case HelperSystem.EDifficulty._3L: _3L.Draw(); break;
            }
        }
    }

}
