/*
 * Picks one of three wave variants by Cfg.eDifficulty and runs it. Each variant is a short chain
 * of W0x enemy stages in which a stage is drawn only after the one before it reports isCplt1.
 * Ctrl.Init resets all three variants, while Ctrl.Draw drives only the one matching the current
 * difficulty.
 */
using AldeRen;
using RalriNix._10_Play.G4.Wave;
using RalriNix._10_Play.G4.Wave.Wave_3L._1Eny1_Laser._2;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave._07_Eny2_Magic
{
    public class Ctrl
    {
        /// <summary>
        /// These _1N and _2H resolve to the classes declared below in this namespace.
        /// </summary>
        public _1N _1N = new _1N();
        public _2H _2H = new _2H();
        public _3L _3L = new _3L();



        public Ctrl()
        {
        }

        public void Init()
        {
            _1N.Init();
            _2H.Init();
            _3L.Init();
        }


        public void Draw()
        {
            // A difficulty value other than these three draws nothing.
            switch (Cfg.eDifficulty)
            {
                case EDifficulty._1N: _1N.Draw(); break;
                case EDifficulty._2H: _2H.Draw(); break;
                case EDifficulty._3L: _3L.Draw(); break;
            }
        }
    }

    public class _1N : WaveEnyBase
    {
        W00 w0;
        W01 w1;

        OTT ott0 = new OTT(2);
        OTT ott1 = new OTT(2);

        public _1N()
        {
            // Both stages share the same HP, speed, 1.32 argument and score.
            WaveCount = 2;
            w0 = new W00(Hp.G4_浮游炮, Spd.E0200, 1.32f, Score.S00500);
            w1 = new W01(Hp.G4_浮游炮, Spd.E0200, 1.32f, Score.S00500);
        }

        public void Init()
        {
            BaseInit();
            w0.Init();
            ott0.Init();
            w1.Init();
            ott1.Init();
        }

        public void Draw()
        {
            if (IsOverDelay) return;

            listWaveED[0] = w0.isCplt1;
            listWaveED[1] = w1.isCplt1;


            // w1 starts only after w0 completes, and w0 keeps getting Draw afterwards.
            w0.Draw(); if (w0.isCplt1) w1.Draw(); else return;
            // Completion needs both stages. IsOverDelayChk then follows, and the early return at
            // the top can stop later frames.
            if (w0.isCplt1 && w1.isCplt1) { IsAllWaveCplt = true; IsOverDelayChk(); }

        }

    }


    public class _2H : WaveEnyBase
    {
        W00 w0;
        W01 w1;

        OTT ott0 = new OTT(2);
        OTT ott1 = new OTT(2);

        public _2H()
        {
            WaveCount = 2;
            w0 = new W00(Hp.G4_浮游炮, Spd.E0200, 1.32f, Score.S00500);
            w1 = new W01(Hp.G4_浮游炮, Spd.E0200, 1.32f, Score.S00500);
        }

        public void Init()
        {
            BaseInit();
            w0.Init();
            ott0.Init();
            w1.Init();
            ott1.Init();
        }

        public void Draw()
        {
            if (IsOverDelay) return;

            listWaveED[0] = w0.isCplt1;
            listWaveED[1] = w1.isCplt1;


            // Same chain as the _1N variant: w0 first, then w1.
            w0.Draw(); if (w0.isCplt1) w1.Draw(); else return;
            if (w0.isCplt1 && w1.isCplt1) { IsAllWaveCplt = true; IsOverDelayChk(); }

        }

    }

    public class _3L : WaveEnyBase
    {
        W00 w0;
        W01 w1;
        W02 w2;

        OTT ott0 = new OTT(2);
        OTT ott1 = new OTT(2);
        OTT ott2 = new OTT(2);

        public _3L()
        {
            WaveCount = 3;
            // This variant adds a third stage and uses 2.32 instead of 1.32 as the third argument.
            w0 = new W00(Hp.G4_浮游炮, Spd.E0200, 2.32f, Score.S00500);
            w1 = new W01(Hp.G4_浮游炮, Spd.E0200, 2.32f, Score.S00500);
            w2 = new W02(Hp.G4_浮游炮, Spd.E0200, 2.32f, Score.S00500);
        }



        public void Init()
        {
            BaseInit();
            w0.Init();
            ott0.Init();
            w1.Init();
            ott1.Init();
            w2.Init();
            ott2.Init();
        }

        public void Draw()
        {
            if (IsOverDelay) return;

            listWaveED[0] = w0.isCplt1;
            listWaveED[1] = w1.isCplt1;
            listWaveED[2] = w2.isCplt1;


            w0.Draw(); if (w0.isCplt1) w1.Draw(); else return;
            // w2 waits for w1, which itself only runs after w0, so the three stages run strictly
            // in order.
            if (w1.isCplt1) w2.Draw(); else return;
            if (w0.isCplt1 && w1.isCplt1 && w2.isCplt1) { IsAllWaveCplt = true; IsOverDelayChk(); }

        }

    }




}
