/*
 * Holds magic-line collision points and their rectangles in two static lists kept index-aligned:
 * Add appends them pair by pair, and Clear empties both.
 */
using System.Collections.Generic;
using AldeRen;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using AldeRen.Ptp;

namespace RalriNix._043_FA.MagicLineSys.Magic1
{
    public static class Magic_Coll
    {
        public static List<Vector2> Pos = new List<Vector2>();
        public static List<Rectangle> Rec = new List<Rectangle>();
        public static void Add(List<Vector2> _Pos, List<Rectangle> _Rec)
        {
            // The loop runs to _Pos.Count, so _Rec must hold at least as many entries.
            for (int i = 0; i < _Pos.Count; i++)
            {
                Pos.Add(_Pos[i]);
                Rec.Add(_Rec[i]);
            }
        }
        public static void Clear()
        {
            Pos.Clear();
            Rec.Clear();
        }
    }
}
