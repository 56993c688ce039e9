/*
 * Static lists of points and matching rectangles. Add appends pairs and Clear empties both,
 * keeping index i of Pos paired with index i of Rec.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ContentSys;

namespace RalriNix._043_FA.MagicLineSys.Magic3
{
    public static class Magic_Coll
    {
        public static List<Vector2> Pos = new List<Vector2>();
        public static List<Rectangle> Rec = new List<Rectangle>();

        /// <summary>
        /// Each _Pos entry needs a _Rec entry at the same index.
        /// </summary>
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
    }
}
