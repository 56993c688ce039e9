/*
 * A meteor effect built from two point sets that the caller fills in through the public fields.
 * Body points PBPStart drift by FBPMovePrmX/Y and fall, while spray points PSPStart are released
 * one at a time around the first body point. A spray point at Vector2.Zero counts as not yet
 * released. Once released, it moves along a direction from the Cir.c0360 tables, picks up a
 * falling term from FSPG, drifts sideways by its inertia and shrinks until it is too small to
 * draw. DrawPixel and Draw_Circle_Dark each draw and then advance all of this state, so calling
 * both in one frame advances the effect twice; Draw_Circle_Pink only draws.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace RalriNix._00_Hlp.Effect2D.Ptc
{
    public class Ptc2D_Meteor
    {
        public int SPCount = 0;

        /// <summary>
        /// Per-spray falling term. Entry 0 also drives the fall of every body point, so the array
        /// must hold at least one entry.
        /// </summary>
        public float[] FSPG= null;

        public float FSPOgPrm = 0f;
        public float FSPGPrm = 0f;

        public Vector2[] PSPStart = null;
        public float[] FSPScale = null;
        public int[] SPRanRo = null;
        public float[] FSPRanSpd = null;
        public Vector2[] PSPRan = null;
        public float[] FSPRanInertiaX = null;
        public Color CSP = Color.White;

        public int BPCount = 0;

        public float FBPMinX = 0;
        public float FBPMaxX = 0;
        public float FBPMinY = 0;
        public float FBPMaxY = 0;

        public float FBPMovePrmX;
        public float FBPMovePrmY;

        public float FBPMinSize;
        public float FBPMaxSize;
        public Vector2[] PBPStart = null;
        public Vector2 PBPStartPrm = Vector2.Zero;

        /// <summary>
        /// The first body point, which is also the anchor around which new spray points are placed.
        /// </summary>
        public Vector2 PReal {
            get {
                return PBPStart[0];
            }
        }

        public Color CBP = Color.White;

        public float fTimePrm = 0f;
        /// <summary>
        /// Release spacing: spray i is released once fTimePrm passes i×0.005, so spray 10 waits
        /// until fTimePrm exceeds 0.05.
        /// </summary>
        public float fTimePrmItv = 0.005f;
        int BPCountLmt = 0;

        public Ptc2D_Meteor()
        {
        }

        public void DrawPixel(SpriteBatch _sb)
        {
            for (int i = 0; i < SPCount; i++)
            {
                // The spray is drawn from last frame's state, before this frame's move, and only
                // while its scale is at least 0.34 scaled by Res.W.
                if (PSPStart[i] != Vector2.Zero) if (FSPScale[i] >= 0.34f * Res.W) Game1.Ctt.cPtc.DrawR(PSPStart[i], FSPScale[i], _sb);

                if (fTimePrm > i * fTimePrmItv)
                {
                    // On the release frame the point is only placed at its random offset; motion
                    // starts on the next frame.
                    if (PSPStart[i] == Vector2.Zero) { PSPStart[i].X = PBPStart[0].X + PSPRan[i].X * Res.W; PSPStart[i].Y = PBPStart[0].Y + PSPRan[i].Y * Res.W; }
                    else
                    {
                        PSPStart[i].X += Cfg.ItvPlus * Cir.c0360.x[SPRanRo[i]] * FSPRanSpd[i] * Res.W;
                        PSPStart[i].Y += Cfg.ItvPlus * Cir.c0360.y[SPRanRo[i]] * FSPRanSpd[i] * 10 * Res.W;
                        FSPG[i] += Cfg.ItvPlus * FBPMovePrmX * FSPGPrm;

                        // The fall adds 4.9×g² on each frame rather than a step scaled by time, so
                        // it grows as FSPG grows.
                        PSPStart[i].Y += 4.9f * FSPG[i] * FSPG[i] * Res.W * Res.W;
                        PSPStart[i].X += Cfg.ItvPlus * FSPRanInertiaX[i];
                        FSPScale[i] -= Cfg.ItvPlus / Res.W * FSPOgPrm;
                    }
                }
            }

            UpdateBPCountLmt();
            // Body points beyond BPCountLmt are not drawn, but they still move in the loop below.
            for (int i = 0; i < BPCountLmt; i++)
            {
                Game1.Ctt.cPtc.DrawR(PBPStart[i], 1f * Res.W, _sb);
            }

            // Advances the release clock by ItvPlus/Res.W per call.
            fTimePrm += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < BPCount; i++)
            {
                PBPStart[i].X += Cfg.ItvPlus * FBPMovePrmX * Res.W;
                PBPStart[i].Y += Cfg.ItvPlus * FBPMovePrmY * Res.W;

                // Body points fall using the first spray's FSPG, so they start falling once that
                // spray picks up speed.
                PBPStart[i].Y += 4.9f * FSPG[0] * FSPG[0] * Res.W * Res.W;
            }
        }

        public void Draw_Circle_Dark(SpriteBatch _sb)
        {
            for (int i = 0; i < SPCount; i++)
            {
                if (PSPStart[i] != Vector2.Zero) if (FSPScale[i] >= 0.34f * Res.W) {
                        Game1.Ctt.c.DrawDarkPtc(_sb, PSPStart[i], FSPScale[i]);
                    }

                if (fTimePrm > i * fTimePrmItv)
                {
                    if (PSPStart[i] == Vector2.Zero) { PSPStart[i].X = PBPStart[0].X + PSPRan[i].X * Res.W; PSPStart[i].Y = PBPStart[0].Y + PSPRan[i].Y * Res.W; }
                    else
                    {
                        PSPStart[i].X += Cfg.ItvPlus * Cir.c0360.x[SPRanRo[i]] * FSPRanSpd[i] * Res.W;
                        PSPStart[i].Y += Cfg.ItvPlus * Cir.c0360.y[SPRanRo[i]] * FSPRanSpd[i] * 10 * Res.W;
                        FSPG[i] += Cfg.ItvPlus * FBPMovePrmX * FSPGPrm;

                        PSPStart[i].Y += 4.9f * FSPG[i] * FSPG[i] * Res.W * Res.W;
                        PSPStart[i].X += Cfg.ItvPlus * FSPRanInertiaX[i];
                        FSPScale[i] -= Cfg.ItvPlus / Res.W * FSPOgPrm;
                    }
                }
            }

            UpdateBPCountLmt();
            for (int i = 0; i < BPCountLmt; i++)
            {
                // Here body points are drawn at a fixed scale of 1, and the fall applied to them
                // below uses Res.W once rather than twice.
                Game1.Ctt.c.DrawDarkPtc(_sb, PBPStart[i], 1f );
            }

            fTimePrm += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < BPCount; i++)
            {
                PBPStart[i].X += Cfg.ItvPlus * FBPMovePrmX * Res.W;
                PBPStart[i].Y += Cfg.ItvPlus * FBPMovePrmY * Res.W;

                PBPStart[i].Y += 4.9f * FSPG[0] * FSPG[0] * Res.W ;
            }

        }

        /// <summary>
        /// Only draws; one of the other two draw methods has to run for the points to move.
        /// </summary>
        public void Draw_Circle_Pink(SpriteBatch _sb)
        {
            for (int i = 0; i < SPCount; i++)
                if (PSPStart[i] != Vector2.Zero) if (FSPScale[i] >= 0.34f * Res.W) Game1.Ctt.c.DrawPinkPtc(_sb, PSPStart[i], FSPScale[i]);
            UpdateBPCountLmt();
            for (int i = 0; i < BPCountLmt; i++) Game1.Ctt.c.DrawPinkPtc(_sb, PBPStart[i], 0.3f);
        }

        void UpdateBPCountLmt()
        {
            // Steps down from SPCount by SPCount/BPCount in integer division, so BPCount must be
            // nonzero and no larger than SPCount, and SPCount must be at least 1. If the last
            // spray is released, no body points are drawn; otherwise the highest checked released
            // index i gives BPCount − i/100. Example: SPCount 500 and BPCount 50 give a step of
            // 10. With sprays 0 to 239 released, the check at 240 finds nothing and 230 is the
            // first hit, so the limit is 50 − 2 = 48. If no spray is released, the limit keeps its
            // old value.
            for (int i = SPCount; i >= 0; i -= Convert.ToInt32(SPCount / BPCount))
                if ((i == SPCount && PSPStart[SPCount - 1] != Vector2.Zero))
                {
                    BPCountLmt = 0;
                    break;
                }
                else if ((i != SPCount) && PSPStart[i] != Vector2.Zero)
                {
                    BPCountLmt = (BPCount - Convert.ToInt32(i / 100));
                    break;
                }
        }
    }
}
