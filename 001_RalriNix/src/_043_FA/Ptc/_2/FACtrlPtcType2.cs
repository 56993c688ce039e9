/*
 * Draws a looping burst of eight particle slots flying out from a given point, started one after
 * another. Each slot holds one PtpOneTime moving from _p toward a random target. When its flight
 * ends, the slot is emptied and refilled on the next call, so the burst repeats for as long as
 * Draw is called. Slots open as a chain: slot k+1 first runs once slot k's timer has passed
 * timeLmt, and the flags recording this stay set until Init. Each Draw call is one step, and the
 * two overloads share this state, differing only in the sprite batch used.
 */
namespace RalriNix._043_FA.Ptc._2
{
    using System;
    using AldeRen;
    using AldeRen.Ptp;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    // ##########################################################################################################################

    public class FACtrlPtcType2
    {
        // ******************************************************************

        const float scalePrm = .4f;
        /// <summary>
        /// Step amount passed to every Update_Q call.
        /// </summary>
        const float spd = 1;
        /// <summary>
        /// Time each slot's timer must pass, counted from its first particle, before the next slot
        /// in the chain may start.
        /// </summary>
        const float timeLmt= .05f;

        /// <summary>
        /// Scratch target reused by every slot. Vector2 is a struct, so each PtpOneTime receives
        /// its own copy when built.
        /// </summary>
        Vector2 pRan = Vector2.Zero;

        /// <summary>
        /// Per slot: the moving particle, the time since the slot first built one, and whether that
        /// time has passed timeLmt. The timer is not reset when a particle ends and is rebuilt, so
        /// once a flag is set the following slot keeps running.
        /// </summary>
        PtpOneTime ptp1; float time1; Boolean isTime1;
        PtpOneTime ptp2; float time2; Boolean isTime2;
        PtpOneTime ptp3; float time3; Boolean isTime3;
        PtpOneTime ptp4; float time4; Boolean isTime4;
        PtpOneTime ptp5; float time5; Boolean isTime5;
        PtpOneTime ptp6; float time6; Boolean isTime6;
        PtpOneTime ptp7; float time7; Boolean isTime7;
        /// <summary>
        /// Slot 8 ends the chain, so it has no flag to open a following slot.
        /// </summary>
        PtpOneTime ptp8; float time8;

        /// <summary>
        /// Target offset range, multiplied by Res.W horizontally and Res.H vertically. With Res.W =
        /// 2, a target can lie up to 50 pixels left or right of _p.
        /// </summary>
        float pEdMin = -25;
        float pEdMax = 25;

        // ******************************************************************

        public void Init()
        {
            // Restarts the chain: with every slot empty and every flag false, only slot 1 runs on
            // the next Draw, the same as a fresh instance whose fields start at these default
            // values.
            ptp1 = null; time1 = 0; isTime1 = false;
            ptp2 = null; time2 = 0; isTime2 = false;
            ptp3 = null; time3 = 0; isTime3 = false;
            ptp4 = null; time4 = 0; isTime4 = false;
            ptp5 = null; time5 = 0; isTime5 = false;
            ptp6 = null; time6 = 0; isTime6 = false;
            ptp7 = null; time7 = 0; isTime7 = false;
            ptp8 = null; time8 = 0;
        }

        // ******************************************************************

        public void Draw(Vector2 _p)
        {
            // Draw_1 runs on every call; each later slot runs only after the slot before it has
            // set its flag. Each flag is read right after the previous slot runs. With a step of
            // 0.02 per call, call 1 builds ptp1 and calls 2 to 4 raise time1 to 0.06. Call 5 then
            // finds 0.06 not below 0.05, sets isTime1, and builds ptp2 in that same call.
            Draw_1(_p); if (isTime1) Draw_2(_p);
            if (isTime2) Draw_3(_p); if (isTime3) Draw_4(_p);
            if (isTime4) Draw_5(_p); if (isTime5) Draw_6(_p);
            if (isTime6) Draw_7(_p); if (isTime7) Draw_8(_p);
        }
        /// <summary>
        /// Same chain as above, drawn through _sb instead of Game1.sbBltA; since both overloads
        /// advance the same slots, each call of either one is one step.
        /// </summary>
        public void Draw(Vector2 _p, SpriteBatch _sb)
        {
            Draw_1(_p, _sb); if (isTime1) Draw_2(_p, _sb);
            if (isTime2) Draw_3(_p, _sb); if (isTime3) Draw_4(_p, _sb);
            if (isTime4) Draw_5(_p, _sb); if (isTime5) Draw_6(_p, _sb);
            if (isTime6) Draw_7(_p, _sb); if (isTime7) Draw_8(_p, _sb);
        }

