/*
 * Runs eight particle slots that together give a continuous spray from a caller-supplied point.
 * Each slot builds a PtpOneTime from that point and a random point near it, advances and draws it
 * every frame, and builds a new one once it reports IsOver. Slots start in a staggered chain: slot
 * n+1 is first run only after slot n has summed timeLmt of MovTimeHlp.TElps. After that, every
 * slot cycles on its own. The two public Draw overloads share all slot state and differ only in
 * using Game1.sbBltA or a supplied SpriteBatch. Init empties every slot and clears the flags so
 * the staggered start replays.
 */
namespace RalriNix._043_FA.Ptc._2
{
    using RalriNix;
    using AldeRen;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public class FACtrlPtcType2_ToL
    {
        /// <summary>
        /// Particle for slot 1. Null means the next Draw call creates a new one.
        /// </summary>
        private Ptp.PtpOneTime ptp1;
        /// <summary>
        /// Time slot 1 has run since its first creation. It is not reset when the particle is
        /// replaced, only by Init.
        /// </summary>
        private float time1;
        /// <summary>
        /// Set once time1 reaches timeLmt and stays true until Init. It is the only gate that lets
        /// Draw run slot 2.
        /// </summary>
        private bool isTime1;
        /// <summary>
        /// Slots 2 to 7 repeat the particle, clock and flag triple of slot 1. Each flag releases
        /// the slot after it.
        /// </summary>
        private Ptp.PtpOneTime ptp2;
        private float time2;
        private bool isTime2;
        private Ptp.PtpOneTime ptp3;
        private float time3;
        private bool isTime3;
        private Ptp.PtpOneTime ptp4;
        private float time4;
        private bool isTime4;
        private Ptp.PtpOneTime ptp5;
        private float time5;
        private bool isTime5;
        private Ptp.PtpOneTime ptp6;
        private float time6;
        private bool isTime6;
        private Ptp.PtpOneTime ptp7;
        private float time7;
        private bool isTime7;
        /// <summary>
        /// Slot 8 has no isTime flag because no slot follows it.
        /// </summary>
        private Ptp.PtpOneTime ptp8;
        private float time8;
        /// <summary>
        /// Bounds for the end point's X offset, passed to RanHlp.Flt as -20 then -40 and scaled by
        /// Res.W.
        /// </summary>
        private float pEdMin_X = -20f;
        private float pEdMax_X = -40f;
        /// <summary>
        /// Y offset bounds, -25 to 25, scaled by Res.H rather than Res.W.
        /// </summary>
        private float pEdMin_Y = -25f;
        private float pEdMax_Y = 25f;
        /// <summary>
        /// Scratch end point written by whichever slot is spawning. Vector2 is a struct, so each
        /// PtpOneTime constructor receives its own copy, and later writes do not alter particles
        /// already created.
        /// </summary>
        private Vector2 pRan = Vector2.Zero;
        /// <summary>
        /// Speed passed to every Update_Q call, in all slots.
        /// </summary>
        private const float spd = 1f;
        /// <summary>
        /// Drawn size before multiplying by Res.W.
        /// </summary>
        private const float scalePrm = 0.4f;
        /// <summary>
        /// Stagger between slot starts, compared against each slot's summed MovTimeHlp.TElps.
        /// </summary>
        private const float timeLmt = 0.05f;

        /// <summary>
        /// Empties all eight slots so the staggered start replays from slot 1. Particles still
        /// running are dropped. pRan is left as it is because it is rewritten before every use.
        /// </summary>
        public void Init()
        {
            this.ptp1 = null;
            this.time1 = 0f;
            this.isTime1 = false;
            this.ptp2 = null;
            this.time2 = 0f;
            this.isTime2 = false;
            this.ptp3 = null;
            this.time3 = 0f;
            this.isTime3 = false;
            this.ptp4 = null;
            this.time4 = 0f;
            this.isTime4 = false;
            this.ptp5 = null;
            this.time5 = 0f;
            this.isTime5 = false;
            this.ptp6 = null;
            this.time6 = 0f;
            this.isTime6 = false;
            this.ptp7 = null;
            this.time7 = 0f;
            this.isTime7 = false;
            this.ptp8 = null;
            this.time8 = 0f;
        }

        /// <summary>
        /// One frame of slot 1: create a particle when the slot is empty; otherwise advance the
        /// stagger clock, step the particle and draw it.
        /// </summary>
        private void Draw_1(Vector2 _p)
        {
            if (this.ptp1 == null)
            {
                // The end point is _p plus a random offset. For example, with Res.W and Res.H at
                // 1, draws of -30 and 10, and _p at (100, 200), the second point is (70, 210).
                this.pRan.X = _p.X + (RanHlp.Flt(this.pEdMin_X, this.pEdMax_X) * Res.W);
                this.pRan.Y = _p.Y + (RanHlp.Flt(this.pEdMin_Y, this.pEdMax_Y) * Res.H);
                // On the creation frame nothing is drawn and time1 does not advance, so the clock
                // starts one call later.
                this.ptp1 = new Ptp.PtpOneTime(_p, this.pRan);
            }
            else
            {
                // Example with TElps at 0.016: the clock reads 0.016, 0.032, 0.048 and 0.064 on
                // calls 2 to 5. Call 6 finds 0.064 is not below 0.05 and sets isTime1, and Draw
                // creates slot 2 in that same call.
                if (this.time1 < timeLmt)
                {
                    this.time1 += MovTimeHlp.TElps;
                }
                else
                {
                    this.isTime1 = true;
                }
                // Update_Q is called only while the particle is running. Once IsOver is true, the
                // slot is emptied instead.
                if (!this.ptp1.IsOver)
                {
                    this.ptp1.Update_Q(spd);
                }
                else
                {
                    // Emptying the slot makes the next call build a fresh particle from the
                    // caller's current _p. time1 keeps its value, so isTime1 stays set.
                    this.ptp1 = null;
                }
                // Checked again because the branch above may have just cleared ptp1. A particle is
                // not drawn on the frame it is found to be over.
                if (this.ptp1 != null)
                {
                    Game1.Ctt.cPtc.DrawR(this.ptp1.RealPos, scalePrm * Res.W, Game1.sbBltA);
                }
            }
        }

        /// <summary>
        /// Same sequence as the one-argument Draw_1, but draws into the caller's SpriteBatch. Both
        /// overloads read and write the same ptp1, time1 and isTime1.
        /// </summary>
        private void Draw_1(Vector2 _p, SpriteBatch _sb)
        {
            if (this.ptp1 == null)
            {
                // Each new particle gets a freshly drawn end point, so successive flights of the
                // same slot take different random targets.
                this.pRan.X = _p.X + (RanHlp.Flt(this.pEdMin_X, this.pEdMax_X) * Res.W);
                this.pRan.Y = _p.Y + (RanHlp.Flt(this.pEdMin_Y, this.pEdMax_Y) * Res.H);
                this.ptp1 = new Ptp.PtpOneTime(_p, this.pRan);
            }
            else
            {
                if (this.time1 < timeLmt)
                {
                    this.time1 += MovTimeHlp.TElps;
                }
                else
                {
                    // The flag is shared, so setting it here also lets the one-argument Draw run
                    // slot 2.
                    this.isTime1 = true;
                }
                if (!this.ptp1.IsOver)
                {
                    this.ptp1.Update_Q(spd);
                }
                else
                {
                    this.ptp1 = null;
                }
                if (this.ptp1 != null)
                {
                    Game1.Ctt.cPtc.DrawR(this.ptp1.RealPos, scalePrm * Res.W, _sb);
                }
            }
        }

        /// <summary>
        /// Slot 2 runs the same create, clock, update and draw sequence as slot 1. Draw reaches it
        /// only after isTime1 is set.
        /// </summary>
        private void Draw_2(Vector2 _p)
        {
            if (this.ptp2 == null)
            {
                // Each new particle reads _p again, so slot 2 restarts from wherever the caller's
                // point is now, not from where slot 1 started.
                this.pRan.X = _p.X + (RanHlp.Flt(this.pEdMin_X, this.pEdMax_X) * Res.W);
                this.pRan.Y = _p.Y + (RanHlp.Flt(this.pEdMin_Y, this.pEdMax_Y) * Res.H);
                this.ptp2 = new Ptp.PtpOneTime(_p, this.pRan);
            }
            else
            {
                if (this.time2 < timeLmt)
                {
                    this.time2 += MovTimeHlp.TElps;
                }
                else
                {
                    // Lets Draw run slot 3. Only Init sets it back to false.
                    this.isTime2 = true;
                }
                if (!this.ptp2.IsOver)
                {
                    this.ptp2.Update_Q(spd);
                }
                else
                {
                    // The slot stays empty until the next call, which creates its replacement.
                    this.ptp2 = null;
                }
                if (this.ptp2 != null)
                {
                    Game1.Ctt.cPtc.DrawR(this.ptp2.RealPos, scalePrm * Res.W, Game1.sbBltA);
                }
            }
        }

        /// <summary>
        /// SpriteBatch variant of slot 2, sharing ptp2, time2 and isTime2 with the overload above.
        /// </summary>
        private void Draw_2(Vector2 _p, SpriteBatch _sb)
        {
            if (this.ptp2 == null)
            {
                this.pRan.X = _p.X + (RanHlp.Flt(this.pEdMin_X, this.pEdMax_X) * Res.W);
                this.pRan.Y = _p.Y + (RanHlp.Flt(this.pEdMin_Y, this.pEdMax_Y) * Res.H);
                this.ptp2 = new Ptp.PtpOneTime(_p, this.pRan);
            }
            else
            {
                if (this.time2 < timeLmt)
                {
                    this.time2 += MovTimeHlp.TElps;
                }
                else
                {
                    // Setting this in either overload releases slot 3 in both, since the flags are
                    // shared.
                    this.isTime2 = true;
                }
                if (!this.ptp2.IsOver)
                {
                    this.ptp2.Update_Q(spd);
                }
                else
                {
                    this.ptp2 = null;
                }
                if (this.ptp2 != null)
                {
                    Game1.Ctt.cPtc.DrawR(this.ptp2.RealPos, scalePrm * Res.W, _sb);
                }
            }
        }

        /// <summary>
        /// Slot 3 is released by isTime2 and in turn releases slot 4 through isTime3.
        /// </summary>
        private void Draw_3(Vector2 _p)
        {
            if (this.ptp3 == null)
            {
                this.pRan.X = _p.X + (RanHlp.Flt(this.pEdMin_X, this.pEdMax_X) * Res.W);
                this.pRan.Y = _p.Y + (RanHlp.Flt(this.pEdMin_Y, this.pEdMax_Y) * Res.H);
                this.ptp3 = new Ptp.PtpOneTime(_p, this.pRan);
            }
            else
            {
                if (this.time3 < timeLmt)
                {
                    this.time3 += MovTimeHlp.TElps;
                }
                else
                {
                    // From this call on, Draw also runs slot 4 every frame.
                    this.isTime3 = true;
                }
                if (!this.ptp3.IsOver)
                {
                    this.ptp3.Update_Q(spd);
                }
                else
                {
                    // Replacement happens on the next call with a new random end point.
                    this.ptp3 = null;
                }
                if (this.ptp3 != null)
                {
                    Game1.Ctt.cPtc.DrawR(this.ptp3.RealPos, scalePrm * Res.W, Game1.sbBltA);
                }
            }
        }

        /// <summary>
        /// SpriteBatch variant of slot 3. Only the target batch of DrawR differs.
        /// </summary>
        private void Draw_3(Vector2 _p, SpriteBatch _sb)
        {
            if (this.ptp3 == null)
            {
                this.pRan.X = _p.X + (RanHlp.Flt(this.pEdMin_X, this.pEdMax_X) * Res.W);
                this.pRan.Y = _p.Y + (RanHlp.Flt(this.pEdMin_Y, this.pEdMax_Y) * Res.H);
                this.ptp3 = new Ptp.PtpOneTime(_p, this.pRan);
            }
            else
            {
                if (this.time3 < timeLmt)
                {
                    this.time3 += MovTimeHlp.TElps;
                }
                else
                {
                    this.isTime3 = true;
                }
                if (!this.ptp3.IsOver)
                {
                    this.ptp3.Update_Q(spd);
                }
                else
                {
                    this.ptp3 = null;
                }
                if (this.ptp3 != null)
                {
                    Game1.Ctt.cPtc.DrawR(this.ptp3.RealPos, scalePrm * Res.W, _sb);
                }
            }
        }

        /// <summary>
        /// Slot 4 is released by isTime3 and sets isTime4 for slot 5.
        /// </summary>
        private void Draw_4(Vector2 _p)
        {
            if (this.ptp4 == null)
            {
                this.pRan.X = _p.X + (RanHlp.Flt(this.pEdMin_X, this.pEdMax_X) * Res.W);
                this.pRan.Y = _p.Y + (RanHlp.Flt(this.pEdMin_Y, this.pEdMax_Y) * Res.H);
                this.ptp4 = new Ptp.PtpOneTime(_p, this.pRan);
            }
            else
            {
                if (this.time4 < timeLmt)
                {
                    this.time4 += MovTimeHlp.TElps;
                }
                else
                {
                    // The clock stops growing here because the add is skipped once time4 reaches
                    // timeLmt.
                    this.isTime4 = true;
                }
                if (!this.ptp4.IsOver)
                {
                    this.ptp4.Update_Q(spd);
                }
                else
                {
                    this.ptp4 = null;
                }
                if (this.ptp4 != null)
                {
                    Game1.Ctt.cPtc.DrawR(this.ptp4.RealPos, scalePrm * Res.W, Game1.sbBltA);
                }
            }
        }

        /// <summary>
        /// SpriteBatch variant of slot 4, on the same ptp4 and time4.
        /// </summary>
        private void Draw_4(Vector2 _p, SpriteBatch _sb)
        {
            if (this.ptp4 == null)
            {
                this.pRan.X = _p.X + (RanHlp.Flt(this.pEdMin_X, this.pEdMax_X) * Res.W);
                this.pRan.Y = _p.Y + (RanHlp.Flt(this.pEdMin_Y, this.pEdMax_Y) * Res.H);
                this.ptp4 = new Ptp.PtpOneTime(_p, this.pRan);
            }
            else
            {
                if (this.time4 < timeLmt)
                {
                    this.time4 += MovTimeHlp.TElps;
                }
                else
                {
                    this.isTime4 = true;
                }
                if (!this.ptp4.IsOver)
                {
                    this.ptp4.Update_Q(spd);
                }
                else
                {
                    this.ptp4 = null;
                }
                if (this.ptp4 != null)
                {
                    Game1.Ctt.cPtc.DrawR(this.ptp4.RealPos, scalePrm * Res.W, _sb);
                }
            }
        }

        /// <summary>
        /// Slot 5 is released by isTime4 and sets isTime5 for slot 6.
        /// </summary>
        private void Draw_5(Vector2 _p)
        {
            if (this.ptp5 == null)
            {
                this.pRan.X = _p.X + (RanHlp.Flt(this.pEdMin_X, this.pEdMax_X) * Res.W);
                this.pRan.Y = _p.Y + (RanHlp.Flt(this.pEdMin_Y, this.pEdMax_Y) * Res.H);
                this.ptp5 = new Ptp.PtpOneTime(_p, this.pRan);
            }
            else
            {
                if (this.time5 < timeLmt)
                {
                    this.time5 += MovTimeHlp.TElps;
                }
                else
                {
                    // With a steady TElps this happens a fixed number of calls after slot 5 was
                    // first created, like every other flag.
                    this.isTime5 = true;
                }
                if (!this.ptp5.IsOver)
                {
                    this.ptp5.Update_Q(spd);
                }
                else
                {
                    this.ptp5 = null;
                }
                if (this.ptp5 != null)
                {
                    Game1.Ctt.cPtc.DrawR(this.ptp5.RealPos, scalePrm * Res.W, Game1.sbBltA);
                }
            }
        }

        /// <summary>
        /// SpriteBatch variant of slot 5.
        /// </summary>
        private void Draw_5(Vector2 _p, SpriteBatch _sb)
        {
            if (this.ptp5 == null)
            {
                this.pRan.X = _p.X + (RanHlp.Flt(this.pEdMin_X, this.pEdMax_X) * Res.W);
                this.pRan.Y = _p.Y + (RanHlp.Flt(this.pEdMin_Y, this.pEdMax_Y) * Res.H);
                this.ptp5 = new Ptp.PtpOneTime(_p, this.pRan);
            }
            else
            {
                if (this.time5 < timeLmt)
                {
                    this.time5 += MovTimeHlp.TElps;
                }
                else
                {
                    this.isTime5 = true;
                }
                if (!this.ptp5.IsOver)
                {
                    this.ptp5.Update_Q(spd);
                }
                else
                {
                    this.ptp5 = null;
                }
                if (this.ptp5 != null)
                {
                    Game1.Ctt.cPtc.DrawR(this.ptp5.RealPos, scalePrm * Res.W, _sb);
                }
            }
        }

        /// <summary>
        /// Slot 6 is released by isTime5 and sets isTime6 for slot 7.
        /// </summary>
        private void Draw_6(Vector2 _p)
        {
            if (this.ptp6 == null)
            {
                this.pRan.X = _p.X + (RanHlp.Flt(this.pEdMin_X, this.pEdMax_X) * Res.W);
                this.pRan.Y = _p.Y + (RanHlp.Flt(this.pEdMin_Y, this.pEdMax_Y) * Res.H);
                this.ptp6 = new Ptp.PtpOneTime(_p, this.pRan);
            }
            else
            {
                if (this.time6 < timeLmt)
                {
                    this.time6 += MovTimeHlp.TElps;
                }
                else
                {
                    this.isTime6 = true;
                }
                if (!this.ptp6.IsOver)
                {
                    this.ptp6.Update_Q(spd);
                }
                else
                {
                    // Only this slot's particle is dropped. The other slots keep running and no
                    // flag changes.
                    this.ptp6 = null;
                }
                if (this.ptp6 != null)
                {
                    Game1.Ctt.cPtc.DrawR(this.ptp6.RealPos, scalePrm * Res.W, Game1.sbBltA);
                }
            }
        }

        /// <summary>
        /// SpriteBatch variant of slot 6.
        /// </summary>
        private void Draw_6(Vector2 _p, SpriteBatch _sb)
        {
            if (this.ptp6 == null)
            {
                this.pRan.X = _p.X + (RanHlp.Flt(this.pEdMin_X, this.pEdMax_X) * Res.W);
                this.pRan.Y = _p.Y + (RanHlp.Flt(this.pEdMin_Y, this.pEdMax_Y) * Res.H);
                this.ptp6 = new Ptp.PtpOneTime(_p, this.pRan);
            }
            else
            {
                if (this.time6 < timeLmt)
                {
                    this.time6 += MovTimeHlp.TElps;
                }
                else
                {
                    this.isTime6 = true;
                }
                if (!this.ptp6.IsOver)
                {
                    this.ptp6.Update_Q(spd);
                }
                else
                {
                    this.ptp6 = null;
                }
                if (this.ptp6 != null)
                {
                    Game1.Ctt.cPtc.DrawR(this.ptp6.RealPos, scalePrm * Res.W, _sb);
                }
            }
        }

        /// <summary>
        /// Slot 7 sets isTime7, the last flag in the chain, which releases slot 8.
        /// </summary>
        private void Draw_7(Vector2 _p)
        {
            if (this.ptp7 == null)
            {
                this.pRan.X = _p.X + (RanHlp.Flt(this.pEdMin_X, this.pEdMax_X) * Res.W);
                this.pRan.Y = _p.Y + (RanHlp.Flt(this.pEdMin_Y, this.pEdMax_Y) * Res.H);
                this.ptp7 = new Ptp.PtpOneTime(_p, this.pRan);
            }
            else
            {
                if (this.time7 < timeLmt)
                {
                    this.time7 += MovTimeHlp.TElps;
                }
                else
                {
                    this.isTime7 = true;
                }
                if (!this.ptp7.IsOver)
                {
                    this.ptp7.Update_Q(spd);
                }
                else
                {
                    this.ptp7 = null;
                }
                if (this.ptp7 != null)
                {
                    Game1.Ctt.cPtc.DrawR(this.ptp7.RealPos, scalePrm * Res.W, Game1.sbBltA);
                }
            }
        }

        /// <summary>
        /// SpriteBatch variant of slot 7.
        /// </summary>
        private void Draw_7(Vector2 _p, SpriteBatch _sb)
        {
            if (this.ptp7 == null)
            {
                this.pRan.X = _p.X + (RanHlp.Flt(this.pEdMin_X, this.pEdMax_X) * Res.W);
                this.pRan.Y = _p.Y + (RanHlp.Flt(this.pEdMin_Y, this.pEdMax_Y) * Res.H);
                this.ptp7 = new Ptp.PtpOneTime(_p, this.pRan);
            }
            else
            {
                if (this.time7 < timeLmt)
                {
                    this.time7 += MovTimeHlp.TElps;
                }
                else
                {
                    this.isTime7 = true;
                }
                if (!this.ptp7.IsOver)
                {
                    this.ptp7.Update_Q(spd);
                }
                else
                {
                    this.ptp7 = null;
                }
                if (this.ptp7 != null)
                {
                    Game1.Ctt.cPtc.DrawR(this.ptp7.RealPos, scalePrm * Res.W, _sb);
                }
            }
        }

        /// <summary>
        /// Slot 8 runs the same create, update and draw sequence. It advances time8 up to timeLmt
        /// but sets no flag, since no slot comes after it.
        /// </summary>
        private void Draw_8(Vector2 _p)
        {
            if (this.ptp8 == null)
            {
                this.pRan.X = _p.X + (RanHlp.Flt(this.pEdMin_X, this.pEdMax_X) * Res.W);
                this.pRan.Y = _p.Y + (RanHlp.Flt(this.pEdMin_Y, this.pEdMax_Y) * Res.H);
                this.ptp8 = new Ptp.PtpOneTime(_p, this.pRan);
            }
            else
            {
                if (this.time8 < timeLmt)
                {
                    this.time8 += MovTimeHlp.TElps;
                }
                if (!this.ptp8.IsOver)
                {
                    this.ptp8.Update_Q(spd);
                }
                else
                {
                    // As with the other slots, the next call creates a new particle at the
                    // caller's current point.
                    this.ptp8 = null;
                }
                if (this.ptp8 != null)
                {
                    Game1.Ctt.cPtc.DrawR(this.ptp8.RealPos, scalePrm * Res.W, Game1.sbBltA);
                }
            }
        }

        /// <summary>
        /// SpriteBatch variant of slot 8.
        /// </summary>
        private void Draw_8(Vector2 _p, SpriteBatch _sb)
        {
            if (this.ptp8 == null)
            {
                this.pRan.X = _p.X + (RanHlp.Flt(this.pEdMin_X, this.pEdMax_X) * Res.W);
                this.pRan.Y = _p.Y + (RanHlp.Flt(this.pEdMin_Y, this.pEdMax_Y) * Res.H);
                this.ptp8 = new Ptp.PtpOneTime(_p, this.pRan);
            }
            else
            {
                if (this.time8 < timeLmt)
                {
                    this.time8 += MovTimeHlp.TElps;
                }
                if (!this.ptp8.IsOver)
                {
                    this.ptp8.Update_Q(spd);
                }
                else
                {
                    this.ptp8 = null;
                }
                if (this.ptp8 != null)
                {
                    Game1.Ctt.cPtc.DrawR(this.ptp8.RealPos, scalePrm * Res.W, _sb);
                }
            }
        }

        /// <summary>
        /// Slot 1 runs on every call. Each later slot runs only once the flag of the slot before it
        /// is set. Each flag is read after the previous slot has run in the same call, so a slot
        /// can be created in the same call its predecessor's flag turns true. With TElps fixed at
        /// 0.016, each slot starts 5 calls after the one before it, so slot 8 is created on call
        /// 36.
        /// </summary>
        public void Draw(Vector2 _p)
        {
            this.Draw_1(_p);
            if (this.isTime1)
            {
                this.Draw_2(_p);
            }
            if (this.isTime2)
            {
                this.Draw_3(_p);
            }
            if (this.isTime3)
            {
                this.Draw_4(_p);
            }
            if (this.isTime4)
            {
                this.Draw_5(_p);
            }
            if (this.isTime5)
            {
                this.Draw_6(_p);
            }
            if (this.isTime6)
            {
                this.Draw_7(_p);
            }
            if (this.isTime7)
            {
                this.Draw_8(_p);
            }
        }

        /// <summary>
        /// Same ordering as the one-argument Draw, drawing into _sb. Calling both overloads on one
        /// instance in the same frame advances every active slot twice.
        /// </summary>
        public void Draw(Vector2 _p, SpriteBatch _sb)
        {
            this.Draw_1(_p, _sb);
            if (this.isTime1)
            {
                this.Draw_2(_p, _sb);
            }
            if (this.isTime2)
            {
                this.Draw_3(_p, _sb);
            }
            if (this.isTime3)
            {
                this.Draw_4(_p, _sb);
            }
            if (this.isTime4)
            {
                this.Draw_5(_p, _sb);
            }
            if (this.isTime5)
            {
                this.Draw_6(_p, _sb);
            }
            if (this.isTime6)
            {
                this.Draw_7(_p, _sb);
            }
            if (this.isTime7)
            {
                this.Draw_8(_p, _sb);
            }
        }
    }
}
