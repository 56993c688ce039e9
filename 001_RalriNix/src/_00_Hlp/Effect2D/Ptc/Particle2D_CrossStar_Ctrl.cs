/*
 * Scatters ten cross-star particles around a point and plays them as a chain, so they flash one
 * after another. A star is drawn only once the star before it has passed its peak and started
 * shrinking. isCompleted turns true when the last star reaches its peak, and Draw must keep being
 * called after that so the stars can fade out.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._00_Hlp.Effect2D.Ptc
{
    public class Particle2D_CrossStar_Ctrl
    {
        Ptc2D_CrossStar[] ptcs;

        public bool isCompleted = false;

        public Particle2D_CrossStar_Ctrl(Vector2 _pos)
        {
            isCompleted = false;
            ptcs = new Ptc2D_CrossStar[10];

            for (int i = 0; i < ptcs.Length; i++)
            {
                // Offsets stay within ±5 horizontally and ±15 vertically.
                Vector2 p2 = new Vector2(RanHlp.Flt(-5f, 5f), RanHlp.Flt(-15f, 15f));
                ptcs[i] = new Ptc2D_CrossStar(_pos + p2);
            }

        }

        public void Draw()
        {
            ptcs[0].DrawWhite();
            // Nothing in this class sets isIncrease back to true, so once a star has started it is
            // drawn on every call until it shrinks away.
            if (!ptcs[0].isIncrease) ptcs[1].DrawWhite();
            if (!ptcs[1].isIncrease) ptcs[2].DrawWhite();
            if (!ptcs[2].isIncrease) ptcs[3].DrawWhite();
            if (!ptcs[3].isIncrease) ptcs[4].DrawWhite();
            if (!ptcs[4].isIncrease) ptcs[5].DrawWhite();
            if (!ptcs[5].isIncrease) ptcs[6].DrawWhite();
            if (!ptcs[6].isIncrease) ptcs[7].DrawWhite();
            if (!ptcs[7].isIncrease) ptcs[8].DrawWhite();
            if (!ptcs[8].isIncrease) ptcs[9].DrawWhite();
            if (!ptcs[9].isIncrease)
            {
                isCompleted = true;
            }
        }

    }
}