        /// <summary>
        /// One step of slot 1: an empty slot is filled without drawing, otherwise the timer
        /// advances, the particle moves or retires, and a live particle is drawn.
        /// </summary>
        void Draw_1(Vector2 _p)
        {
            // An empty slot, at the start or after a flight ended, takes a new target around the
            // current _p, so moving _p moves where new particles start.
            if (ptp1 == null)
            {
                pRan.X = _p.X + RanHlp.Flt(pEdMin, pEdMax) * Res.W;
                pRan.Y = _p.Y + RanHlp.Flt(pEdMin, pEdMax) * Res.H;
                // The particle starts at _p and heads for pRan; nothing is drawn on the call that
                // builds it.
                ptp1 = new PtpOneTime(_p, pRan);
            }
            else
            {
                // The timer grows only while below timeLmt; the flag is set on the first call
                // after it has passed, and the timer stops there.
                if (time1 < timeLmt)
                {
                    time1 += MovTimeHlp.TElps;
                }
                else
                {
                    // Stays true until Init, which keeps Draw_2 running on every later call.
                    isTime1 = true;
                }
                // A finished particle is dropped here and rebuilt on the next call, so the slot
                // draws nothing on both the retiring call and the rebuilding call.
                if (!ptp1.IsOver) ptp1.Update_Q(spd);
                else { ptp1 = null; }
                // Draw size is scalePrm times Res.W, e.g. 0.4 with Res.W = 2.5 gives 1.
                if (ptp1 != null)
                    Game1.Ctt.cPtc.DrawR(ptp1.RealPos,
                    scalePrm *Res.W,
                    Game1.sbBltA);
            }
        }
        /// <summary>
        /// Slot 2 runs only once isTime1 is set; its own flag opens slot 3.
        /// </summary>
        void Draw_2(Vector2 _p)
        {
            if (ptp2 == null)
            {
                pRan.X = _p.X + RanHlp.Flt(pEdMin, pEdMax) * Res.W;
                pRan.Y = _p.Y + RanHlp.Flt(pEdMin, pEdMax) * Res.H;
                ptp2 = new PtpOneTime(_p, pRan);
            }
            else
            {
                if (time2 < timeLmt)
                {
                    time2 += MovTimeHlp.TElps;
                }
                else
                {
                    isTime2 = true;
                }
                if (!ptp2.IsOver) ptp2.Update_Q(spd);
                else { ptp2 = null; }
                if (ptp2 != null)
                    Game1.Ctt.cPtc.DrawR(ptp2.RealPos,
                    scalePrm * Res.W,
                    Game1.sbBltA);
            }
        }
        /// <summary>
        /// Slot 3, opened by isTime2. Timers run from each slot's own first build, so start delays
        /// add up along the chain: slot 3 waits for both slot 1 and slot 2 to pass timeLmt.
        /// </summary>
        void Draw_3(Vector2 _p)
        {
            if (ptp3 == null)
            {
                pRan.X = _p.X + RanHlp.Flt(pEdMin, pEdMax) * Res.W;
                pRan.Y = _p.Y + RanHlp.Flt(pEdMin, pEdMax) * Res.H;
                ptp3 = new PtpOneTime(_p, pRan);
            }
            else
            {
                if (time3 < timeLmt)
                {
                    time3 += MovTimeHlp.TElps;
                }
                else
                {
                    isTime3 = true;
                }
                if (!ptp3.IsOver) ptp3.Update_Q(spd);
                else { ptp3 = null; }
                if (ptp3 != null)
                    Game1.Ctt.cPtc.DrawR(ptp3.RealPos,
                    scalePrm * Res.W,
                    Game1.sbBltA);
            }
        }
        /// <summary>
        /// Slot 4, opened by isTime3.
        /// </summary>
        void Draw_4(Vector2 _p)
        {
            if (ptp4 == null)
            {
                pRan.X = _p.X + RanHlp.Flt(pEdMin, pEdMax) * Res.W;
                pRan.Y = _p.Y + RanHlp.Flt(pEdMin, pEdMax) * Res.H;
                ptp4 = new PtpOneTime(_p, pRan);
            }
            else
            {
                if (time4 < timeLmt)
                {
                    time4 += MovTimeHlp.TElps;
                }
                else
                {
                    isTime4 = true;
                }
                if (!ptp4.IsOver) ptp4.Update_Q(spd);
                else { ptp4 = null; }
                if (ptp4 != null)
                    Game1.Ctt.cPtc.DrawR(ptp4.RealPos,
                    scalePrm * Res.W,
                    Game1.sbBltA);
            }
        }
        /// <summary>
        /// Slot 5, opened by isTime4.
        /// </summary>
        void Draw_5(Vector2 _p)
        {
            if (ptp5 == null)
            {
                pRan.X = _p.X + RanHlp.Flt(pEdMin, pEdMax) * Res.W;
                pRan.Y = _p.Y + RanHlp.Flt(pEdMin, pEdMax) * Res.H;
                ptp5 = new PtpOneTime(_p, pRan);
            }
            else
            {
                if (time5 < timeLmt)
                {
                    time5 += MovTimeHlp.TElps;
                }
                else
                {
                    isTime5 = true;
                }
                if (!ptp5.IsOver) ptp5.Update_Q(spd);
                else { ptp5 = null; }
                if (ptp5 != null)
                    Game1.Ctt.cPtc.DrawR(ptp5.RealPos,
                    scalePrm * Res.W,
                    Game1.sbBltA);
            }
        }
        /// <summary>
        /// Slot 6, opened by isTime5.
        /// </summary>
        void Draw_6(Vector2 _p)
        {
            if (ptp6 == null)
            {
                pRan.X = _p.X + RanHlp.Flt(pEdMin, pEdMax) * Res.W;
                pRan.Y = _p.Y + RanHlp.Flt(pEdMin, pEdMax) * Res.H;
                ptp6 = new PtpOneTime(_p, pRan);
            }
            else
            {
                if (time6 < timeLmt)
                {
                    time6 += MovTimeHlp.TElps;
                }
                else
                {
                    isTime6 = true;
                }
                if (!ptp6.IsOver) ptp6.Update_Q(spd);
                else { ptp6 = null; }
                if (ptp6 != null)
                    Game1.Ctt.cPtc.DrawR(ptp6.RealPos,
                    scalePrm * Res.W,
                    Game1.sbBltA);
            }
        }
        /// <summary>
        /// Slot 7, opened by isTime6; its flag opens slot 8.
        /// </summary>
        void Draw_7(Vector2 _p)
        {
            if (ptp7 == null)
            {
                pRan.X = _p.X + RanHlp.Flt(pEdMin, pEdMax) * Res.W;
                pRan.Y = _p.Y + RanHlp.Flt(pEdMin, pEdMax) * Res.H;
                ptp7 = new PtpOneTime(_p, pRan);
            }
            else
            {
                if (time7 < timeLmt)
                {
                    time7 += MovTimeHlp.TElps;
                }
                else
                {
                    isTime7 = true;
                }
                if (!ptp7.IsOver) ptp7.Update_Q(spd);
                else { ptp7 = null; }
                if (ptp7 != null)
                    Game1.Ctt.cPtc.DrawR(ptp7.RealPos,
                    scalePrm * Res.W,
                    Game1.sbBltA);
            }
        }
        /// <summary>
        /// Last slot: the timer still advances, but no flag is set because no slot follows.
        /// </summary>
        void Draw_8(Vector2 _p)
        {
            if (ptp8 == null)
            {
                pRan.X = _p.X + RanHlp.Flt(pEdMin, pEdMax) * Res.W;
                pRan.Y = _p.Y + RanHlp.Flt(pEdMin, pEdMax) * Res.H;
                ptp8 = new PtpOneTime(_p, pRan);
            }
            else
            {
                if (time8 < timeLmt)
                {
                    time8 += MovTimeHlp.TElps;
                }
                // As in the other slots, retiring here and rebuilding on the next call keep slot 8
                // looping once it has started.
                if (!ptp8.IsOver) ptp8.Update_Q(spd);

                else { ptp8 = null; }

                if (ptp8 != null)
                    Game1.Ctt.cPtc.DrawR(ptp8.RealPos,
                    scalePrm * Res.W,
                    Game1.sbBltA);
            }
        }

