/*
 * Cycles a pulsing dark particle through the points in p. It also creates a PicM_MainMenu_Ptc3
 * effect at the current point, and that effect must report isOver before the next point begins.
 * _isPChange skips any remaining start delay and hides the dark particle. The effect is still
 * drawn into Game1.sbMenuRPtc and is given the same flag. Draw runs the state update and then the
 * drawing on each call.
 */
namespace RalriNix._043_FA.Ptc._7
{
    using RalriNix;
    using RalriNix._00_Hlp.PicModel;
    using RalriNix._043_FA;
    using RalriNix._043_FA.Ptc._7;
    using AldeRen;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public class FACtrl7_3
    {
        private int count;
        private int countMax;
        public Vector2[] p;
        public float scale;
        public int step;
        public float decPrm;
        public float startDelay;
        public float startDelayLmt;
        private const float scale_begin1 = 0.4f;
        private const float scale_begin2 = 1f;
        private const float scale_end = 0.4f;
        private PicM_MainMenu_Ptc3 ptc;

        private float getRanDecPrm
        {
            get
            {
                return RanHlp.Flt(4f, 7f);
            }
        }

        public FACtrl7_3(Vector2[] _p)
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
            // A set _isPChange skips the remaining delay and moves straight to the pulse. Nothing
            // resets the delay afterwards.
            if ((this.startDelay <= this.startDelayLmt) && !_isPChange)
            {
                this.startDelay += Cfg.ItvPlus / Res.W;
            }
            else
            {
                switch (this.step)
                {
                    case 0:
                        this.scale += (Cfg.ItvPlus / Res.W) * this.decPrm;
                        if (this.scale > 1f)
                        {
                            this.step = 1;
                        }
                        // A new effect is created and initialised on every step-0 call. The one
                        // kept is the one made on the call where scale passes 1, placed at
                        // p[count].
                        this.ptc = new PicM_MainMenu_Ptc3(this.p[this.count]);
                        this.ptc.Init();
                        return;

                    case 1:
                        this.scale -= (Cfg.ItvPlus / Res.W) * this.decPrm;
                        if (this.scale < 0.4f)
                        {
                            this.step = 2;
                        }
                        return;
                }
                // ptc is non-null here, because step 2 is reached only after step 0 has created
                // it. Until the effect reports isOver, every call returns here with scale held
                // below 0.4 and count unchanged.
                if (this.ptc.isOver)
                {
                    this.scale = 0.4f;
                    this.decPrm = this.getRanDecPrm;
                    this.step = 0;
                    // Wraps to 0 after countMax, the last index of p.
                    this.count = (this.count < this.countMax) ? (this.count + 1) : 0;
                }
            }
        }

        private void _2_Draw(SpriteBatch _sb, bool _isPChange)
        {
            if (!_isPChange)
            {
                Game1.Ctt.c.DrawDarkPtc(_sb, this.p[this.count], this.scale);
                Game1.Ctt.c.DrawDarkPtc(_sb, this.p[this.count], this.scale);
            }
            // ptc is null until the first step-0 call, which comes after the start delay.
            if (this.ptc != null)
            {
                // The effect goes to Game1.sbMenuRPtc rather than _sb, and it is drawn even when
                // _isPChange hides the dark particle.
                this.ptc.Draw(Game1.sbMenuRPtc, _isPChange);
            }
        }
    }
}
