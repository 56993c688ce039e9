/*
 * Runs two waves in order, with w01 starting only after w00 reports isCplt1, and flags the set
 * complete once both have. Magic collisions are cleared before the waves draw each frame and again
 * in the completing frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix
{
    namespace _10_Play.G1.Wave._02_Eny03
    {
        public class Eny03_3L : WaveEnyBase
        {
            private float fTime;
            const float nextDelay0 = 0.4f;


            private _10_Play.G1.Wave.Wave_1N._4Eny5.W00 w00 = new _10_Play.G1.Wave.Wave_1N._4Eny5.W00(nextDelay0);
            private _10_Play.G1.Wave.Wave_1N._4Eny5.W01 w01 = new _10_Play.G1.Wave.Wave_1N._4Eny5.W01(nextDelay0);

            public Eny03_3L()
            {
                // Two waves, matching the two listWaveED slots written in Draw.
                this.WaveCount = 2;
            }

            public void Init()
            {
                this.BaseInit();
                this.fTime = 0;
                this.w00.Init();
                this.w01.Init();
            }
            public void Draw()
            {
                if (this.IsOverDelay) return;

                this.fTime += Cfg.ItvPlus / AldeRen.Res.W;

                this.listWaveED[0] = this.w00.isCplt1;
                this.listWaveED[1] = this.w01.isCplt1;

                Game1.ClearMagicColl_All();
                this.w00.Draw();
                // Until w00 is complete, this return skips w01 and the completion check.
                // Afterwards w00 is still drawn each frame alongside w01.
                if (this.w00.isCplt1) this.w01.Draw(); else return;

                //判定
                if (this.w00.isCplt1 && this.w01.isCplt1)
                {
                    this.IsAllWaveCplt = true;
                    this.IsOverDelayChk();
                    Game1.ClearMagicColl_All();
                }
            }
        }

    }
}
