/*
 * Carries a target-seeking cMagic effect from the braver to pEny after the IsJ press. It advances
 * a PtpOneTime path by TElps × 2500 and draws counter-rotating Inside and Outside sprites. On
 * arrival it switches to a timed four-phase stretch through ChkScaleStatus. fTime ends the cycle
 * after delay_Trace once arrived, or at 0.8 in any case. Draw_Sample repeats this upward from a
 * given point, and Draw(Vector2) draws in place.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._01_Braver.CoverFire._3Trace
{
  public   class TraceBlt2
    {
        /// <summary>
        /// Each helper issues five identical cMagic calls per sprite per frame.
        /// </summary>
        const int count = 5;
      
        /// <summary>
        /// Draw helpers and ChkScaleStatus share this vector. Its value at arrival is whatever
        /// Outside last wrote.
        /// </summary>
        Vector2 tmp1;
    
        /// <summary>
        /// X = 9999 marks "no target". Init sets both components, while resets restore only X,
        /// which is all Draw tests.
        /// </summary>
        public Vector2 pEny;

        public AldeRen.Ptp.PtpOneTime ptp;

        public bool IsColl;

        bool isStart = false;

        float ro;

        const float scalePrm = 3;

        /// <summary>
        /// Upper bound on fTime. Exceeding it resets the effect even before arrival.
        /// </summary>
        const float fTimeLmt = 0.8f;

        /// <summary>
        /// Adds Cfg.ItvPlus / Res.W per frame while a path exists. At 0.05 per frame, the 0.8 cap
        /// is passed on the 17th frame.
        /// </summary>
        float fTime = 0;

        float roMagic = 0;

        const float roMagicLmt = 10;

        /// <summary>
        /// Phases 0–3 toggle the stretch direction, and phase 4 compounds a multiply. Each of
        /// phases 0–3 ends when its timer exceeds 0.2.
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
        /// Target for Draw_Sample, 130 × Res.W above its start.
        /// </summary>
        Vector2 pEdSample;


        #region Private Met.


        /// <summary>
        /// Puts the wobble back at phase 0 with all timers zero, ready for the next arrival.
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

        public TraceBlt2()
        {
        }




        /// <summary>
        /// Clears the path, flags, target and rotation so the next Draw starts from idle.
        /// </summary>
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
        /// Inside draws with +roMagic and Outside with -roMagic. The angle goes back to 0 once it
        /// passes 10.
        /// </summary>
        void Draw_Magic_Ro()
        {
            roMagic += AldeRen.MovTimeHlp.TElps * 2;
            if (roMagic > roMagicLmt)
                roMagic = 0;
        }


        /// <summary>
        /// After IsJ latches isStart, creating the path still needs IsDrawBraverBlt and a pEny.X
        /// other than 9999.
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

                    // Before arrival, the draws use scale 1. Outside leaves tmp1 at 0.1 × Res.V2
                    // for the wobble to start from.
                    if (!ptp.IsOver)
                    {
                        Draw_Magic_Inside(Game1.sbBltA, ptp.RealPos, 1);
                        Draw_Magic_Outside(Game1.sbBltA, ptp.RealPos, 1);
                    }
                    else
                    {
                        // Updates tmp1 for the current phase, then draws both sprites at tmp1 ×
                        // 0.3.
                        ChkScaleStatus();

                        Draw_Magic_Inside(Game1.sbBltA, ptp.RealPos, tmp1);
                        Draw_Magic_Outside(Game1.sbBltA, ptp.RealPos, tmp1);
                    }

                }

                // Ends the cycle on arrival once fTime exceeds delay_Trace, or at the 0.8 cap
                // regardless of arrival. With ptp null, the update below is skipped.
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
                    // Because movement comes after drawing, the shot is drawn one last time in
                    // flight before the arrival branch takes over.
                    ptp.Update_Q(AldeRen.MovTimeHlp.TElps * 2500);

                    if (ptp.IsOver)
                        ptp.RealPos = ptp.EdPos;
                }

            }
        }


        /// <summary>
        /// Draws the pair at _p with scale 0.7 and keeps fTime and the rotation moving, without any
        /// path or reset.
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
        /// Needs no input and no pEny. The path runs from _pBg to a point 130 × Res.W above it.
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
        /// Stores _scale × 0.029 × Res.V2 in tmp1 and draws Inside five times with it.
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
        /// Stores _scale × 0.1 × Res.V2 in tmp1. Since it runs after Inside, this is the value tmp1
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
        /// Phases 0 and 2 grow X and shrink Y by ItvPlus / Res.W × 0.2 per frame, and phases 1 and
        /// 3 reverse that. A phase still applies its step on the frame its timer crosses 0.2.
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
                    tmp1.X += Cfg.ItvPlus / AldeRen.Res.W * fTimeScaleLmt;
                    //Y
                    tmp1.Y -= Cfg.ItvPlus / AldeRen.Res.W * fTimeScaleLmt;
                    break;

                case 1:
                    fTimeScale1 += Cfg.ItvPlus / AldeRen.Res.W;

                    if (fTimeScale1 > fTimeScaleLmt)
                        scaleStatus = 2;

                    tmp1.X -= Cfg.ItvPlus / AldeRen.Res.W * fTimeScaleLmt;
                    tmp1.Y += Cfg.ItvPlus / AldeRen.Res.W * fTimeScaleLmt;
                    break;

                case 2:
                    fTimeScale2 += Cfg.ItvPlus / AldeRen.Res.W;

                    if (fTimeScale2 > fTimeScaleLmt)
                        scaleStatus = 3;

                    tmp1.X += Cfg.ItvPlus / AldeRen.Res.W * fTimeScaleLmt;
                    tmp1.Y -= Cfg.ItvPlus / AldeRen.Res.W * fTimeScaleLmt;
                    break;

                case 3:
                    fTimeScale3 += Cfg.ItvPlus / AldeRen.Res.W;

                    if (fTimeScale3 > fTimeScaleLmt)
                        scaleStatus = 4;

                    tmp1.X -= Cfg.ItvPlus / AldeRen.Res.W * fTimeScaleLmt;
                    tmp1.Y += Cfg.ItvPlus / AldeRen.Res.W * fTimeScaleLmt;
                    break;


                // Each frame in phase 4 multiplies tmp1 again by 0.029 × Res.V2 per axis, so the
                // change compounds until the reset.
                case 4:
                    tmp1 = tmp1 * 0.029f * AldeRen.Res.V2;
                    break;
            }

        }

        #endregion
    }
}