        /// <summary>
        /// Same steps as Draw_1, drawn with the caller's _sb. Both versions use ptp1 and time1, so
        /// calling both Draw overloads in one frame advances slot 1 twice.
        /// </summary>
        void Draw_1(Vector2 _p, SpriteBatch _sb)
        {
            if (ptp1 == null)
            {
                pRan.X = _p.X + RanHlp.Flt(pEdMin, pEdMax) * Res.W;
                pRan.Y = _p.Y + RanHlp.Flt(pEdMin, pEdMax) * Res.H;
                ptp1 = new PtpOneTime(_p, pRan);
            }
            else
            {
                if (time1 < timeLmt)
                {
                    time1 += MovTimeHlp.TElps;
                }
                else
                {
                    isTime1 = true;
                }
                if (!ptp1.IsOver) ptp1.Update_Q(spd);
                else { ptp1 = null; }
                if (ptp1 != null)
                    Game1.Ctt.cPtc.DrawR(ptp1.RealPos,
                    scalePrm * Res.W,
                    _sb);
            }
        }
        /// <summary>
        /// Slot 2 for the batch overload, gated by isTime1 in the second Draw.
        /// </summary>
        void Draw_2(Vector2 _p, SpriteBatch _sb)
        {
            if (ptp2 == null)
            {
                pRan.X = _p.X + RanHlp.Flt(pEdMin, pEdMax) * Res.W;
                pRan.Y = _p.Y + RanHlp.Flt(pEdMin, pEdMax) * Res.H;
                ptp2 = new PtpOneTime(_p, pRan);
            }
            else
            {
                if (time2 < timeLmt)
                {
                    time2 += MovTimeHlp.TElps;
                }
                else
                {
                    isTime2 = true;
                }
                if (!ptp2.IsOver) ptp2.Update_Q(spd);
                else { ptp2 = null; }
                if (ptp2 != null)
                    Game1.Ctt.cPtc.DrawR(ptp2.RealPos,
                    scalePrm * Res.W,
                    _sb);
            }
        }
        void Draw_3(Vector2 _p, SpriteBatch _sb)
        {
            if (ptp3 == null)
            {
                pRan.X = _p.X + RanHlp.Flt(pEdMin, pEdMax) * Res.W;
                pRan.Y = _p.Y + RanHlp.Flt(pEdMin, pEdMax) * Res.H;
                ptp3 = new PtpOneTime(_p, pRan);
            }
            else
            {
                if (time3 < timeLmt)
                {
                    time3 += MovTimeHlp.TElps;
                }
                else
                {
                    isTime3 = true;
                }
                if (!ptp3.IsOver) ptp3.Update_Q(spd);
                else { ptp3 = null; }
                if (ptp3 != null)
                    Game1.Ctt.cPtc.DrawR(ptp3.RealPos,
                    scalePrm * Res.W,
                    _sb);
            }
        }
        void Draw_4(Vector2 _p, SpriteBatch _sb)
        {
            if (ptp4 == null)
            {
                pRan.X = _p.X + RanHlp.Flt(pEdMin, pEdMax) * Res.W;
                pRan.Y = _p.Y + RanHlp.Flt(pEdMin, pEdMax) * Res.H;
                ptp4 = new PtpOneTime(_p, pRan);
            }
            else
            {
                if (time4 < timeLmt)
                {
                    time4 += MovTimeHlp.TElps;
                }
                else
                {
                    isTime4 = true;
                }
                if (!ptp4.IsOver) ptp4.Update_Q(spd);
                else { ptp4 = null; }
                if (ptp4 != null)
                    Game1.Ctt.cPtc.DrawR(ptp4.RealPos,
                    scalePrm * Res.W,
                    _sb);
            }
        }
        void Draw_5(Vector2 _p, SpriteBatch _sb)
        {
            if (ptp5 == null)
            {
                pRan.X = _p.X + RanHlp.Flt(pEdMin, pEdMax) * Res.W;
                pRan.Y = _p.Y + RanHlp.Flt(pEdMin, pEdMax) * Res.H;
                ptp5 = new PtpOneTime(_p, pRan);
            }
            else
            {
                if (time5 < timeLmt)
                {
                    time5 += MovTimeHlp.TElps;
                }
                else
                {
                    isTime5 = true;
                }
                if (!ptp5.IsOver) ptp5.Update_Q(spd);
                else { ptp5 = null; }
                if (ptp5 != null)
                    Game1.Ctt.cPtc.DrawR(ptp5.RealPos,
                    scalePrm * Res.W,
                    _sb);
            }
        }
        void Draw_6(Vector2 _p, SpriteBatch _sb)
        {
            if (ptp6 == null)
            {
                pRan.X = _p.X + RanHlp.Flt(pEdMin, pEdMax) * Res.W;
                pRan.Y = _p.Y + RanHlp.Flt(pEdMin, pEdMax) * Res.H;
                ptp6 = new PtpOneTime(_p, pRan);
            }
            else
            {
                if (time6 < timeLmt)
                {
                    time6 += MovTimeHlp.TElps;
                }
                else
                {
                    isTime6 = true;
                }
                if (!ptp6.IsOver) ptp6.Update_Q(spd);
                else { ptp6 = null; }
                if (ptp6 != null)
                    Game1.Ctt.cPtc.DrawR(ptp6.RealPos,
                    scalePrm * Res.W,
                    _sb);
            }
        }
        void Draw_7(Vector2 _p, SpriteBatch _sb)
        {
            if (ptp7 == null)
            {
                pRan.X = _p.X + RanHlp.Flt(pEdMin, pEdMax) * Res.W;
                pRan.Y = _p.Y + RanHlp.Flt(pEdMin, pEdMax) * Res.H;
                ptp7 = new PtpOneTime(_p, pRan);
            }
            else
            {
                if (time7 < timeLmt)
                {
                    time7 += MovTimeHlp.TElps;
                }
                else
                {
                    isTime7 = true;
                }
                if (!ptp7.IsOver) ptp7.Update_Q(spd);
                else { ptp7 = null; }
                if (ptp7 != null)
                    Game1.Ctt.cPtc.DrawR(ptp7.RealPos,
                    scalePrm * Res.W,
                    _sb);
            }
        }
        /// <summary>
        /// Slot 8 for the batch overload; as in Draw_8, its timer grows but sets no flag.
        /// </summary>
        void Draw_8(Vector2 _p, SpriteBatch _sb)
        {
            if (ptp8 == null)
            {
                pRan.X = _p.X + RanHlp.Flt(pEdMin, pEdMax) * Res.W;
                pRan.Y = _p.Y + RanHlp.Flt(pEdMin, pEdMax) * Res.H;
                ptp8 = new PtpOneTime(_p, pRan);
            }
            else
            {
                if (time8 < timeLmt)
                {
                    time8 += MovTimeHlp.TElps;
                }
                if (!ptp8.IsOver) ptp8.Update_Q(spd);

                else { ptp8 = null; }

                if (ptp8 != null)
                    Game1.Ctt.cPtc.DrawR(ptp8.RealPos,
                    scalePrm * Res.W,
                    _sb);
            }
        }
    }
}
