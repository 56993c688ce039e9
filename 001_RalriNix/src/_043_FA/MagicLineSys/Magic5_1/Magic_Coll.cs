/*
 * Shared store of magic-line samples. Add appends each position together with the rectangle at the
 * same index, so Pos[i] and Rec[i] stay paired, and Clear empties both lists together.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._043_FA.MagicLineSys.Magic5_1
{
    public static class Magic_Coll
    {
        public static List<Vector2> Pos = new List<Vector2>();
        public static List<Rectangle> Rec = new List<Rectangle>();

        public static void Add(List<Vector2> _Pos, List<Rectangle> _Rec)
        {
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
    }//c
}//ns
