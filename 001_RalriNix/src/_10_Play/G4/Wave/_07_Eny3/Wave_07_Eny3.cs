/*
 * Runs the third enemy stage for the current difficulty: Eny3 initialises all three variants but
 * draws only the one that matches Cfg.eDifficulty. Each variant chains its sub-waves, drawing the
 * next one only after the previous one reports isCplt1, and marks the stage complete once all of
 * them have.
 */
using AldeRen;

using RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2;
using Microsoft.Xna.Framework;


namespace RalriNix._10_Play.G4.Wave._07_Eny3
{
    public class Eny3
    {
        #region フィールド
        
        public Eny3_1N _1N = new Eny3_1N();
        public Eny3_2H _2H = new Eny3_2H();
        public Eny3_3L _3L = new Eny3_3L();
        
        #endregion

        #region 開始処理
        
        public Eny3()
            : base()
        {
            
        }

        /// <summary>
        /// All three variants are reset whatever the difficulty, so whichever one Draw selects has
        /// been initialised.
        /// </summary>
        public void Init()        {            _1N.Init();            _2H.Init();            _3L.Init();

        }
        
        #endregion


        #region 更新・描画


        public void Draw()
        {
            // Any difficulty value other than these three draws nothing.
            switch (Cfg.eDifficulty)
            {
                case EDifficulty._1N:
                    _1N.Draw();
                    break;
                case EDifficulty._2H:
                    _2H.Draw();
                    break;
                case EDifficulty._3L:
                    _3L.Draw();
                    break;
            }

        }

        #endregion
    }


    public class Eny3_1N : WaveEnyBase
    {
        #region フィールド
        
        float fTime;
        const float nextDelay0 = 0.40f;

        public W00_04 w00 = new W00_04(0.40f);
        public W00_05 w01 = new W00_05(0.40f);


        #endregion

        #region 開始処理

        
        public Eny3_1N()            : base()
        {
            // Number of chained sub-waves in this variant, here two.
            WaveCount = 2;
        }
        

        public void Init()
        {
            BaseInit();
            fTime = 0.0f;

            w00.Init();
            w01.Init();
        }
        
        #endregion


        #region 更新・描画


        public void Draw()
        {
            // Once IsOverDelay is true, the stage stops updating and drawing entirely.
            if (IsOverDelay) return;

            #region 時間更新
            
            fTime += Cfg.ItvPlus / Res.W;

            #endregion

            // Copied before the sub-waves draw, so these flags show completion as of the previous
            // frame.
            listWaveED[0] = w00.isCplt1;
            listWaveED[1] = w01.isCplt1;            

            #region 出現チェック・描画

            // Magic collision state is cleared at the start of every frame and again when the
            // stage completes.
            Game1.ClearMagicColl_All();

            w00.Draw();
            // The early return also skips the completion check until w00 is done.
            if (w00.isCplt1)                w01.Draw();            else                return;

            if (w00.isCplt1 && w01.isCplt1)
            {
                // Completion sets IsAllWaveCplt and starts the over-delay check, clearing magic
                // collisions once more.
                IsAllWaveCplt = true;
                IsOverDelayChk();
                Game1.ClearMagicColl_All();
            }

            #endregion
        }
        
        #endregion
    }


    public class Eny3_2H : WaveEnyBase
    {
        #region フィールド

        float fTime;
        const float nextDelay0 = 0.40f;

        public W00_04 w00 = new W00_04(0.40f);
        public W00_05 w01 = new W00_05(0.40f);
        public W00_06 w02 = new W00_06(0.40f);


        #endregion

        #region 開始処理


        /// <summary>
        /// 開始処理
        /// </summary>
        public Eny3_2H()
            : base()
        {
            // Same flow as the normal variant, with a third sub-wave, W00_06, gated on w01.
            WaveCount = 3;
        }

        public void Init()
        {
            BaseInit();
            fTime = 0.0f;

            w00.Init();
            w01.Init();
            w02.Init();
        }

        #endregion

        #region 更新・描画

        public void Draw()
        {
            if (IsOverDelay) return;

            #region 時間更新

            fTime += Cfg.ItvPlus / Res.W;

            #endregion

            listWaveED[0] = w00.isCplt1;
            listWaveED[1] = w01.isCplt1;
            listWaveED[2] = w02.isCplt1;

            #region 出現チェック・描画

            Game1.ClearMagicColl_All();

            w00.Draw();
            if (w00.isCplt1)                w01.Draw();            else                return;
            // Each sub-wave draws only after the one before it completes, and these returns keep
            // the final check from running until w00 and w01 are both done.
            if (w01.isCplt1)                w02.Draw();            else                return;

            if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1)
            {
                IsAllWaveCplt = true;
                IsOverDelayChk();
                Game1.ClearMagicColl_All();
            }

            #endregion
        }

        #endregion




    }


    public class Eny3_3L : WaveEnyBase
    {
        #region フィールド

        float fTime;
        const float nextDelay0 = 0.40f;

        public W00_04 w00 = new W00_04(0.40f);
        public W00_05 w01 = new W00_05(0.40f);
        public W00_06 w02 = new W00_06(0.40f);


        #endregion

        #region 開始処理


        /// <summary>
        /// 開始処理
        /// </summary>
        public Eny3_3L()
            : base()
        {
            // Same setup and flow as the hard variant, with the same three sub-wave types and
            // delays.
            WaveCount = 3;
        }

        public void Init()
        {
            BaseInit();
            fTime = 0.0f;

            w00.Init();
            w01.Init();
            w02.Init();
        }

        #endregion

        #region 更新・描画

        public void Draw()
        {
            if (IsOverDelay) return;

            #region 時間更新

            fTime += Cfg.ItvPlus / Res.W;

            #endregion

            listWaveED[0] = w00.isCplt1;
            listWaveED[1] = w01.isCplt1;
            listWaveED[2] = w02.isCplt1;

            #region 出現チェック・描画

            Game1.ClearMagicColl_All();

            w00.Draw();
            if (w00.isCplt1)                w01.Draw();            else                return;
            if (w01.isCplt1)                w02.Draw();            else                return;

            // Reaching this line already implies the first two sub-waves are complete, so in
            // effect this waits for w02.
            if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1)
            {
                IsAllWaveCplt = true;
                IsOverDelayChk();
                Game1.ClearMagicColl_All();
            }

            #endregion
        }

        #endregion
    }
}
