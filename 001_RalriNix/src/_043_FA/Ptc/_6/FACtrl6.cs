/*
 * Releases up to 250 dark particles one by one from near _bgP and steers each toward the player's
 * position until its 20-by-20 box touches Game1.RecBraver. Particle c is released once the
 * accumulated time exceeds c × 0.018, so the last one appears after about 4.48 units of elapsed
 * time. IsStop freezes that clock, which halts new releases while released particles keep homing.
 * IsOver is set when the last particle hits, after which Draw returns at once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using System.Collections.Generic;
using AldeRen;


namespace RalriNix._043_FA.Ptc._6
{
    public class FACtrl6
    {
        /// <summary>
        /// This marks a particle that has not been released yet.
        /// </summary>
        static Vector2 v9 = new Vector2(9999, 9999);

        //init
        const int count = 250;
        const float itv = 0.018f;


        public bool IsOver = false;
        public bool IsStop = false;


        float fTime = 0f;

        List<Vector2> listBg      = new List<Vector2>();
        Rectangle[]   listBg_Rect = new Rectangle[250];
        float[]       listScale   = new float[250];
        List<bool>    listIsOver  = new List<bool>();


        public FACtrl6()
        {
            for (int c = 0; c < count; c++)
            {
                listBg.Add(v9);

                listIsOver.Add(false);

                listBg_Rect[c] = new Rectangle(0, 0, 20, 20);

                // Scales are rolled once here rather than in Init, so they carry over between
                // runs.
                listScale[c] = RanHlp.Flt(0.4f, 0.8f);
            }
        }

        public void Init()
        {
            this.IsOver = false;
            this.IsStop = false;

            fTime = 0f;

            for (int c = 0; c < count; c++)
            {
                listBg[c] = v9;

                listIsOver[c] = false;
            }
        }

        Vector2 RanPos()
        {
            // The offset is horizontal only: a whole number from RanHlp.Int, scaled by Res.V2,
            // with Y left at 0.
            return new Vector2(RanHlp.Int(-20, 20),0) * Res.V2;
        }

        public void Draw(Vector2 _bgP, Vector2 _edP, SpriteBatch _sb, bool _isSpdUp)
        {
            if (IsOver) { return;}

            if (!IsOver && !IsStop)
            { fTime += MovTimeHlp.TElps; }


            for (int c = 0; c < count; c++)
            {
                if (!listIsOver[c])
                {
                    if (fTime > c * itv)
                    {
                        // On the release call, the particle is placed and drawn at its start. On
                        // later calls it moves toward the player's position.
                        if (listBg[c] == v9) listBg[c] = _bgP + RanPos();
                        else                      listBg[c] = Ptp.PtpEachTime.Update(listBg[c], Game1.Braver.PReal, Spd.B660, MovTimeHlp.TElps);

                        if (listBg[c].X != 9999f && !listIsOver[c])
                        {
                            Game1.Ctt.c.DrawDarkPtc(_sb, listBg[c], this.listScale[c]);
                            Game1.Ctt.c.DrawDarkPtc(_sb, listBg[c], this.listScale[c]);
                        }

                        if (!listIsOver[c])
                        {
                            // The box is unscaled at 20 by 20, with its top-left corner at the
                            // rounded particle position.
                            this.listBg_Rect[c].X = System.Convert.ToInt32(listBg[c].X);
                            this.listBg_Rect[c].Y = System.Convert.ToInt32(listBg[c].Y);

                            if (this.listBg_Rect[c].Intersects(Game1.RecBraver))
                            {
                                listIsOver[c] = true;
                            }
                        }
                    }
                }
            }

            // Only the last particle decides completion. Earlier particles still in flight are no
            // longer drawn once IsOver is set.
            if (listIsOver[count - 1]) IsOver = true;
        }
    }
}
