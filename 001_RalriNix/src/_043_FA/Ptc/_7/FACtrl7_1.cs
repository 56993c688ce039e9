/*
 * Pulses a set of dark particles in place. Each point has its own random growth rate and start
 * delay. Once its delay has passed, its scale loops from 0.4 up past 1, back below 0.4, and round
 * again for as long as Draw is called. Draw first advances the delays and the per-point state
 * machine in _1_Chk, then draws each point whose delay has passed. The public arrays all hold
 * per-point state at the same index as p.
 */
namespace RalriNix._043_FA.Ptc._7
{
    using RalriNix;
    using RalriNix._043_FA;
    using RalriNix._043_FA.Ptc._7;
    using AldeRen;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public class FACtrl7_1
    {
        private const float scale_begin1 = 0.4f;
        private const float scale_begin2 = 1f;
        private const float scale_end = 0.4f;
        private int count;
        /// <summary>
        /// Read only by the three-argument constructor. The one-argument constructor leaves it
        /// false but still applies the start delays.
        /// </summary>
        private bool isDelay;
        public Vector2[] p;
        public float[] scale;
        public int[] step;
        public float[] decPrm;
        public float[] startDelay;
        public float[] startDelayLmt;

        public FACtrl7_1(Vector2[] _p)
        {
            this.count = _p.Length;
            // p is whatever RanHlp.GetRandomV2 returns for _p. Every loop indexes it up to count,
            // the length of _p.
            this.p = RanHlp.GetRandomV2(_p);
            this.scale = new float[this.count];
            this.decPrm = new float[this.count];
            this.step = new int[this.count];
            this.startDelay = new float[this.count];
            this.startDelayLmt = new float[this.count];
            for (int i = 0; i < this.count; i++)
            {
                this.scale[i] = 0.4f;
                // Growth rate per unit of Cfg.ItvPlus: RanHlp.Flt(0.1, 0.3) times 127.5, so from
                // 12.75 to 38.25.
                this.decPrm[i] = RanHlp.Flt(0.1f, 0.3f) * 127.5f;
                this.step[i] = 0;
                this.startDelay[i] = 0f;
                this.startDelayLmt[i] = RanHlp.Flt(1f, 2f);
            }
        }

        public FACtrl7_1(Vector2[] _p, bool _isDelay, float _decPrm)
        {
            this.isDelay = _isDelay;
            this.count = _p.Length;
            this.p = RanHlp.GetRandomV2(_p);
            this.scale = new float[this.count];
            this.decPrm = new float[this.count];
            this.step = new int[this.count];
            this.startDelay = new float[this.count];
            this.startDelayLmt = new float[this.count];
            for (int i = 0; i < this.count; i++)
            {
                this.scale[i] = 0.4f;
                // _decPrm scales that range; for example, 0.5 gives 6.375 to 19.125.
                this.decPrm[i] = RanHlp.Flt(0.1f, 0.3f) * 127.5f * _decPrm;
                this.step[i] = 0;
                this.startDelay[i] = 0f;
                this.startDelayLmt[i] = RanHlp.Flt(1f, 2f);
            }
            if (!this.isDelay)
            {
                for (int j = 0; j < this.count; j++)
                {
                    // A delay equal to its limit does not yet count as passed, because the tests
                    // use >. The first _1_Chk then adds one increment, so each point starts
                    // animating on the first Draw.
                    this.startDelay[j] = this.startDelayLmt[j];
                }
            }
        }

        public void Draw(SpriteBatch _sb)
        {
            this._1_Chk();
            this._2_Draw(_sb);
        }

        private void _1_Chk()
        {
            for (int i = 0; i < this.count; i++)
            {
                // A delay stops advancing once it passes its limit. This loop runs before the
                // state loop, so a point starts its pulse in the same call its delay is crossed.
                if (this.startDelay[i] <= this.startDelayLmt[i])
                {
                    this.startDelay[i] += Cfg.ItvPlus / Res.W;
                }
            }
            for (int j = 0; j < this.count; j++)
            {
                if (this.startDelay[j] > this.startDelayLmt[j])
                {
                    switch (this.step[j])
                    {
                        case 0:
                            // Example with Cfg.ItvPlus/Res.W at 0.01 and decPrm at 25.5: scale
                            // goes 0.4, 0.655, 0.91, 1.165, and step 1 starts on the next call.
                            this.scale[j] += (Cfg.ItvPlus * this.decPrm[j]) / Res.W;
                            if (this.scale[j] > 1f)
                            {
                                this.step[j] = 1;
                            }
                            break;

                        case 1:
                            this.scale[j] -= (Cfg.ItvPlus * this.decPrm[j]) / Res.W;
                            // The shrink can take scale somewhat below 0.4 before step 2 is set.
                            // That lower value is what gets drawn on that frame.
                            if (this.scale[j] < 0.4f)
                            {
                                this.step[j] = 2;
                            }
                            break;

                        // The step-2 call only snaps scale back to 0.4. Growth resumes on the
                        // following call, so each cycle has one frame held at 0.4.
                        case 2:
                            this.scale[j] = 0.4f;
                            this.step[j] = 0;
                            break;
                    }
                }
            }
        }

        private void _2_Draw(SpriteBatch _sb)
        {
            for (int i = 0; i < this.count; i++)
            {
                // Points still in their delay are not drawn at all.
                if (this.startDelay[i] > this.startDelayLmt[i])
                {
                    Game1.Ctt.c.DrawDarkPtc(_sb, this.p[i], this.scale[i]);
                    Game1.Ctt.c.DrawDarkPtc(_sb, this.p[i], this.scale[i]);
                }
            }
        }
    }
}
