/*
 * Draws bursts of small colored particles that shrink as they fly from a position to random nearby
 * points. The work is split across three layers. FACtrlPtcType1 alternates two FACtrlPtcType1_Sub
 * emitters. Each emitter starts up to three FACtrlPtcType1_Sub_Sub particles across calls while
 * _decrease is positive. Each emitter resets itself once its last particle has shrunk to the
 * limit, and the controller resets one emitter whenever both have started their last particle, so
 * the two leapfrog. Once the enemy HP passed in reaches zero, the controller runs on until
 * accumulated elapsed time passes 0.1 and then stops until Init.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._043_FA.Ptc._1
{
    public class FACtrlPtcType1
    {
        /// <summary>
        /// The two emitters take turns. ptc1 runs alone until its last slot starts, then both run
        /// until ptc2's last slot starts, at which point ptc1 is reset and the roles swap.
        /// </summary>
        FACtrlPtcType1_Sub ptc1 = new FACtrlPtcType1_Sub();
        FACtrlPtcType1_Sub ptc2 = new FACtrlPtcType1_Sub();

        /// <summary>
        /// Elapsed time is added to ptcPrm only while the HP passed to Draw is zero or below. Once
        /// it exceeds ptcPrmLmt, isOver blocks all drawing until Init.
        /// </summary>
        float ptcPrm = 0f;
        float ptcPrmLmt = 0.1f;
        bool isOver = false;

        public void Init()
        {
            ptcPrm = 0f;
            isOver = false;
            ptc1.Init();
            ptc2.Init();
        }

        public void Draw(Vector2 _pos, float _decrease, float _enyHp)
        {
            if (isOver) { return;}

            // The check runs before time is added, so the call that pushes ptcPrm past 0.1 still
            // draws, and so does the next call. Only the call after that returns early.
            if (ptcPrm > ptcPrmLmt) isOver = true;

            if (_enyHp <= 0f) ptcPrm += MovTimeHlp.TElps;

            // When neither emitter has started its last particle, only ptc1 draws, so it alone
            // starts its slots.
            if (!ptc1.IsStartPtc_Last && !ptc2.IsStartPtc_Last) { ptc1.Draw(_pos,_decrease); }
            else if (ptc1.IsStartPtc_Last && !ptc2.IsStartPtc_Last) 
            {
                ptc1.Draw(_pos,_decrease);
                ptc2.Draw(_pos,_decrease);

                // This is checked after drawing because ptc2.Draw may just have started its own
                // last slot. When both are on their last particle, ptc1 is reset so it can begin a
                // fresh burst while ptc2 finishes.
                if (ptc1.IsStartPtc_Last && ptc2.IsStartPtc_Last)
                {
                    ptc1.Init();
                }
            }
            else if (!ptc1.IsStartPtc_Last && ptc2.IsStartPtc_Last)
            {
                ptc1.Draw(_pos,_decrease);
                ptc2.Draw(_pos,_decrease);

                if (ptc1.IsStartPtc_Last && ptc2.IsStartPtc_Last)
                {
                    // This mirrors the branch above with the roles swapped.
                    ptc2.Init();
                }
            }
        }
    }

    /// <summary>
    /// An emitter with three particle slots. isStartPtc marks the active slots. ptc holds each
    /// slot's particle, which is created on the slot's first draw. IsStartPtc_Last tells the
    /// controller whether the third slot has started.
    /// </summary>
    public class FACtrlPtcType1_Sub
    {
        const int ptcCount = 3;

        Vector2 ptcSpd = 600f * Res.V2;
 
        FACtrlPtcType1_Sub_Sub[] ptc = new FACtrlPtcType1_Sub_Sub[ptcCount];
        bool ptcIsOver = false;

        bool[] isStartPtc = new bool[ptcCount];
        public bool IsStartPtc_Last { get { return this.isStartPtc[this.isStartPtc.Length - 1]; } }

        /// <summary>
        /// This scratch end point is reused for every new particle. It is passed by value, since
        /// Vector2 is a struct.
        /// </summary>
        Vector2 edPos = Vector2.Zero;

        /// <summary>
        /// Init is also called from Draw once the last particle has shrunk away, which makes
        /// IsStartPtc_Last false again.
        /// </summary>
        public void Init()
        {
            ptcIsOver = false;
            
            for (int c = 0; c < ptcCount; c++)
            {
                ptc[c] = null;
                this.isStartPtc[c] = false;
            }
        }

        public void Draw(Vector2 _pBltPos, float _decrease)
        {
            if (!ptcIsOver)
            {
                for (int c = 0; c < ptcCount; c++)
                {
                    if (isStartPtc[c])
                        Draw_Sub_Normal_Ptc(_pBltPos, c);

                }

                // The emitter counts as finished once the third particle's Scale has dropped to
                // ScalseLimit or below, which happens right after that particle's final draw.
                if (ptc[ptcCount - 1] != null)
                    if (ptc[ptcCount - 1].Scale <= ptc[ptcCount - 1].ScalseLimit)
                        ptcIsOver = true;
            }

            if (ptcIsOver) this.Init();

            // While _decrease is positive, each call starts new slots, and started slots are first
            // drawn on the following call. Trace from Init: call 1 draws nothing and starts slot
            // 0, then slot 1 in the loop. Call 2 draws slots 0 and 1 and starts slot 2. Call 3
            // draws all three.
            if (_decrease > 0f)
            {
                if (!isStartPtc[0]) isStartPtc[0] = true;
                for (int c = 0; c < ptcCount - 1; c++)
                {
                    if (isStartPtc[c] && !isStartPtc[c + 1])
                    {
                        isStartPtc[c + 1] = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A random end point within ±20 of the position is computed, scaled by Res.W and Res.H. It
        /// is used only when the slot has no particle yet, so an existing particle keeps its own
        /// path.
        /// </summary>
        void Draw_Sub_Normal_Ptc(Vector2 _pBltPos, int _i)
        {
            edPos.X = _pBltPos.X + RanHlp.Flt(-20f, 20f) * Res.W;
            edPos.Y = _pBltPos.Y + RanHlp.Flt(-20f, 20f) * Res.H;
            if (ptc[_i] == null)
                ptc[_i] = new FACtrlPtcType1_Sub_Sub(_pBltPos, edPos, this.ptcSpd);
            ptc[_i].Draw();
        }
    }


    /// <summary>
    /// A single particle. It moves from a start point to an end point through Ptp.PtpOneTime and
    /// stops moving once both axes have reached the end. It is drawn at a shrinking scale until
    /// Scale falls below ScalseLimit.
    /// </summary>
    public class FACtrlPtcType1_Sub_Sub
    {
        public Vector2 EndPos;

        Vector2 Spd;

        public bool IsReachPosX = false;
        public bool IsReachPosY = false;

        EPosRelation posRelX;
        EPosRelation posRelY;

        Ptp.PtpOneTime ptp;

        public Vector2 RealPos = Vector2.Zero;
        public float Scale = 0.8f * Res.W;
        public float ScalseLimit { get { return 0.15f * Res.W; } }

        float scaleDecreasePrm = 0.04f * Res.W;

        public int CNum = -1;

        public FACtrlPtcType1_Sub_Sub(Vector2 _pBg, Vector2 _pEd, Vector2 _spd)
        {
            // CNum picks the color. 0, 1 and 2 select DrawR, DrawG and DrawB in Draw. Any other
            // value draws nothing, though the scale still shrinks.
            CNum = RanHlp.Int(0, 3);

            Init(_pBg,_pEd,_spd);
        }

        public void Init(Vector2 _pBg, Vector2 _pEd, Vector2 _spd)
        {
            EndPos = _pEd;
            Spd = _spd;

            IsReachPosX = false;
            IsReachPosY = false;

            // A new path object is built on every Init, so calling Init again restarts the
            // movement from _pBg.
            this.ptp = new Ptp.PtpOneTime(_pBg, _pEd);

            CheckPosRelation(_pBg, _pEd);
        }

        /// <summary>
        /// Records for each axis whether the coordinate must grow, shrink or already matches. The
        /// reach checks use this to know which side of EndPos counts as passed.
        /// </summary>
        void CheckPosRelation(Vector2 _pBg, Vector2 _pEd)
        {
            if      (_pEd.X > _pBg.X) this.posRelX = EPosRelation.BgPos_To_EdPos;
            else if (_pBg.X > _pEd.X) this.posRelX = EPosRelation.EdPos_To_BgPos;
            else                      this.posRelX = EPosRelation.Equal;

            if      (_pEd.Y > _pBg.Y) this.posRelY = EPosRelation.BgPos_To_EdPos;
            else if (_pBg.Y > _pEd.Y) this.posRelY = EPosRelation.EdPos_To_BgPos;
            else                      this.posRelY = EPosRelation.Equal;
        }

        public void Draw()
        {
            // The position comes from the path object on every call until both axes report
            // reached. The checks then clamp any overshoot to EndPos.
            if (!IsReachPosX || !IsReachPosY)
            { 
                RealPos = this.ptp.Update_always(this.Spd, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);

                Update_CheckX();

                Update_CheckY();
            }


            // Ignoring float rounding, in units of Res.W, scales 0.8, 0.76 and so on down to 0.16
            // are drawn, 17 draws in all. Scale then becomes 0.12, which is below 0.15, so drawing
            // ends.
            if (Scale >= ScalseLimit)
            {
                switch (CNum)
                {
                    case 0:
                        Game1.Ctt.cPtc.DrawR(RealPos, this.Scale, Game1.sbBltA);
                        break;
                    case 1:
                        Game1.Ctt.cPtc.DrawG(RealPos, this.Scale, Game1.sbBltA);
                        break;
                    case 2:
                        Game1.Ctt.cPtc.DrawB(RealPos, this.Scale, Game1.sbBltA);
                        break;
                }

                Scale -= scaleDecreasePrm;
            }
        }

        void Update_CheckX()
        {
            switch (this.posRelX)
            {
                // When moving toward larger X, the axis is reached once RealPos.X is at or past
                // EndPos.X, and the overshoot is clamped.
                case EPosRelation.BgPos_To_EdPos:
                    if ((RealPos.X - EndPos.X) >= 0f)
                    {
                        RealPos.X = EndPos.X;
                        this.IsReachPosX = true;
                    }
                    break;

                case EPosRelation.EdPos_To_BgPos:
                    if ((EndPos.X - RealPos.X) >= 0f)
                    {
                        RealPos.X = EndPos.X;
                        this.IsReachPosX = true;
                    }
                    break;

                // When start and end X are equal, the axis counts as reached on the first update.
                default:
                    RealPos.X = EndPos.X;
                    this.IsReachPosX = true;
                    break;
            }
        }

        /// <summary>
        /// Applies the same rules as Update_CheckX to the Y axis.
        /// </summary>
        void Update_CheckY()
        {
            switch (this.posRelY)
            {
                case EPosRelation.BgPos_To_EdPos:
                    if ((RealPos.Y - EndPos.Y) >= 0f)
                    {
                        RealPos.Y = EndPos.Y;
                        this.IsReachPosY = true;
                    }
                    break;

                case EPosRelation.EdPos_To_BgPos:
                    if ((EndPos.Y - RealPos.Y) >= 0f)
                    {
                        RealPos.Y = EndPos.Y;
                        this.IsReachPosY = true;
                    }
                    break;

                default:
                    RealPos.Y = EndPos.Y;
                    this.IsReachPosY = true;
                    break;
            }
        }
    }
}
