/*
 * Moves a pair of cMagic sprites from the braver to a target written into pEny, where X = 9999
 * means no target. Draw waits for IsJ and IsDrawBraverBlt, builds a path once and draws both
 * sprites while the path advances at TElps × 2500. After arrival it plays a squash-and-stretch
 * through ChkScaleStatus. The cycle resets after arrival plus delay_Trace, or once fTime passes
 * 0.8.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._01_Braver.CoverFire._3Trace
{
  public   class TraceBlt1
    {
        const int count = 1;

        /// <summary>
        /// This scale vector is shared across calls. The float draw helpers overwrite it, and after
        /// arrival ChkScaleStatus changes it frame by frame.
        /// </summary>
        Vector2 tmp1;

        /// <summary>
        /// The target point is set from outside. Init sets it to (9999, 9999), and each reset sets
        /// X back to 9999, which is the only component Draw checks.
        /// </summary>
        public Vector2 pEny;

        public AldeRen.Ptp.PtpOneTime ptp;

        public bool IsColl;

        bool isStart = false;

        float ro;

        const float scalePrm = 3;

        /// <summary>
        /// Once fTime passes this cap, the shot resets even in mid-flight.
        /// </summary>
        const float fTimeLmt = 0.8f;

        /// <summary>
        /// Grows by Cfg.ItvPlus / Res.W on each frame that has a path. At 0.02 per frame, the 0.8
        /// cap is passed on the 41st frame.
        /// </summary>
        float fTime = 0;

        float roMagic = 0;

        const float roMagicLmt = 10;

        /// <summary>
        /// Phases 0–3 alternate squash and stretch, and phase 4 compounds a multiply. Each of
        /// phases 0–3 lasts until its own timer exceeds 0.2.
        /// </summary>
        int scaleStatus = 0;

        const float fTimeScaleLmt = 0.2f;

        float fTimeScale0 = 0;

        float fTimeScale1 = 0;

        float fTimeScale2 = 0;

        float fTimeScale3 = 0;

        const float scalePrm1 = 0.2f;

        const float scalePrm2 = 0.3f;

        /// <summary>
        /// End point for Draw_Sample, placed 130 × Res.W above the given start.
        /// </summary>
        Vector2 pEdSample;


        #region Private Met.


        /// <summary>
        /// Restores phase 0 and zeroes all four timers, so the next arrival replays the wobble from
        /// its first phase.
        /// </summary>
        void initScalePrm()
        {
            scaleStatus = 0;
            fTimeScale0 = 0;
            fTimeScale1 = 0;
            fTimeScale2 = 0;
            fTimeScale3 = 0;
        }

        #endregion



        #region Public Met.

        public TraceBlt1()
        {
        }




        public void Init()
        {
            isStart = false;
            IsColl = false;
            pEny = new Vector2(9999, 9999);
            ptp = null;
            roMagic = 0;
            initScalePrm();
        }


        /// <summary>
        /// Advances the angle by twice the elapsed time. Inside uses +roMagic and Outside uses
        /// -roMagic, so the two sprites turn in opposite directions.
        /// </summary>
        void Draw_Magic_Ro()
        {
            roMagic += AldeRen.MovTimeHlp.TElps * 2;
            if (roMagic > roMagicLmt)
                roMagic = 0;
        }


        /// <summary>
        /// isStart latches on the IsJ press and stays on until reset. A press with no target
        /// therefore waits until pEny.X leaves 9999.
        /// </summary>
        public void Draw()
        {
            if (!isStart)
                if (_00_Hlp.InputChk.IsJ)
                    isStart = true;

            if (isStart && BraverCollChk.IsDrawBraverBlt)
            {
                if (pEny.X != 9999 && ptp == null)
                    ptp = new AldeRen.Ptp.PtpOneTime(
                        Game1.Braver.PReal,
                        pEny);
            }

            if (ptp != null)
            {
                fTime += Cfg.ItvPlus / AldeRen.Res.W;

                if (!IsColl)
                {
                    Draw_Magic_Ro();

                    // In flight, the float helpers draw at scale 1 and leave tmp1 at 0.1 × Res.V2
                    // from Outside. That value is where the wobble starts.
                    if (!ptp.IsOver)
                    {
                        Draw_Magic_Inside(Game1.sbBltA, ptp.RealPos, 1);
                        Draw_Magic_Outside(Game1.sbBltA, ptp.RealPos, 1);
                    }
                    else
                    {
                        // After arrival, ChkScaleStatus alters tmp1 first, and then both sprites
                        // draw at tmp1 × 0.3.
                        ChkScaleStatus();

                        Draw_Magic_Inside(Game1.sbBltA, ptp.RealPos, tmp1);
                        Draw_Magic_Outside(Game1.sbBltA, ptp.RealPos, tmp1);
                    }

                }

                // Resets when the shot has arrived and fTime exceeds delay_Trace, or when fTime
                // exceeds 0.8 even before arrival. Clearing ptp here skips the update below.
                if ((ptp.RealPos == ptp.EdPos &&
                    fTime > AldeRen.BraverPow.delay_Trace) ||
                    fTime > fTimeLmt)
                {
                    ptp = null;
                    IsColl = false;
                    pEny.X = 9999;
                    isStart = false;
                    fTime = 0f;
                    initScalePrm();
                }

                if (ptp != null)
                {
                    // The update runs after drawing, so the frame that sets IsOver still draws at
                    // scale 1, and the wobble starts on the next frame.
                    ptp.Update_Q(AldeRen.MovTimeHlp.TElps * 2500);

                    if (ptp.IsOver)
                        ptp.RealPos = ptp.EdPos;
                }

            }
        }


        /// <summary>
        /// Draws both sprites at _p with scale 0.7 and does no path handling or reset. It still
        /// advances fTime and the rotation.
        /// </summary>
        public void Draw(Vector2 _p)
        {
            if (!isStart)
                if (_00_Hlp.InputChk.IsJ)
                    isStart = true;

            fTime += Cfg.ItvPlus / AldeRen.Res.W;

            Draw_Magic_Ro();
            ChkScaleStatus();

            Draw_Magic_Inside(Game1.sbBltA, _p, 0.7f);
            Draw_Magic_Outside(Game1.sbBltA, _p, 0.7f);
        }

        /// <summary>
        /// Starts immediately and sends the effect from _pBg straight up 130 × Res.W. pEny is not
        /// read here, but the reset still sets its X to 9999.
        /// </summary>
        public void Draw_Sample(Vector2 _pBg)
        {
            if (!isStart)
                isStart = true;

            if (isStart && BraverCollChk.IsDrawBraverBlt)
                if (ptp == null)

                {
                    pEdSample.X = _pBg.X;
                    pEdSample.Y = _pBg.Y - 130 * AldeRen.Res.W;

                    ptp = new AldeRen.Ptp.PtpOneTime(
                        _pBg,
                        pEdSample);
                }



            if (ptp != null)
            {
                fTime += Cfg.ItvPlus / AldeRen.Res.W;

                if (!IsColl)
                {
                    Draw_Magic_Ro();


                    if (!ptp.IsOver)
                    {

                  

                        Draw_Magic_Inside(Game1.sbBltA, ptp.RealPos, 1);
                        Draw_Magic_Outside(Game1.sbBltA, ptp.RealPos, 1);
                    }
                    else
                    {
                        ChkScaleStatus();

                        Draw_Magic_Inside(Game1.sbBltA, ptp.RealPos, tmp1);
                        Draw_Magic_Outside(Game1.sbBltA, ptp.RealPos, tmp1);
                    }
                }

                if ((ptp.RealPos == ptp.EdPos &&
                    fTime > AldeRen.BraverPow.delay_Trace) ||
                    fTime > fTimeLmt)
                {
                    ptp = null;
                    IsColl = false;
                    pEny.X = 9999;
                    isStart = false;
                    fTime = 0f;
                    initScalePrm();
                }

                if (ptp != null)
                {
                    ptp.Update_Q(AldeRen.MovTimeHlp.TElps * 2500);

                    if (ptp.IsOver)
                        ptp.RealPos = ptp.EdPos;
                }

            }
        }


        /// <summary>
        /// The Inside scale is _scale × 0.029 per axis of Res.V2 and is stored in tmp1.
        /// </summary>
        void Draw_Magic_Inside(SpriteBatch _sb, Vector2 _p, float _scale)
        {
            tmp1 = _scale * 0.029f * AldeRen.Res.V2;

            for (int c = 0; c < count; c++)
                Game1.Ctt.cMagic.Draw_Magic4_27481859(
                    _p,
                    _sb,
                    Color.White,
                    roMagic,
                    tmp1);
        }

        void Draw_Magic_Inside(SpriteBatch _sb, Vector2 _p, Vector2 _scale)
        {
            for (int c = 0; c < count; c++)
                Game1.Ctt.cMagic.Draw_Magic4_27481859(
                    _p,
                    _sb,
                    Color.White,
                    roMagic,
                    _scale * scalePrm2);
        }

        /// <summary>
        /// The Outside scale is _scale × 0.1. It runs after Inside, so its value is the one tmp1
        /// keeps.
        /// </summary>
        void Draw_Magic_Outside(SpriteBatch _sb, Vector2 _p, float _scale)
        {
            tmp1 = _scale * 0.1f * AldeRen.Res.V2;

            for (int c = 0; c < count; c++)
                Game1.Ctt.cMagic.Draw_Magic4_27599954(
                    _p,
                    _sb,
                    Color.White,
                    -roMagic,
                    tmp1);
        }

        void Draw_Magic_Outside(SpriteBatch _sb, Vector2 _p, Vector2 _scale)
        {
            for (int c = 0; c < count; c++)
                Game1.Ctt.cMagic.Draw_Magic4_27599954(
                    _p,
                    _sb,
                    Color.White,
                    -roMagic,
                    _scale * scalePrm2);
        }


        /// <summary>
        /// Phases 0 and 2 shrink X and grow Y by ItvPlus / Res.W × 0.2 per frame, and phases 1 and
        /// 3 do the reverse. The frame that crosses a timer still applies its step.
        /// </summary>
        void ChkScaleStatus()
        {
            switch (scaleStatus)
            {
                case 0:
                    fTimeScale0 += Cfg.ItvPlus / AldeRen.Res.W;

                    if (fTimeScale0 > fTimeScaleLmt)
                        scaleStatus = 1;

                    //X
                    tmp1.X -= Cfg.ItvPlus / AldeRen.Res.W * fTimeScaleLmt;
                    //Y
                    tmp1.Y += Cfg.ItvPlus / AldeRen.Res.W * fTimeScaleLmt;
                    break;

                case 1:
                    fTimeScale1 += Cfg.ItvPlus / AldeRen.Res.W;

                    if (fTimeScale1 > fTimeScaleLmt)
                        scaleStatus = 2;

                    tmp1.X += Cfg.ItvPlus / AldeRen.Res.W * fTimeScaleLmt;
                    tmp1.Y -= Cfg.ItvPlus / AldeRen.Res.W * fTimeScaleLmt;
                    break;

                case 2:
                    fTimeScale2 += Cfg.ItvPlus / AldeRen.Res.W;

                    if (fTimeScale2 > fTimeScaleLmt)
                        scaleStatus = 3;

                    tmp1.X -= Cfg.ItvPlus / AldeRen.Res.W * fTimeScaleLmt;
                    tmp1.Y += Cfg.ItvPlus / AldeRen.Res.W * fTimeScaleLmt;
                    break;

                case 3:
                    fTimeScale3 += Cfg.ItvPlus / AldeRen.Res.W;

                    if (fTimeScale3 > fTimeScaleLmt)
                        scaleStatus = 4;

                    tmp1.X += Cfg.ItvPlus / AldeRen.Res.W * fTimeScaleLmt;
                    tmp1.Y -= Cfg.ItvPlus / AldeRen.Res.W * fTimeScaleLmt;
                    break;


                // From here on, each frame multiplies tmp1 again by 0.029 × Res.V2 per axis, so
                // the factor compounds until the reset.
                case 4:
                    tmp1 = tmp1 * 0.029f * AldeRen.Res.V2;
                    break;
            }

        }

        #endregion
    }
}
