/*
 * A trail of countMax points in which Pos[0] is the moving head and the other points copy it with
 * a one-step lag on each call. Move steps the head against Dir, and Move2 steps it along Dir.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace RalriNix._00_Hlp.Effect2D.Ptc
{
    public class Ptc2D_Laser
    {
        public int countMax;
        public Vector2[] Pos;
        public Vector2 Dir;

        public Ptc2D_Laser(float x, float y, float ang, int count)
        {
            countMax = count;

            // count must be at least 1, since Pos[0] is always written.
            Pos = new Vector2[countMax];

            Pos[0] = new Vector2(x, y);

            // Dir has length 10, and an angle of 0 points along +Y.
            Dir = new Vector2((float)Math.Sin(ang) * 10, (float)Math.Cos(ang) * 10);

            for (int i = 1; i < countMax; i++)
                Pos[i] = Pos[i - 1];
        }

        public void Move(float _spd)
        {
            Pos[0] -= Dir * _spd;

            // Walking from the tail backwards copies each old value before it is overwritten.
            // Because the head moves first, after a call Pos[1] equals the new head and Pos[2]
            // holds the head from one call earlier.
            for (int i = countMax - 1; i > 0; i--)
                Pos[i] = Pos[i - 1];
        }

        public void Move2(float _spd)
        {
            Pos[0] += Dir * _spd;

            for (int i = countMax - 1; i > 0; i--)
                Pos[i] = Pos[i - 1];
        }
    }
}
