/*
 * Draws untextured lines and filled or outlined rectangles straight to the graphics device. Every
 * method writes positions and colours into the shared Game1.Vertices array, applies the first pass
 * of Game1.basicEffect and issues DrawUserPrimitives, so coordinates are in whatever space that
 * effect maps and vertices from any earlier call are overwritten.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._00_Hlp
{
    public class DrawLine2D
    {
        public static void Line(Vector2 _p1, Vector2 _p2, Color c)
        {
            // Z is forced to 0, so only the 2D position and the colour come from the arguments;
            // indices 0 and 1 must exist in Game1.Vertices.
            Game1.Vertices[0].Position.X = _p1.X;
            Game1.Vertices[0].Position.Y = _p1.Y;
            Game1.Vertices[0].Position.Z = 0;
            Game1.Vertices[0].Color = c;

            Game1.Vertices[1].Position.X = _p2.X;
            Game1.Vertices[1].Position.Y = _p2.Y;
            Game1.Vertices[1].Position.Z = 0;
            Game1.Vertices[1].Color = c;

            // The pass is applied right before each draw so the effect's current settings are on
            // the device for this primitive.
            Game1.basicEffect.CurrentTechnique.Passes[0].Apply();
            // LineList with a count of 1 reads two vertices and draws a single segment.
            Game1.Device.DrawUserPrimitives(PrimitiveType.LineList, Game1.Vertices, 0, 1);
        }

        public static void Box(float x1, float y1, float x2, float y2, Color c)
        {
            // Corners go in the order (x1,y1), (x2,y1), (x1,y2), (x2,y2); for (0,0)-(10,5) the
            // strip makes triangles (0,0),(10,0),(0,5) and (10,0),(0,5),(10,5), which together
            // fill the rectangle, so Game1.Vertices needs four entries.
            Game1.Vertices[0].Position.X = x1;
            Game1.Vertices[0].Position.Y = y1;
            Game1.Vertices[0].Position.Z = 0;
            Game1.Vertices[0].Color = c;

            Game1.Vertices[1].Position.X = x2;
            Game1.Vertices[1].Position.Y = y1;
            Game1.Vertices[1].Position.Z = 0;
            Game1.Vertices[1].Color = c;

            Game1.Vertices[2].Position.X = x1;
            Game1.Vertices[2].Position.Y = y2;
            Game1.Vertices[2].Position.Z = 0;
            Game1.Vertices[2].Color = c;

            Game1.Vertices[3].Position.X = x2;
            Game1.Vertices[3].Position.Y = y2;
            Game1.Vertices[3].Position.Z = 0;
            Game1.Vertices[3].Color = c;

            Game1.basicEffect.CurrentTechnique.Passes[0].Apply();
            Game1.Device.DrawUserPrimitives(PrimitiveType.TriangleStrip, Game1.Vertices, 0, 2);
        }

        /// <summary>
        /// Outlines the rectangle as four separate one-segment draws (top, left, bottom, right),
        /// each reusing vertices 0 and 1, so the buffer is rewritten and the pass re-applied before
        /// every edge.
        /// </summary>
        public static void HollowBox(float _x1, float _y1, float _x2, float _y2, Color c)
        {
            Game1.Vertices[0].Position.X = _x1;
            Game1.Vertices[0].Position.Y = _y1;
            Game1.Vertices[0].Position.Z = 0;
            Game1.Vertices[0].Color = c;

            Game1.Vertices[1].Position.X = _x2;
            Game1.Vertices[1].Position.Y = _y1;
            Game1.Vertices[1].Position.Z = 0;
            Game1.Vertices[1].Color = c;
            Game1.basicEffect.CurrentTechnique.Passes[0].Apply();
            Game1.Device.DrawUserPrimitives(PrimitiveType.LineList, Game1.Vertices, 0, 1);


            Game1.Vertices[0].Position.X = _x1;
            Game1.Vertices[0].Position.Y = _y1;
            Game1.Vertices[0].Position.Z = 0;
            Game1.Vertices[0].Color = c;

            Game1.Vertices[1].Position.X = _x1;
            Game1.Vertices[1].Position.Y = _y2;
            Game1.Vertices[1].Position.Z = 0;
            Game1.Vertices[1].Color = c;
            Game1.basicEffect.CurrentTechnique.Passes[0].Apply();
            Game1.Device.DrawUserPrimitives(PrimitiveType.LineList, Game1.Vertices, 0, 1);


            Game1.Vertices[0].Position.X = _x1;
            Game1.Vertices[0].Position.Y = _y2;
            Game1.Vertices[0].Position.Z = 0;
            Game1.Vertices[0].Color = c;

            Game1.Vertices[1].Position.X = _x2;
            Game1.Vertices[1].Position.Y = _y2;
            Game1.Vertices[1].Position.Z = 0;
            Game1.Vertices[1].Color = c;
            Game1.basicEffect.CurrentTechnique.Passes[0].Apply();
            Game1.Device.DrawUserPrimitives(PrimitiveType.LineList, Game1.Vertices, 0, 1);


            Game1.Vertices[0].Position.X = _x2;
            Game1.Vertices[0].Position.Y = _y1;
            Game1.Vertices[0].Position.Z = 0;
            Game1.Vertices[0].Color = c;

            Game1.Vertices[1].Position.X = _x2;
            Game1.Vertices[1].Position.Y = _y2;
            Game1.Vertices[1].Position.Z = 0;
            Game1.Vertices[1].Color = c;
            Game1.basicEffect.CurrentTechnique.Passes[0].Apply();
            Game1.Device.DrawUserPrimitives(PrimitiveType.LineList, Game1.Vertices, 0, 1);
        }
    }
}
