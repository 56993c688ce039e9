/*
 * Runs the single _2H wave w00 on each Draw and marks the set done once w00 reports isCplt1. From
 * then on, Draw stops at its first line whenever IsOverDelay is true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix
{
    namespace _10_Play.G1.Wave._02_Eny01
    {
        public class Eny01_2H : WaveEnyBase
        {
            private _10_Play.G1.Wave.Wave_2H._2Eny2.W00 w00 = new _10_Play.G1.Wave.Wave_2H._2Eny2.W00();

            public Eny01_2H()
            {
                this.WaveCount = 1;
            }

            public void Init()
            {
                this.BaseInit();
                this.w00.Init();
            }
            public void Draw()
            {
                if (this.IsOverDelay) return;

                // Taken before w00.Draw, so it lags the wave's own flag by one frame.
                this.listWaveED[0] = this.w00.isCplt1;

                this.w00.Draw();

                //判定
                if (this.w00.isCplt1) { this.IsAllWaveCplt = true; this.IsOverDelayChk(); }
            }
        }

    }
}
