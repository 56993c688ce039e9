/*
 * Simulates a particle burst in which big particles fall while small particles are released one at
 * a time around the first big particle, then fly out, drift and shrink. Callers supply all arrays
 * and tuning values through the properties. Update advances time, positions, the FSPG values and
 * scales. Draw shows small particles that have been placed and are still large enough, then works
 * out from release progress how many big particles to draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._00_Hlp.Effect2D.Ptc
{
    public class Ptc2D_Meteor3
    {
        //<<BaseProperties>>
        internal float[] fSPG;
        int intSPCount;
        int intSPEndRo;
        float fSPMinSize;
        float fSPMaxSize;
        float fSPOriginPrm;
        float fSPGPrm;
        float fSPMaxRanPos;
        Vector2[] v2SPStartPos;
        float[] fSPScale;
        int[] intSPRanRo;
        float[] fSPRanSpd;
        Vector2[] v2SpRanPos;
        float[] fSPRanInertiaX;
        int intBPCount;
        float fBPMaxX;
        float fBPMinX;
        float fBPMaxY;
        float fBPMinY;
        float fBPMovePrmX;
        float fBPMovePrmY;
        float fBPMinSize;
        float fBPMaxSize;
        Vector2[] v2BPStartPos;
        Vector2 v2BPStartPosPrm;
        Color colorSP;
        Color colorBP;
        /// <summary>
        /// Time summed from Update's step. Small particle i is released once this value exceeds i
        /// times fTimePrmItv.
        /// </summary>
        float fTimePrm;
        float fTimePrmItv;
        /// <summary>
        /// Each instance keeps its own value. Draw recomputes it just before using it.
        /// </summary>
        int intBPCountLmt = 0;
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
        public int IntSPEndRo
        {
            get { return intSPEndRo; }
            set { intSPEndRo = value; }
        }
        public float FSPMinSize
        {
            get { return fSPMinSize; }
            set { fSPMinSize = value; }
        }
        public float FSPMaxSize
        {
            get { return fSPMaxSize; }
            set { fSPMaxSize = value; }
        }
        public float FSPOriginPrm
        {
            get { return fSPOriginPrm; }
            set { fSPOriginPrm = value; }
        }
        public float FSPGPrm
        {
            get { return fSPGPrm; }
            set { fSPGPrm = value; }
        }
        public float FSPMaxRanPos
        {
            get { return fSPMaxRanPos; }
            set { fSPMaxRanPos = value; }
        }
        public Vector2[] V2SPStartPos
        {
            get { return v2SPStartPos; }
            set
            {
                v2SPStartPos = value;
            }
        }
        public float[] FSPScale
        {
            get { return fSPScale; }
            set { fSPScale = value; }
        }
        public int[] IntSPRanRo
        {
            get { return intSPRanRo; }
            set { intSPRanRo = value; }
        }
        public float[] FSPRanSpd
        {
            get { return fSPRanSpd; }
            set { fSPRanSpd = value; }
        }
        public Vector2[] V2SpRanPos
        {
            get { return v2SpRanPos; }
            set { v2SpRanPos = value; }
        }
        public float[] FSPRanInertiaX
        {
            get { return fSPRanInertiaX; }
            set { fSPRanInertiaX = value; }
        }
        public int IntBPCount
        {
            get { return intBPCount; }
            set { intBPCount = value; }
        }
        public float FBPMaxX
        {
            get { return fBPMaxX; }
            set { fBPMaxX = value; }
        }
        public float FBPMinX
        {
            get { return fBPMinX; }
            set { fBPMinX = value; }
        }
        public float FBPMaxY
        {
            get { return fBPMaxY; }
            set { fBPMaxY = value; }
        }
        public float FBPMinY
        {
            get { return fBPMinY; }
            set { fBPMinY = value; }
        }
        public float FBPMovePrmX
        {
            get { return fBPMovePrmX; }
            set { fBPMovePrmX = value; }
        }
        public float FBPMovePrmY
        {
            get { return fBPMovePrmY; }
            set { fBPMovePrmY = value; }
        }
        public float FBPMinSize
        {
            get { return fBPMinSize; }
            set { fBPMinSize = value; }
        }
        public float FBPMaxSize
        {
            get { return fBPMaxSize; }
            set { fBPMaxSize = value; }
        }
        public Vector2[] V2BPStartPos
        {
            get { return v2BPStartPos; }
            set { v2BPStartPos = value; }
        }
        public Vector2 V2BPStartPosPrm
        {
            get { return v2BPStartPosPrm; }
            set { v2BPStartPosPrm = value; }
        }
        public Color ColorSP
        {
            get { return colorSP; }
            set { colorSP = value; }
        }
        public Color ColorBP
        {
            get { return colorBP; }
            set { colorBP = value; }
        }

        //<<Constructor>>
        public Ptc2D_Meteor3(int intSPCount)
        {
            // All counts start at zero and all arrays at null. Before Update or Draw, the caller
            // must assign the small-particle arrays with at least IntSPCount entries, plus
            // non-empty V2BPStartPos and FSPG.
            fTimePrm = 0;
            fTimePrmItv = 0.005f;
            this.intSPCount = 0;
            this.intSPEndRo = 0;
            this.fSPMinSize = 0;
            this.fSPMaxSize = 0;
            this.fSPOriginPrm = 0;
            this.fSPGPrm = 0;
            this.fSPMaxRanPos = 0;
            this.v2SPStartPos = null;
            this.fSPScale = null;
            this.intSPRanRo = null;
            this.fSPRanSpd = null;
            this.v2SpRanPos = null;
            this.fSPG = null;
            this.fSPRanInertiaX = null;
            this.colorSP = Color.White;

            this.intBPCount = 0;
            this.fBPMaxX = 0;
            this.fBPMinX = 0;
            this.fBPMaxY = 0;
            this.fBPMinY = 0;
            this.fBPMovePrmX = 0;
            this.fBPMovePrmY = 0;
            this.fBPMinSize = 0;
            this.fBPMaxSize = 0;
            this.v2BPStartPos = null;
            this.v2BPStartPosPrm = Vector2.Zero;
            this.colorBP = Color.White;
        }

        //<<Methods>>
        //Update
        public void Update(float _movFctPerSec)
        {
            // With fTimePrmItv 0.005 and a step of 0.016, particles 0 to 3 are released in the
            // first Update, and particle 99 in the 31st, once the total passes 0.495.
            fTimePrm += _movFctPerSec;
            //BigParticles.
            for (int j = 0; j < intBPCount; j++)
            {
                // Each big particle drops by 4.9 times the square of FSPG[0], which the loop below
                // keeps raising, so the fall speeds up. The first small particle's value drives
                // every big particle.
                V2BPStartPos[j].Y += 4.9f * FSPG[0] * FSPG[0] * HelperSystem.Res.W;
            }
            //SmallParticles.
            for (int i = 0; i < intSPCount; i++)
            {
                if (fTimePrm > i * fTimePrmItv)
                {
                    // A position of exactly Vector2.Zero marks a particle not yet placed. Draw
                    // skips such entries, and a moving particle that lands exactly on zero is
                    // placed again.
                    if (v2SPStartPos[i] == Vector2.Zero)
                    {
                        // On its first active Update a particle is only placed, at the first big
                        // particle plus its stored offset scaled by HelperSystem.Res.W and H.
                        // Movement starts on the next call.
                        v2SPStartPos[i].X = v2BPStartPos[0].X + v2SpRanPos[i].X * HelperSystem.Res.W;
                        v2SPStartPos[i].Y = v2BPStartPos[0].Y + v2SpRanPos[i].Y * HelperSystem.Res.H;
                    }
                    else
                    {
                        // Movement uses the entry at intSPRanRo[i] in HelperSystem.Cir.c0360 times
                        // the particle's speed, and the vertical part is multiplied by an extra
                        // 10.
                        v2SPStartPos[i].X += _movFctPerSec * HelperSystem.Cir.c0360.x[intSPRanRo[i]] * fSPRanSpd[i] * HelperSystem.Res.W;
                        v2SPStartPos[i].Y += _movFctPerSec * HelperSystem.Cir.c0360.y[intSPRanRo[i]] * fSPRanSpd[i] * 10 * HelperSystem.Res.H;
                        // FSPG[i] grows by step times fBPMovePrmX times fSPGPrm. Within this class
                        // only FSPG[0] is read back, by the big-particle loop.
                        FSPG[i] += _movFctPerSec * fBPMovePrmX * fSPGPrm;
                        v2SPStartPos[i].X += _movFctPerSec * fSPRanInertiaX[i];
                        // Scale shrinks linearly by fSPOriginPrm per unit of time. Below 0.34 Draw
                        // stops showing the particle, though Update keeps moving it.
                        fSPScale[i] -= _movFctPerSec * fSPOriginPrm;
                    }
                }
            }
        }

        //Draw.
        public void Draw(SpriteBatch _sb)
        {
            for (int i = 0; i < intSPCount; i++)
            {
                if (v2SPStartPos[i] != Vector2.Zero)
                {
                    if (fSPScale[i] >= 0.34f)
                    {
                        Game1.Ctt.cPtc.DrawR(v2SPStartPos[i], fSPScale[i], Game1.sbBltA);
                    }
                }
            }

            //update.
            UpdateBPCountLmt();
            // Only the first intBPCountLmt big particles are drawn, each at scale
            // HelperSystem.Res.W, so big particles drop off from the end of the array as more
            // small particles are released.
            for (int i = 0; i < intBPCountLmt; i++)
            {
                Game1.Ctt.cPtc.DrawR(v2BPStartPos[i], 1 * HelperSystem.Res.W, Game1.sbBltA);
            }

            if (HelperSystem.IsOutScr.Chk010(v2BPStartPos[0]))
            {
            }
        }

        //Update BigParticles Count Limit.
        void UpdateBPCountLmt()
        {
            // Walks checkpoints from intSPCount down in steps of intSPCount / IntBPCount and stops
            // at the first one already released. With 500 small and 5 big particles the
            // checkpoints are 500, 400, and so on down to 0. If particle 300 is out but 400 is
            // not, the limit is 5 - 300/100 = 2. If no checkpoint is out, the previous limit
            // stays. IntBPCount must be between 1 and intSPCount.
            for (int i = intSPCount; i >= 0; i -= Convert.ToInt32(intSPCount / IntBPCount))
            {
                if (i == intSPCount)
                {
                    // Checkpoint intSPCount stands for the last particle, index intSPCount - 1.
                    // Once it is out, no big particle is drawn.
                    if (v2SPStartPos[intSPCount - 1] != Vector2.Zero)
                    {
                        intBPCountLmt = 0;
                        return;
                    }
                }
                else
                {
                    if (v2SPStartPos[i] != Vector2.Zero)
                    {
                        // The divisor is 100 whatever the step. With 1000 small and 5 big
                        // particles, checkpoint 600 gives 5 - 6, and a negative limit draws no big
                        // particles.
                        intBPCountLmt = intBPCount - Convert.ToInt32(i / 100);
                        return;
                    }
                }
            }
        }
    }
}
