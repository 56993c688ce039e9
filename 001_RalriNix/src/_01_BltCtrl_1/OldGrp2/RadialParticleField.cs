/*
 * Builds a pool of 2000 particles that start at (240, 80) with random direction angles; each Draw
 * call releases one more of them, then draws and advances every released one. Init fills the
 * arrays through make360RandomPointCirqueRotation_9, so it must run before Draw, and the
 * constructor calls it. Three parallel arrays share index i: the particle, its negated angle in
 * radians, and its own step counter passed to Move3.
 */
using System;
using RalriNix._01_BltCtrl_1.OldGrp2;
using RalriNix._00_Hlp.Effect2D.Ptc;
using Particle2D = RalriNix._00_Hlp.Effect2D.Ptc.Ptc2D;
using Microsoft.Xna.Framework;

namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class RadialParticleField
    {
        //======================================================================
        //Static field...
        //======================================================================
        private const int particleMax1000_9 = 2000;
        //======================================================================
        //Class field...
        //======================================================================
        private Particle2D[] particle2D_1000_9;
        private float[] floatRan360Rotation_1000_9;
        /// <summary>
        /// Per-particle step counter fed to Move3, advanced by 2 per Draw and wrapped back to 0.
        /// </summary>
        private int[] particle2D_1000_9_t;
        /// <summary>
        /// Highest index Draw processes; it grows by one per call up to 1999, so one more particle
        /// joins each frame.
        /// </summary>
        private int intTime9_1;
        //======================================================================
        //Constructor...
        //======================================================================
        public RadialParticleField()
        {
            Init();
        }
        //======================================================================
        //Method...
        //======================================================================
        public void Init()
        {
            particle2D_1000_9 = new Particle2D[particleMax1000_9];
            floatRan360Rotation_1000_9 = new float[particleMax1000_9];
            particle2D_1000_9_t = new int[particleMax1000_9];
            intTime9_1 = 0;

            make360RandomPointCirqueRotation_9(particleMax1000_9);
        }

        public void Draw()
        {
            // Inclusive bound: the first call handles only index 0, and after 1999 calls all 2000
            // particles are handled.
            for(int i = 0; i <= intTime9_1; i++)
            {
                if (particle2D_1000_9[i].Dir.X != 0 || particle2D_1000_9[i].Dir.Y != 0)
                {
                    // Passes when |Dir.X| is below 40/9999, about 0.004; all three branches make
                    // the same draw call.
                    if (particle2D_1000_9[i].Dir.X * 9999 > -40 && particle2D_1000_9[i].Dir.X * 9999 < 40)
                    {
                        // Because stored angles are negated, this is the particle's own angle
                        // minus particle 90's angle, e.g. 3.14 rad minus 1.0 rad gives 2.14.
                        Game1.Ctt.c.draw菱形紫(particle2D_1000_9[i].Pos, -floatRan360Rotation_1000_9[i] + floatRan360Rotation_1000_9[90], Game1.sbBltA);
                    }
                    else if(particle2D_1000_9[i].Dir.Y * 9999 > -40 && particle2D_1000_9[i].Dir.Y * 9999 < 40)
                    {
                        Game1.Ctt.c.draw菱形紫(particle2D_1000_9[i].Pos, -floatRan360Rotation_1000_9[i] + floatRan360Rotation_1000_9[90], Game1.sbBltA);
                    }
                    else
                    {
                        Game1.Ctt.c.draw菱形紫(particle2D_1000_9[i].Pos, -floatRan360Rotation_1000_9[i] + floatRan360Rotation_1000_9[90], Game1.sbBltA);
                    }

                    particle2D_1000_9[i].Move3(240, 80, particle2D_1000_9_t[i]);
                    
                    particle2D_1000_9_t[i] += 2;
                    // The counter runs 0, 2, ..., 1998, then 2000 resets it to 0.
                    if (particle2D_1000_9_t[i] > 1999)
                    {
                        particle2D_1000_9_t[i] = 0;
                    }
                }
            }
            // The cap keeps the loop bound at index 1999, the last slot of the arrays.
            if (intTime9_1 < 1999)
            {
                intTime9_1++;
            }
        }

        private void make360RandomPointCirqueRotation_9(int bulletCount)
        {
            Random floatCount = new Random();
            for (int forCount_i = 0; forCount_i < bulletCount; forCount_i++)
            {
                // Next(1, 360) returns 1 to 359, so the divisor below is never zero.
                float floatCount360_forNowI = floatCount.Next(1, 360);
                // The angle in degrees is i*360/r, and dividing by 57.29578 (degrees per radian)
                // turns it into radians, e.g. i = 90 and r = 180 give 180 degrees, about 3.1416
                // rad.
                particle2D_1000_9[forCount_i] = new Particle2D(new Vector2(240, 80), forCount_i * 360 / floatCount360_forNowI / 57.29578f);
                floatRan360Rotation_1000_9[forCount_i] = - ((forCount_i * 360 / floatCount360_forNowI) / 57.29578f);
            }
        }
    }
}
