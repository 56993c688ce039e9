/*
 * Runs one boss-stage wave group in three difficulty variants. Magic1_1 resets all three and each
 * frame draws only the one matching Cfg.eDifficulty. Each variant builds its laser waves in its
 * constructor and resets them in Init. Its Draw plays the waves strictly in sequence, starting one
 * only after the previous reports isCplt1. When every wave is complete it marks the group done and
 * calls the base class's delay check.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._10_Play.G4.Wave._02_Boss1Eny1_Magic1 {
    public class Magic1_1 {
        public Magic1_1_1N _1N = new Magic1_1_1N();
        public Magic1_1_2H _2H = new Magic1_1_2H();
        public Magic1_1_3L _3L = new Magic1_1_3L();

        public Magic1_1() { 
        
        }

        /// <summary>
        /// All three variants are reset, not only the active one, so the variant chosen by
        /// Cfg.eDifficulty at draw time is always prepared.
        /// </summary>
        public void Init() {
            _1N.Init();
            _2H.Init();
            _3L.Init();
        }

        /// <summary>
        /// If eDifficulty matches none of the three cases, nothing is drawn this frame.
        /// </summary>
        public void Draw() {
            switch(Cfg.eDifficulty) {
                case AldeRen.EDifficulty._1N:_1N.Draw();break;
                case AldeRen.EDifficulty._2H:_2H.Draw();break;
                case AldeRen.EDifficulty._3L:_3L.Draw();break;
            }
        }
    }


    public class Magic1_1_1N:WaveEnyBase {

        Wave_3L._1Eny1_Laser._1.W001 w001;
        Wave_3L._1Eny1_Laser._1.W002 w002;

        AldeRen.OTT ott001 = new AldeRen.OTT(2f);
        AldeRen.OTT ott002 = new AldeRen.OTT(2f);

        public Magic1_1_1N() {
            WaveCount = 2;

            // The 1N and 2H variants build their waves with identical settings (Spd.E0270 and
            // 0.32f). Only 3L uses other values and adds a third wave.
            w001 = new Wave_3L._1Eny1_Laser._1.W001(AldeRen.Hp.G4_浮游炮,AldeRen.Spd.E0270,0.32f,AldeRen.Score.S00500);
            w002 = new Wave_3L._1Eny1_Laser._1.W002(AldeRen.Hp.G4_浮游炮,AldeRen.Spd.E0270,0.32f,AldeRen.Score.S00500);
        }

        public void Init() {
            BaseInit();
            w001.Init();ott001.Init();
            w002.Init();ott002.Init();
        }

        public void Draw() {
            if(IsOverDelay)return;

            // The flags are copied before the waves draw, so they hold the state from the end of
            // the previous frame. A wave that finishes during this frame shows in listWaveED one
            // frame later.
            listWaveED[0] = w001.isCplt1;
            listWaveED[1] = w002.isCplt1;

            // w002 starts in the same frame that w001 first reports complete. Until then, the
            // early return also skips the completion check below.
            w001.Draw(); if(w001.isCplt1)w002.Draw(); else return;

            // This block runs again every frame after both waves finish, calling IsOverDelayChk
            // each time until IsOverDelay stops Draw at the top.
            if(w001.isCplt1 && w002.isCplt1) {
                IsAllWaveCplt = true;
                IsOverDelayChk();
            }
        }
    }
    public class Magic1_1_2H:WaveEnyBase {

        Wave_3L._1Eny1_Laser._1.W001 w001;
        Wave_3L._1Eny1_Laser._1.W002 w002;

        AldeRen.OTT ott001 = new AldeRen.OTT(2f);
        AldeRen.OTT ott002 = new AldeRen.OTT(2f);

        public Magic1_1_2H() {
            WaveCount = 2;

            w001 = new Wave_3L._1Eny1_Laser._1.W001(AldeRen.Hp.G4_浮游炮,AldeRen.Spd.E0270,0.32f,AldeRen.Score.S00500);
            w002 = new Wave_3L._1Eny1_Laser._1.W002(AldeRen.Hp.G4_浮游炮,AldeRen.Spd.E0270,0.32f,AldeRen.Score.S00500);
        }

        public void Init() {
            BaseInit();
            w001.Init();ott001.Init();
            w002.Init();ott002.Init();
        }

        public void Draw() {
            if(IsOverDelay)return;

            listWaveED[0] = w001.isCplt1;
            listWaveED[1] = w002.isCplt1;

            w001.Draw(); if(w001.isCplt1)w002.Draw(); else return;

            if(w001.isCplt1 && w002.isCplt1) {
                IsAllWaveCplt = true;
                IsOverDelayChk();
            }
        }
    }
    public class Magic1_1_3L:WaveEnyBase {

        Wave_3L._1Eny1_Laser._1.W001 w01;
        Wave_3L._1Eny1_Laser._1.W002 w02;
        Wave_3L._1Eny1_Laser._1.W003 w03;

        AldeRen.OTT ott01 = new AldeRen.OTT(2f);
        AldeRen.OTT ott02 = new AldeRen.OTT(2f);
        AldeRen.OTT ott03 = new AldeRen.OTT(2f);

        public Magic1_1_3L() {
            WaveCount = 3;

            w01 = new Wave_3L._1Eny1_Laser._1.W001(AldeRen.Hp.G4_浮游炮,AldeRen.Spd.E0110,2.32f,AldeRen.Score.S00500);
            w02 = new Wave_3L._1Eny1_Laser._1.W002(AldeRen.Hp.G4_浮游炮,AldeRen.Spd.E0110,2.32f,AldeRen.Score.S00500);
            w03 = new Wave_3L._1Eny1_Laser._1.W003(AldeRen.Hp.G4_浮游炮,AldeRen.Spd.E0110,2.32f,AldeRen.Score.S00500);
        }

        public void Init() {
            BaseInit();
            w01.Init();ott01.Init();
            w02.Init();ott02.Init();
            w03.Init();ott03.Init();
        }

        public void Draw() {
            if(IsOverDelay)return;

            listWaveED[0] = w01.isCplt1;
            listWaveED[1] = w02.isCplt1;
            listWaveED[2] = w03.isCplt1;

            // Each wave waits for the one before it. For example, with w01 done and w02 still
            // running, w02 draws and the second return skips both w03 and the completion check.
            w01.Draw(); if(w01.isCplt1)w02.Draw(); else return;
                        if(w02.isCplt1)w03.Draw(); else return;

            if(w01.isCplt1 && w02.isCplt1 && w03.isCplt1) {
                IsAllWaveCplt = true;
                IsOverDelayChk();
            }
        }
    }

 
}
