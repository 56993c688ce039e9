/*
 * Cycles one pulsing dark particle through the points in p. The scale grows from 0.4 past 1.5 and
 * shrinks below 0.2, then snaps back to 0.4 on the next point with a new rate from 7 to 12. Draw
 * updates and then draws on each call. _isPChange skips any remaining start delay and hides the
 * particle, but the pulse and the advance through the points continue.
 */
namespace RalriNix._043_FA.Ptc._7
{
    using RalriNix;
    using RalriNix._043_FA;
    using RalriNix._043_FA.Ptc._7;
    using AldeRen;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public class FACtrl7_4
    {
        private const float scale_begin1 = 0.4f;
        private const float scale_begin2 = 1.5f;
        private const float scale_end = 0.2f;
        private int count;
        private int countMax;
        public Vector2[] p;
        public float scale;
        public int step;
        public float decPrm;
        public float startDelay;
        public float startDelayLmt;

        private float getRanDecPrm
        {
            get
            {
                return RanHlp.Flt(7f, 12f);
            }
        }

        public FACtrl7_4(Vector2[] _p)
        {
            this.count = 0;
            this.countMax = _p.Length - 1;
            this.p = RanHlp.GetRandomV2(_p);
            this.scale = 0.4f;
            this.decPrm = this.getRanDecPrm;
            this.step = 0;
            this.startDelay = 0f;
            this.startDelayLmt = RanHlp.Flt(1.5f, 2.5f);
        }

        public void Draw(SpriteBatch _sb, bool _isPChange)
        {
            this._1_Chk(_isPChange);
            this._2_Draw(_sb, _isPChange);
        }

        private void _1_Chk(bool _isPChange)
        {
            if ((this.startDelay <= this.startDelayLmt) && !_isPChange)
            {
                // The delay advances in steps of Cfg.ItvPlus/Res.W, as in FACtrl7_3, and is never
                // reset.
                this.startDelay += Cfg.ItvPlus / Res.W;
            }
            else
            {
                switch (this.step)
                {
                    case 0:
                        // Example with Cfg.ItvPlus/Res.W at 0.02 and decPrm at 10: scale rises by
                        // 0.2 per call, 0.4 to 1.6 after six calls, and step 1 starts next.
                        this.scale += (Cfg.ItvPlus / Res.W) * this.decPrm;
                        if (this.scale > 1.5f)
                        {
                            this.step = 1;
                        }
                        return;

                    case 1:
                        this.scale -= (Cfg.ItvPlus / Res.W) * this.decPrm;
                        if (this.scale < 0.2f)
                        {
                            this.step = 2;
                        }
                        return;
                }
                // Step 2 has no case, so this reset runs on the call after scale drops below 0.2.
                this.scale = 0.4f;
                this.decPrm = this.getRanDecPrm;
                this.step = 0;
                // Wraps to 0 after countMax, the last index of p.
                this.count = (this.count < this.countMax) ? (this.count + 1) : 0;
            }
        }

        private void _2_Draw(SpriteBatch _sb, bool _isPChange)
        {
            if (!_isPChange)
            {
                // Skipped while _isPChange is set, even though _1_Chk keeps changing scale and
                // count.
                Game1.Ctt.c.DrawDarkPtc(_sb, this.p[this.count], this.scale);
                Game1.Ctt.c.DrawDarkPtc(_sb, this.p[this.count], this.scale);
            }
        }
    }
}
