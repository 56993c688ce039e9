/*
 * Defines the _1N and _2H wave sequences, taking their wave types from the _4Eny4 namespaces
 * through the Wave1N and Wave2H aliases. Both alternate parameterless waves with waves built from
 * the same Hp, Spd, 0.32f and Score arguments. Each runs them as a chain where a wave draws only
 * after the previous one completes, and sets IsAllWaveCplt and calls IsOverDelayChk once every
 * wave is complete. Before the chain, each Draw passes the last wave's w01_Laser.w0_R state to
 * _0_upgrade_CoverFire.
 */
using AldeRen;
using Wave1N = RalriNix._10_Play.G1.Wave.Wave_1N._4Eny4;
using Wave2H = RalriNix._10_Play.G1.Wave.Wave_2H._4Eny4;

namespace RalriNix._10_Play.G1.Wave._02_Eny02
{
    public class Eny02_1N : WaveEnyBase
    {
        public Wave1N.W00 w00;
        public Wave1N.W01 w01;
        public Wave1N.W02 w02;
        public Wave1N.W03 w03;

        public Eny02_1N()
        {
            WaveCount = 3;

            w00 = new Wave1N.W00();
            w01 = new Wave1N.W01(Hp.G1_浮游炮, Spd.E0270, 0.32f, Score.S00500);
            w02 = new Wave1N.W02();
            w03 = new Wave1N.W03(Hp.G1_浮游炮, Spd.E0270, 0.32f, Score.S00500);
        }

        public void Init()
        {
            BaseInit();

            w00.Init();
            w01.Init();
            w02.Init();
            w03.Init();
        }

        public void Draw()
        {
            if (IsOverDelay) return;
            // Runs every frame ahead of the chain, even before w03 is drawn, but only while
            // w03.w01_Laser.w0_R exists. The null check keeps IsHp0 and RealPos from being read on
            // a missing object.
            if (w03.w01_Laser.w0_R != null) _0_upgrade_CoverFire(w03.w01_Laser.w0_R.IsHp0, w03.w01_Laser.w0_R.RealPos);

            listWaveED[0] = w00.isCplt1;
            listWaveED[1] = w01.isCplt1;
            listWaveED[2] = w02.isCplt1;

            w00.Draw();
            if (w00.isCplt1) w01.Draw(); else return;
            if (w01.isCplt1) w02.Draw(); else return;
            if (w02.isCplt1) w03.Draw(); else return;

            // The chain returns early unless w00 to w02 are complete, so in practice this waits on
            // w03.
            if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1 && w03.isCplt1)
            {
                IsAllWaveCplt = true;
                IsOverDelayChk();
            }
        }
    }

    public class Eny02_2H : WaveEnyBase
    {
        public Wave2H.W00 w00;
        public Wave2H.W01 w01;
        public Wave2H.W02 w02;
        public Wave2H.W03 w03;
        public Wave2H.W04 w04;
        public Wave2H.W05 w05;

        public Eny02_2H()
        {
            // Matches the six listWaveED slots, 0 to 5, filled in Draw.
            WaveCount = 6;

            w00 = new Wave2H.W00();
            w01 = new Wave2H.W01(Hp.G1_浮游炮, Spd.E0270, 0.32f, Score.S00500);
            w02 = new Wave2H.W02();
            w03 = new Wave2H.W03(Hp.G1_浮游炮, Spd.E0270, 0.32f, Score.S00500);
            w04 = new Wave2H.W04();
            w05 = new Wave2H.W05(Hp.G1_浮游炮, Spd.E0270, 0.32f, Score.S00500);
        }

        public void Init()
        {
            BaseInit();

            w00.Init();
            w01.Init();
            w02.Init();
            w03.Init();
            w04.Init();
            w05.Init();
        }

        public void Draw()
        {
            if (IsOverDelay) return;
            // Same per-frame hand-off as in Eny02_1N, taken from w05, the last wave of this chain.
            if (w05.w01_Laser.w0_R != null) _0_upgrade_CoverFire(w05.w01_Laser.w0_R.IsHp0, w05.w01_Laser.w0_R.RealPos);

            listWaveED[0] = w00.isCplt1;
            listWaveED[1] = w01.isCplt1;
            listWaveED[2] = w02.isCplt1;
            listWaveED[3] = w03.isCplt1;
            listWaveED[4] = w04.isCplt1;
            listWaveED[5] = w05.isCplt1;

            w00.Draw();
            if (w00.isCplt1) w01.Draw(); else return;
            if (w01.isCplt1) w02.Draw(); else return;
            if (w02.isCplt1) w03.Draw(); else return;
            if (w03.isCplt1) w04.Draw(); else return;
            if (w04.isCplt1) w05.Draw(); else return;

            if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1 && w03.isCplt1 && w04.isCplt1 && w05.isCplt1)
            {
                IsAllWaveCplt = true;
                IsOverDelayChk();
            }
        }
    }
}
