/*
 * Runs one wave w00, built with a 0.4 delay, on each Draw and flags the set complete once w00
 * reports isCplt1. Magic collisions are cleared before every w00 draw and once more in the
 * completing frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix
{
    namespace _10_Play.G1.Wave._02_Eny03
    {
        public class Eny03_1N : WaveEnyBase
        {
            private float fTime;
            const float nextDelay0 = 0.4f;


            private _10_Play.G1.Wave.Wave_1N._4Eny5.W00 w00 = new _10_Play.G1.Wave.Wave_1N._4Eny5.W00(nextDelay0);

            public Eny03_1N()
            {
                this.WaveCount = 1;
            }

            public void Init()
            {
                this.BaseInit();
                this.fTime = 0;
                this.w00.Init();
            }
            public void Draw()
            {
                if (this.IsOverDelay) return;

                // fTime grows by Cfg.ItvPlus / AldeRen.Res.W each frame and is set back to 0 by
                // Init.
                this.fTime += Cfg.ItvPlus / AldeRen.Res.W;

                this.listWaveED[0] = this.w00.isCplt1;

                Game1.ClearMagicColl_All();
                this.w00.Draw();

                //判定
                if (this.w00.isCplt1)
                {
                    this.IsAllWaveCplt = true;
                    this.IsOverDelayChk();
                    Game1.ClearMagicColl_All();
                }
            }
        }

    }
}
