/*
 * A cross-shaped sparkle that grows from nothing past prmLimit, then shrinks back and stops
 * drawing. DrawWhite both advances that size and draws, so calling it once per frame sets the
 * pace. The sparkle is built from four stretched pieces, two unrotated and two at the rotation
 * Cir.c0016.ro[4]. DrawRed draws the same four pieces in red at full size and leaves the animation
 * state untouched.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._00_Hlp.Effect2D.Ptc
{
    public class Ptc2D_CrossStar
    {
        public Vector2 v2Center;
        public float prm1 = 0f;
        public float prmLimit = 1f;
        public float originSpd = 15f;
        /// <summary>
        /// Particle2D_CrossStar_Ctrl reads this flag to start the next star once this one has
        /// peaked.
        /// </summary>
        public bool isIncrease = true;

        public Ptc2D_CrossStar(Vector2 _pos)
        {
            v2Center = _pos;
            Init();
        }

        public void Init()
        {
            prm1 = 0f;
            isIncrease = true;
        }


        public void DrawWhite()
        {
            // Once the star has shrunk to zero or below, it draws nothing until Init runs again.
            if (!isIncrease && prm1 <= 0f) return;

            if (isIncrease)
            {
                // At 15 per second of elapsed time and 1/60 s frames, prm1 climbs about 0.25 per
                // call and passes 1 after about five calls.
                prm1 += MovTimeHlp.TElps * originSpd;
                if (prm1 > prmLimit)
                {
                    isIncrease = false;
                }
            }
            else
            {
                prm1 -= MovTimeHlp.TElps * originSpd;

            }

            DrawWhite_Sub(v2Center, new Vector2(4.5f, 0.5f) * prm1, Color.White, 0);
            DrawWhite_Sub(v2Center, new Vector2(6.5f, 0.5f) * prm1, Color.White, Cir.c0016.ro[4]);
            DrawWhite_Sub(v2Center, new Vector2(2f, 1f) * prm1, Color.White, 0);
            DrawWhite_Sub(v2Center, new Vector2(3f, 1f) * prm1, Color.White, Cir.c0016.ro[4]);
        }

        public void DrawRed()
        {
            DrawWhite_Sub(v2Center, new Vector2(4.5f, 0.5f), Color.Red, 0);
            DrawWhite_Sub(v2Center, new Vector2(6.5f, 0.5f), Color.Red, Cir.c0016.ro[4]);
            DrawWhite_Sub(v2Center, new Vector2(2f, 1f), Color.Red, 0);
            DrawWhite_Sub(v2Center, new Vector2(3f, 1f), Color.Red, Cir.c0016.ro[4]);
        }


        private void DrawWhite_Sub(Vector2 _pos, Vector2 _origin, Color _c, float _ro)
        {
        }
    }
}
