/*
 * A meteor effect whose spray and body settings are all set from outside after construction,
 * through properties. Update advances the effect by the amount passed in, and Draw only renders on
 * Game1.sbBltA, so the two can run at different rates. Spray points are released one by one around
 * the first body point, then move along a direction from the Cir.c0360 tables, drift by their
 * inertia and shrink. Update leaves the body positions where the caller put them, and a spray
 * point at Vector2.Zero counts as not yet released. Draw shows body points only while part of the
 * spray is still unreleased, and shows fewer of them as more is released.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace RalriNix._00_Hlp.Effect2D.Ptc
{
    public class Ptc2D_Meteor2
    {
        /// <summary>
        /// This limit belongs to each Ptc2D_Meteor2; its own UpdateBPCountLmt decides how many
        /// body points it draws.
        /// </summary>
        private int intBPCountLmt = 0;

        float fTimePrm = 0;
        float fTimePrmItv = 0.005f;

        #region field

        /// <summary>
        /// Per-spray falling term, which grows on each Update by the step times FBPMovePrmX times
        /// FSPGPrm once the spray is moving.
        /// </summary>
        internal float[] fSPG;

        #endregion

        #region 特效发射欠点

        private int intSPCount = 0;

        /// <summary>
        /// Number of spray points. V2SPStartPos, FSPScale, IntSPRanRo, FSPRanSpd, V2SpRanPos, FSPG
        /// and FSPRanInertiaX each need at least this many entries.
        /// </summary>
        public int IntSPCount
        {
            get { return intSPCount; }
            set { intSPCount = value; }
        }

        public float[] FSPG
        {
            get { return fSPG; }
            set { fSPG = value; }
        }


        private int intSPEndRo = 0;

        public int IntSPEndRo
        {
            get { return intSPEndRo; }
            set { intSPEndRo = value; }
        }

        private float fSPMinSize = 0;

        public float FSPMinSize
        {
            get { return fSPMinSize; }
            set { fSPMinSize = value; }
        }

        private float fSPMaxSize = 0;

        public float FSPMaxSize
        {
            get { return fSPMaxSize; }
            set { fSPMaxSize = value; }
        }

        private float fSPOriginPrm = 0;

        public float FSPOriginPrm
        {
            get { return fSPOriginPrm; }
            set { fSPOriginPrm = value; }
        }

        private float fSPGPrm = 0;

        public float FSPGPrm
        {
            get { return fSPGPrm; }
            set { fSPGPrm = value; }
        }

        private float fSPMaxRanPos = 0;

        public float FSPMaxRanPos
        {
            get { return fSPMaxRanPos; }
            set { fSPMaxRanPos = value; }
        }


                                              

        /// <summary>
        /// Vector2.Zero marks a spray that is not yet released, so an array filled with zeros makes
        /// every spray start from its spawn offset.
        /// </summary>
        private Vector2[] v2SPStartPos = null;

        public Vector2[] V2SPStartPos
        {
            get { return v2SPStartPos; }
            set { v2SPStartPos = value; }
        }

        private float[] fSPScale = null;

        public float[] FSPScale
        {
            get { return fSPScale; }
            set { fSPScale = value; }
        }

        /// <summary>
        /// Per-spray index into the Cir.c0360 x and y tables, which chooses that spray's direction
        /// of travel.
        /// </summary>
        private int[] intSPRanRo = null;

        public int[] IntSPRanRo
        {
            get { return intSPRanRo; }
            set { intSPRanRo = value; }
        }

        private float[] fSPRanSpd = null;

        public float[] FSPRanSpd
        {
            get { return fSPRanSpd; }
            set { fSPRanSpd = value; }
        }

        /// <summary>
        /// Spawn offset from the first body point; on release X is scaled by Res.W and Y by Res.H.
        /// </summary>
        private Vector2[] v2SpRanPos = null;

        public Vector2[] V2SpRanPos
        {
            get { return v2SpRanPos; }
            set { v2SpRanPos = value; }
        }

        /// <summary>
        /// Extra sideways movement per unit of step, with no resolution scaling.
        /// </summary>
        private float[] fSPRanInertiaX = null;

        public float[] FSPRanInertiaX
        {
            get { return fSPRanInertiaX; }
            set { fSPRanInertiaX = value; }
        }

        private Color colorSP = Color.White;

        public Color ColorSP
        {
            get { return colorSP; }
            set { colorSP = value; }
        }

        #endregion

        #region 背景发射欠点

        /// <summary>
        /// Number of body points. It must be nonzero and no larger than IntSPCount, because
        /// UpdateBPCountLmt divides by it and steps by the quotient.
        /// </summary>
        private int intBPCount = 0;

        public int IntBPCount
        {
            get { return intBPCount; }
            set { intBPCount = value; }
        }

        private float fBPMaxX = 0;

        public float FBPMaxX
        {
            get { return fBPMaxX; }
            set { fBPMaxX = value; }
        }

        private float fBPMinX = 0;

        public float FBPMinX
        {
            get { return fBPMinX; }
            set { fBPMinX = value; }
        }


        private float fBPMaxY = 0;

        public float FBPMaxY
        {
            get { return fBPMaxY; }
            set { fBPMaxY = value; }
        }

        private float fBPMinY = 0;

        public float FBPMinY
        {
            get { return fBPMinY; }
            set { fBPMinY = value; }
        }


        private float fBPMovePrmX;

        public float FBPMovePrmX
        {
            get { return fBPMovePrmX; }
            set { fBPMovePrmX = value; }
        }

        private float fBPMovePrmY;

        public float FBPMovePrmY
        {
            get { return fBPMovePrmY; }
            set { fBPMovePrmY = value; }
        }

        private float fBPMinSize;

        public float FBPMinSize
        {
            get { return fBPMinSize; }
            set { fBPMinSize = value; }
        }

        private float fBPMaxSize;

        public float FBPMaxSize
        {
            get { return fBPMaxSize; }
            set { fBPMaxSize = value; }
        }


        /// <summary>
        /// Element 0 is the anchor around which sprays are released, and the array needs at least
        /// IntBPCount entries.
        /// </summary>
        private Vector2[] v2BPStartPos = null;

        public Vector2[] V2BPStartPos
        {
            get { return v2BPStartPos; }
            set { v2BPStartPos = value; }
        }

        private Vector2 v2BPStartPosPrm = Vector2.Zero;

        public Vector2 V2BPStartPosPrm
        {
            get { return v2BPStartPosPrm; }
            set { v2BPStartPosPrm = value; }
        }

        private Color colorBP = Color.White;

        public Color ColorBP
        {
            get { return colorBP; }
            set { colorBP = value; }
        }

        #endregion


        public Ptc2D_Meteor2(int intSPCount)
        {
            fTimePrm = 0f;
            fTimePrmItv = 0.005f;

            // This assigns the constructor parameter, which shares the field's name, so the field
            // stays 0; set IntSPCount after construction.
            intSPCount = 0;
            intSPEndRo = 0;
            fSPMinSize = 0;
            fSPMaxSize = 0;
            fSPOriginPrm = 0;
            fSPGPrm = 0;
            fSPMaxRanPos = 0;
            v2SPStartPos = null;
            fSPScale = null;
            intSPRanRo = null;
            fSPRanSpd = null;
            v2SpRanPos = null;
            fSPG = null;
            fSPRanInertiaX = null;
            colorSP = Color.White;

            intBPCount = 0;
            fBPMaxX = 0;
            fBPMinX = 0;
            fBPMaxY = 0;
            fBPMinY = 0;
            fBPMovePrmX = 0;
            fBPMovePrmY = 0;
            fBPMinSize = 0;
            fBPMaxSize = 0;
            v2BPStartPos = null;
            v2BPStartPosPrm = Vector2.Zero;
            colorBP = Color.White;
        }

        /// <summary>
        /// Advances the release clock and every released spray by _movFctPerSec; body points are
        /// not moved here.
        /// </summary>
        public void Update(float _movFctPerSec)
        {
            fTimePrm += _movFctPerSec;

            for (int i = 0; i < intSPCount; i++)
            {
                // With a step of 0.01 per call, sprays 0 and 1 are released on the first call
                // (0.01 > 0 and 0.01 > 0.005). Spray 2 waits for the second call, since 0.01 is
                // not greater than 0.01, so about two sprays are released per call.
                if (fTimePrm > i * fTimePrmItv)
                {
                    // The release call only places the spray; it starts moving on the following
                    // call.
                    if (v2SPStartPos[i] == Vector2.Zero)
                    {
                        v2SPStartPos[i].X = v2BPStartPos[0].X + v2SpRanPos[i].X * Res.W;
                        v2SPStartPos[i].Y = v2BPStartPos[0].Y + v2SpRanPos[i].Y * Res.H;
                    }
                    else
                    {
                        v2SPStartPos[i].X += _movFctPerSec * Cir.c0360.x[intSPRanRo[i]] * fSPRanSpd[i] * Res.W;
                        // For the same table entry and speed, vertical movement is ten times the
                        // horizontal movement.
                        v2SPStartPos[i].Y += _movFctPerSec * Cir.c0360.y[intSPRanRo[i]] * fSPRanSpd[i] * 10 * Res.H;
                        fSPG[i] += _movFctPerSec * fBPMovePrmX * fSPGPrm;
                        v2SPStartPos[i].X += _movFctPerSec * fSPRanInertiaX[i];
                        // Scale keeps falling with no floor. Once it is under 0.34, Draw hides the
                        // spray, while Update keeps moving it.
                        fSPScale[i] -= _movFctPerSec * fSPOriginPrm;
                    }
                }
            }

        }



        /// <summary>
        /// Renders only and changes no state, so repeated calls in one frame draw the same picture.
        /// </summary>
        public void Draw(SpriteBatch _sb)
        {
            for (int i = 0; i < intSPCount; i++)
            {
                // The threshold here is 0.34 with no resolution factor.
                if (v2SPStartPos[i] != Vector2.Zero) if (fSPScale[i] >= 0.34f ) Game1.Ctt.cPtc.DrawR(v2SPStartPos[i], fSPScale[i],Game1.sbBltA);
            }

            UpdateBPCountLmt();
            for (int i = 0; i < intBPCountLmt; i++)
            {
                // Body points are drawn at scale Res.W.
                Game1.Ctt.cPtc.DrawR(v2BPStartPos[i], 1f * Res.W,Game1.sbBltA);
            }

        }

        private void UpdateBPCountLmt()
        {
            // Example: IntSPCount 200 and IntBPCount 20 give a step of 10. With sprays 0 to 155
            // released, the checks at 200 (which looks at spray 199) and at 190 down to 160 find
            // nothing, while 150 is released, so the limit is 20 − 150/100 = 19. With spray 199
            // released the limit is 0, and with none released it keeps its last value.
            for (int i = intSPCount; i >= 0; i -= Convert.ToInt32(intSPCount / IntBPCount))
                if ((i == intSPCount && v2SPStartPos[intSPCount - 1] != Vector2.Zero))
                {
                    intBPCountLmt = 0;
                    break;
                }
                else if ((i != intSPCount) && v2SPStartPos[i] != Vector2.Zero)
                {
                    intBPCountLmt = (IntBPCount - Convert.ToInt32(i / 100));
                    break;
                }
        }
    }
}
