/*
 * Shows one dark particle at a time, stepping through the points in p. After a single start delay,
 * the current point grows past 1 and shrinks below 0.4. Then the next point takes over with a new
 * random rate from 4 to 7. The index wraps from the last point back to 0, so the cycle repeats for
 * as long as Draw is called, which updates and then draws.
 */
namespace RalriNix._043_FA.Ptc._7
{
    using RalriNix;
    using RalriNix._043_FA;
    using RalriNix._043_FA.Ptc._7;
    using AldeRen;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public class FACtrl7_2
    {
        private const float scale_begin1 = 0.4f;
        private const float scale_begin2 = 1f;
        private const float scale_end = 0.4f;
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
                return RanHlp.Flt(4f, 7f);
            }
        }

        public FACtrl7_2(Vector2[] _p)
        {
            this.count = 0;
            // Last valid index of p, used to wrap count back to 0.
            this.countMax = _p.Length - 1;
            this.p = RanHlp.GetRandomV2(_p);
            this.scale = 0.4f;
            this.decPrm = this.getRanDecPrm;
            this.step = 0;
            this.startDelay = 0f;
            this.startDelayLmt = RanHlp.Flt(1f, 2f);
        }

        public void Draw(SpriteBatch _sb)
        {
            this._1_Chk();
            this._2_Draw(_sb);
        }

        private void _1_Chk()
        {
            // The delay runs only once, because startDelay is never reset. It advances by
            // Cfg.ItvPlus alone, with no division by Res.W.
            if (this.startDelay <= this.startDelayLmt)
            {
                this.startDelay += Cfg.ItvPlus;
            }
            else
            {
                switch (this.step)
                {
                    case 0:
                        this.scale += Cfg.ItvPlus * this.decPrm;
                        if (this.scale > 1f)
                        {
                            this.step = 1;
                        }
                        // The returns skip the reset below. Only step 2, which has no case,
                        // reaches it.
                        return;

                    case 1:
                        this.scale -= Cfg.ItvPlus * this.decPrm;
                        if (this.scale < 0.4f)
                        {
                            this.step = 2;
                        }
                        return;
                }
                // Reached on the call after scale drops below 0.4. The next point starts at 0.4
                // with a fresh rate from getRanDecPrm.
                this.scale = 0.4f;
                this.decPrm = this.getRanDecPrm;
                this.step = 0;
                if (this.count < this.countMax)
                {
                    this.count++;
                }
                else
                {
                    this.count = 0;
                }
            }
        }

        private void _2_Draw(SpriteBatch _sb)
        {
            // p[count] is also drawn during the start delay, at scale 0.4.
            Game1.Ctt.c.DrawDarkPtc(_sb, this.p[this.count], this.scale);
            Game1.Ctt.c.DrawDarkPtc(_sb, this.p[this.count], this.scale);
        }
    }
}
