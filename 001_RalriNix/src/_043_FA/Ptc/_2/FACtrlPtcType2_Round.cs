/*
 * Manages a group of particles placed at offsets around a target point, drawn each frame until the
 * first of them reports IsOver. The first Draw after construction or Init captures the target,
 * using the 9999 value in pEd as an "unset" marker. Later Draw arguments are ignored until Init
 * clears the target again. The bool constructor can also pick random per-particle offsets once,
 * which jitter every placement after that.
 */
namespace RalriNix._043_FA.Ptc._2
{
    using RalriNix;
    using AldeRen;
    using Microsoft.Xna.Framework;

    public class FACtrlPtcType2_Round
    {
        private bool isOver;
        private const float spd = 2f;
        private const float scale = 0.7f;
        private const float r = 120f;
        private const int pAmendMax = 17;
        private Ptp.PtpOneTime[] ptp = new Ptp.PtpOneTime[Cir.c0032.cir.Length];
        /// <summary>
        /// An X of 9999 means no target has been captured yet. A caller that passes an X of exactly
        /// 9999 is treated the same way on every frame.
        /// </summary>
        private Vector2 pEd = new Vector2(9999f, 9999f);
        private bool isAmend = false;
        private Vector2[] pAmend = new Vector2[Cir.c0032.cir.Length];

        public FACtrlPtcType2_Round(bool _isAmend)
        {
            this.isAmend = _isAmend;
            if (this.isAmend)
            {
                for (int i = 0; i < this.pAmend.Length; i++)
                {
                    // Offsets are chosen once per instance, so every replay after Init reuses the
                    // same jitter. Each axis comes from RanHlp.Int over -17 and 17 and is then
                    // scaled by Res.W.
                    this.pAmend[i] = new Vector2((float) RanHlp.Int(-pAmendMax, pAmendMax), (float) RanHlp.Int(-pAmendMax, pAmendMax)) * Res.W;
                }
            }
        }

        public FACtrlPtcType2_Round()
        {
            for (int i = 0; i < this.ptp.Length; i++)
            {
                this.ptp[i] = null;
            }
        }

        public void Init()
        {
            this.pEd.X = 9999f;
            this.pEd.Y = 9999f;
            this.isOver = false;
        }

        public void Draw(Vector2 _pEd)
        {
            if (!this.isOver)
            {
                if (this.pEd.X == 9999f)
                {
                    this.pEd = _pEd;
                    if (this.isAmend)
                    {
                        for (int j = 0; j < this.ptp.Length; j++)
                        {
                            // Each particle is created with two points: pEd plus the Cir.c0032.cir
                            // entry times r (120) and Res.W, plus its jitter; and pEd itself.
                            this.ptp[j] = new Ptp.PtpOneTime(this.pEd + (((Cir.c0032.cir[j] * r) * Res.W) + this.pAmend[j]), this.pEd);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.ptp.Length; i++)
                        {
                            this.ptp[i] = new Ptp.PtpOneTime(this.pEd + ((Cir.c0032.cir[i] * r) * Res.W), this.pEd);
                        }
                    }
                }
                for (int k = 0; k < this.ptp.Length; k++)
                {
                    // Positions and scale are both multiplied by Res.W, so 0.7 is the drawn size
                    // at a Res.W of 1.
                    Game1.Ctt.cPtc.DrawR(this.ptp[k].RealPos, scale * Res.W, Game1.sbBltA);
                    Game1.Ctt.cPtc.DrawR(this.ptp[k].RealPos, scale * Res.W, Game1.sbBltA);
                    // Drawing comes before Update_Q, so the first frame shows the particles where
                    // they were created.
                    this.ptp[k].Update_Q(spd);
                }
                // Only particle 0 decides completion. Once it reports IsOver, Draw skips every
                // particle until Init resets isOver.
                this.isOver = this.ptp[0].IsOver;
            }
        }

        public bool IsOver
        {
            get
            {
                return this.isOver;
            }
        }
    }
}
