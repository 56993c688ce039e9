/*
 * Pairs a line's start point bg with its end point ed, built from four coordinates.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._043_FA.MagicLineSys
{
    public class MagicPosMModel
    {
        public Vector2 bg;
        public Vector2 ed;

        public MagicPosMModel(float _x1, float _y1, float _x2, float _y2)
        {
            bg = new Vector2(_x1, _y1);
            ed = new Vector2(_x2, _y2);
        }
    }//c
}//ns
