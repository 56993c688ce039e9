/*
 * Keeps a shared static record of magic path points and their boxes. Pos[i] and Rec[i] describe
 * the same sample, so both lists must grow and shrink together.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._043_FA.MagicLineSys.Magic5_2
{
    public static class Magic_Coll
    {
        public static List<Vector2> Pos = new List<Vector2>();
        public static List<Rectangle> Rec = new List<Rectangle>();

        public static void Add(List<Vector2> _Pos, List<Rectangle> _Rec)
        {
            // The loop length comes from _Pos, so _Rec needs at least as many entries.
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
