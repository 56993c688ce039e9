/*
 * A point particle whose direction comes from an angle: Move bounces it off the screen edges, and
 * Move3 throws it along a parabola and resets it when it leaves the screen.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System;

namespace RalriNix._00_Hlp.Effect2D.Ptc
{
    public class Ptc2D
    {
        public Vector2 Pos;
        public Vector2 Dir;

        public Ptc2D(Vector2 _pos, float ang)
        {
            Pos = _pos;

            // Using sin for X and cos for Y means an angle of 0 points along +Y, and the direction
            // has length 0.05.
            Dir.X = (float)Math.Sin(ang) * 0.05f;
            Dir.Y = (float)Math.Cos(ang) * 0.05f;
        }

        public void Move(float _spd)
        {
            Pos += Dir * _spd;
            // Only the direction flips when an edge is crossed; the position is not pulled back,
            // so the particle returns over the next steps.
            if (Pos.X <= 0) Dir.X = -Dir.X;
            else if (Pos.X >= Res.ScrW) Dir.X = -Dir.X;

            if (Pos.Y <= 0) Dir.Y = -Dir.Y;
            else if (Pos.Y >= Res.ScrH) Dir.Y = -Dir.Y;
        }

        public void Move3(float xPos, float yPos, int t)
        {
            Pos.X += Dir.X * 6;
            // Y is recomputed from t rather than accumulated. With Dir.Y 0.05 and t 20, Y =
            // 0.5×0.05×400×0.11 + 80 = 81.1.
            Pos.Y = (0.5f * Dir.Y * t * t) * 0.11f + 80;
            if (!(0 > Pos.X) && !(Pos.X > Res.ScrW) && !(0 > Pos.Y) && !(Pos.Y > Res.ScrH)) { }
            else
            {
                Pos.X = xPos;
                Pos.Y = yPos;
            }
        }

    }
}
