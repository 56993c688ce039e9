/*
 * Animates a field of falling cloud sprites in five sets of fifteen. Init stores the speed and
 * scale ranges, then for each set builds a grid of candidate points spanning -5/8 to 15/8 of the
 * screen height and starts every cloud on a random one. Each Draw call works out a shift from the
 * player's offset to the screen centre and moves each cloud down by its speed. It recycles clouds
 * past the bottom limit to a random column above the screen with a fresh speed and scale, then
 * draws each at a squared, scaled copy of its shifted position. Before Init, every cloud sits at
 * the origin with zero speed and scale.
 */
namespace RalriNix._09_BG._1Comp.G5_G2.Bg95_CloudLess
{
    public partial class Bg2_CloudLess
    {
        /// <summary>
        /// Scales the player's offset from the screen centre, which Draw subtracts from every cloud.
        /// </summary>
        const float braverMovPrm = 0.1f;
        /// <summary>
        /// Factor applied after the component-wise square of each cloud's shifted position in
        /// Draw_1 to Draw_5, so drawn coordinates grow with the square of the stored ones: a stored
        /// Y of 500 lands at 500 × 500 × 0.0018 = 450, while 600 lands at 648.
        /// </summary>
        const float _3dMovPrm = 0.0018f;

        /// <summary>
        /// Per-cloud scratch: the cloud's position minus the frame's player shift, recomputed in
        /// each Draw_n just before it is squared.
        /// </summary>
        Microsoft.Xna.Framework.Vector2 v2Temp1 = Microsoft.Xna.Framework.Vector2.Zero;
        /// <summary>
        /// Player shift for the current frame; Draw sets it once before its loop, so all 75 clouds
        /// use the same value.
        /// </summary>
        Microsoft.Xna.Framework.Vector2 v2Temp2 = Microsoft.Xna.Framework.Vector2.Zero;
        /// <summary>
        /// v2Temp is scratch for building the grids; Count is the number of clouds in each of the
        /// five sets and sizes listCloud and every per-cloud array.
        /// </summary>
        Microsoft.Xna.Framework.Vector2 v2Temp; const int Count = 15;

        /// <summary>
        /// Grid divisor: grid points, re-entry heights and most recycle heights sit at multiples of
        /// ScrW/8 and ScrH/8.
        /// </summary>
        const int res = 8;
        /// <summary>
        /// Column indices 0 to 10 give 11 columns, reaching 10/8 of the screen width.
        /// </summary>
        const int xMin = 0;
        const int xMax = 10;
        /// <summary>
        /// Row indices -5 to 15 give 21 rows, so each grid holds 11 × 21 = 231 points; yMin is also
        /// the re-entry row for all five sets, and yMax sets the recycle height for sets 1, 3, 4
        /// and 5.
        /// </summary>
        const int yMin = -5;
        const int yMax = 15;

        /// <summary>
        /// Default speed and scale ranges; Init overwrites all four before any cloud is given a
        /// speed or scale, and the Init_00x methods multiply the picked speed by Res.W again.
        /// </summary>
        float spdMin = 80 * AldeRen.Res.W;
        float spdMax = 120 * AldeRen.Res.W;
        float scaleMin = 0.8f;
        float scaleMax = 1.1f;

        /// <summary>
        /// Gives cloud index i a dark colour, with each channel from RanHlp.Int(50, 60) and alpha
        /// 60, which cloud i of all five sets shares. The arrays it fills are declared below, but
        /// field initializers run before the constructor body, so they already hold Count slots.
        /// </summary>
        public Bg2_CloudLess()
        {
            for (int i = 0; i < Count; i++)
            {
                listCloud[i] = new Microsoft.Xna.Framework.Color(AldeRen.RanHlp.Int(50, 60), AldeRen.RanHlp.Int(50, 60), AldeRen.RanHlp.Int(50, 60), 60);

                listScale001[i] = Microsoft.Xna.Framework.Vector2.Zero;
                listScale002[i] = Microsoft.Xna.Framework.Vector2.Zero;
                listScale003[i] = Microsoft.Xna.Framework.Vector2.Zero;
                listScale004[i] = Microsoft.Xna.Framework.Vector2.Zero;
            }
        }

        /// <summary>
        /// One colour per cloud index; the five sets reuse it, and recycling never changes it.
        /// </summary>
        Microsoft.Xna.Framework.Color[] listCloud = new Microsoft.Xna.Framework.Color[Count];

        /// <summary>
        /// Each set keeps a grid of candidate start points, plus the live positions, speeds and
        /// per-axis scales; the five sets are built and updated the same way, apart from Draw_2's
        /// recycle height.
        /// </summary>
        System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2> list001Pos_Static = new System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2>();
        Microsoft.Xna.Framework.Vector2[] list001Pos = new Microsoft.Xna.Framework.Vector2[Count];
        float[] listSpd001 = new float[Count];
        Microsoft.Xna.Framework.Vector2[] listScale001 = new Microsoft.Xna.Framework.Vector2[Count];

        System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2> list002Pos_Static = new System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2>();
        Microsoft.Xna.Framework.Vector2[] list002Pos = new Microsoft.Xna.Framework.Vector2[Count];
        float[] listSpd002 = new float[Count];
        Microsoft.Xna.Framework.Vector2[] listScale002 = new Microsoft.Xna.Framework.Vector2[Count];

        System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2> list003Pos_Static = new System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2>();
        Microsoft.Xna.Framework.Vector2[] list003Pos = new Microsoft.Xna.Framework.Vector2[Count];
        float[] listSpd003 = new float[Count];
        Microsoft.Xna.Framework.Vector2[] listScale003 = new Microsoft.Xna.Framework.Vector2[Count];

        System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2> list004Pos_Static = new System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2>();
        Microsoft.Xna.Framework.Vector2[] list004Pos = new Microsoft.Xna.Framework.Vector2[Count];
        float[] listSpd004 = new float[Count];
        Microsoft.Xna.Framework.Vector2[] listScale004 = new Microsoft.Xna.Framework.Vector2[Count];

        System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2> list005Pos_Static = new System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2>();
        Microsoft.Xna.Framework.Vector2[] list005Pos = new Microsoft.Xna.Framework.Vector2[Count];
        float[] listSpd005 = new float[Count];
        Microsoft.Xna.Framework.Vector2[] listScale005 = new Microsoft.Xna.Framework.Vector2[Count];

        /// <summary>
        /// Stores the ranges first, because Init_001 to Init_005 read them when rolling each cloud.
        /// Each call appends another 231 points to every grid list, so repeated calls leave
        /// duplicate points but add no new positions to pick from.
        /// </summary>
        public void Init(float _spdMin, float _spdMax, float _scaleMin, float _scaleMax)
        {
            spdMin = _spdMin; spdMax = _spdMax;
            scaleMin = _scaleMin; scaleMax = _scaleMax;

            Init_001();
            Init_002();
            Init_003();
            Init_004();
            Init_005();
        }

        /// <summary>
        /// Builds set 1's grid and rolls each cloud's start point, speed and scale; Init_002 to
        /// Init_005 repeat this on their own arrays.
        /// </summary>
        void Init_001()
        {
            for (int x = xMin; x <= xMax; x++)
            {
                for (int y = yMin; y <= yMax; y++)
                {
                    // Point (x, y) sits at (ScrW/8·x, ScrH/8·y); on an 800 × 480 screen, (3, -2)
                    // gives (300, -120).
                    v2Temp.X = AldeRen.Res.ScrW / res * x;
                    v2Temp.Y = AldeRen.Res.ScrH / res * y;
                    list001Pos_Static.Add(v2Temp);
                }
            }

            for (int i = 0; i < Count; i++)
            {
                // Starting on a random grid point spreads the clouds above, inside and below the
                // screen, so they do not all enter from the top at once.
                list001Pos[i] = list001Pos_Static[AldeRen.RanHlp.Int(0, list001Pos_Static.Count - 1)];
                // Speed is a random value between spdMin and spdMax times Res.W; with Ctrl's range
                // of 45 to 70 and Res.W = 1, a cloud moves 45 to 70 units per unit of Cfg.ItvPlus.
                listSpd001[i] = AldeRen.RanHlp.Flt(spdMin, spdMax) * AldeRen.Res.W;
                // Width and height scales are rolled separately, so a cloud's aspect ratio varies
                // as well as its size.
                listScale001[i].X = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.W;
                listScale001[i].Y = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.H;
            }
        }

        void Init_002()
        {
            for (int x = xMin; x <= xMax; x++)
            {
                for (int y = yMin; y <= yMax; y++)
                {
                    v2Temp.X = AldeRen.Res.ScrW / res * x;
                    v2Temp.Y = AldeRen.Res.ScrH / res * y;
                    list002Pos_Static.Add(v2Temp);
                }
            }

            for (int i = 0; i < Count; i++)
            {
                list002Pos[i] = list002Pos_Static[AldeRen.RanHlp.Int(0, list002Pos_Static.Count - 1)];
                listSpd002[i] = AldeRen.RanHlp.Flt(spdMin, spdMax) * AldeRen.Res.W;
                listScale002[i].X = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.W;
                listScale002[i].Y = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.H;
            }
        }

        void Init_003()
        {
            for (int x = xMin; x <= xMax; x++)
            {
                for (int y = yMin; y <= yMax; y++)
                {
                    v2Temp.X = AldeRen.Res.ScrW / res * x;
                    v2Temp.Y = AldeRen.Res.ScrH / res * y;
                    list003Pos_Static.Add(v2Temp);
                }
            }

            for (int i = 0; i < Count; i++)
            {
                list003Pos[i] = list003Pos_Static[AldeRen.RanHlp.Int(0, list003Pos_Static.Count - 1)];
                listSpd003[i] = AldeRen.RanHlp.Flt(spdMin, spdMax) * AldeRen.Res.W;
                listScale003[i].X = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.W;
                listScale003[i].Y = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.H;
            }
        }

        void Init_004()
        {
            for (int x = xMin; x <= xMax; x++)
            {
                for (int y = yMin; y <= yMax; y++)
                {
                    v2Temp.X = AldeRen.Res.ScrW / res * x;
                    v2Temp.Y = AldeRen.Res.ScrH / res * y;
                    list004Pos_Static.Add(v2Temp);
                }
            }

            for (int i = 0; i < Count; i++)
            {
                list004Pos[i] = list004Pos_Static[AldeRen.RanHlp.Int(0, list004Pos_Static.Count - 1)];
                listSpd004[i] = AldeRen.RanHlp.Flt(spdMin, spdMax) * AldeRen.Res.W;
                listScale004[i].X = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.W;
                listScale004[i].Y = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.H;
            }
        }

        void Init_005()
        {
            for (int x = xMin; x <= xMax; x++)
            {
                for (int y = yMin; y <= yMax; y++)
                {
                    v2Temp.X = AldeRen.Res.ScrW / res * x;
                    v2Temp.Y = AldeRen.Res.ScrH / res * y;
                    list005Pos_Static.Add(v2Temp);
                }
            }

            for (int i = 0; i < Count; i++)
            {
                list005Pos[i] = list005Pos_Static[AldeRen.RanHlp.Int(0, list005Pos_Static.Count - 1)];
                listSpd005[i] = AldeRen.RanHlp.Flt(spdMin, spdMax) * AldeRen.Res.W;
                listScale005[i].X = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.W;
                listScale005[i].Y = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.H;
            }
        }

        /// <summary>
        /// Moves every cloud down by its speed and draws it, offset against the player's distance
        /// from the screen centre.
        /// </summary>
        public void Draw(Microsoft.Xna.Framework.Graphics.SpriteBatch _sb, Microsoft.Xna.Framework.Vector2 _braverPos)
        {
            // A player 200 units right of centre gives an X shift of 20, which each Draw_n
            // subtracts before squaring.
            v2Temp2 = (_braverPos - AldeRen.Res.ScrCenter) * braverMovPrm;
            // Moving and drawing in one pass per index interleaves the sets, so the draw order is
            // cloud 0 of sets 1 to 5, then cloud 1, and so on.
            for (int i = 0; i < Count; i++)
            {
                // The step is scaled by Cfg.ItvPlus, and the move happens before Draw_1 so that
                // its recycle test sees the new position.
                list001Pos[i].Y += listSpd001[i] * Cfg.ItvPlus; Draw_1(i, _sb);
                list002Pos[i].Y += listSpd002[i] * Cfg.ItvPlus; Draw_2(i, _sb);
                list003Pos[i].Y += listSpd003[i] * Cfg.ItvPlus; Draw_3(i, _sb);
                list004Pos[i].Y += listSpd004[i] * Cfg.ItvPlus; Draw_4(i, _sb);
                list005Pos[i].Y += listSpd005[i] * Cfg.ItvPlus; Draw_5(i, _sb);
            }
        }

        void Draw_1(int i, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            // Recycles once the cloud is below 15/8 of the screen height: on a 480-high screen,
            // past Y = 900.
            if (list001Pos[i].Y > AldeRen.Res.ScrH / res * yMax)
            {
                // Re-enters on a column from RanHlp.Int(0, xMax + 1) at -5/8 of the screen height,
                // with a fresh speed and scale; its colour in listCloud is kept.
                list001Pos[i].X = AldeRen.Res.ScrW / res * AldeRen.RanHlp.Int(0, xMax + 1);
                list001Pos[i].Y = AldeRen.Res.ScrH / res * yMin;
                listSpd001[i] = AldeRen.RanHlp.Flt(spdMin, spdMax) * AldeRen.Res.W;
                listScale001[i].X = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.W;
                listScale001[i].Y = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.H;
            }

            // Subtracting the shift moves the whole field opposite to the player's offset from the
            // centre.
            v2Temp1 = list001Pos[i] - v2Temp2;

            // Vector2 times Vector2 multiplies component-wise, so each drawn coordinate is the
            // shifted one squared times 0.0018. The sign drops out: stored Y values of -300 and
            // 300 both draw at 162. For positive Y, the drawn step per frame grows as the cloud
            // descends.
            Game1.Ctt.c.DrawCloud001(v2Temp1 * v2Temp1 * _3dMovPrm, listScale001[i], listCloud[i], _sb);
        }

        void Draw_2(int i, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            // This test divides by 10 rather than res, so set 2 recycles past 15/10 of the screen
            // height (720 on a 480-high screen) instead of 15/8.
            if (list002Pos[i].Y > AldeRen.Res.ScrH / 10 * yMax)
            {
                list002Pos[i].X = AldeRen.Res.ScrW / res * AldeRen.RanHlp.Int(0, xMax + 1);
                list002Pos[i].Y = AldeRen.Res.ScrH / res * yMin;
                listSpd002[i] = AldeRen.RanHlp.Flt(spdMin, spdMax) * AldeRen.Res.W;
                listScale002[i].X = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.W;
                listScale002[i].Y = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.H;
            }

            v2Temp1 = list002Pos[i] - v2Temp2;

            Game1.Ctt.c.DrawCloud001(v2Temp1 * v2Temp1 * _3dMovPrm, listScale002[i], listCloud[i], _sb);
        }

        /// <summary>
        /// Draw_3, Draw_4 and Draw_5 follow Draw_1 step for step on their own set's arrays.
        /// </summary>
        void Draw_3(int i, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            if (list003Pos[i].Y > AldeRen.Res.ScrH / res * yMax)
            {
                list003Pos[i].X = AldeRen.Res.ScrW / res * AldeRen.RanHlp.Int(0, xMax + 1);
                list003Pos[i].Y = AldeRen.Res.ScrH / res * yMin;
                listSpd003[i] = AldeRen.RanHlp.Flt(spdMin, spdMax) * AldeRen.Res.W;
                listScale003[i].X = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.W;
                listScale003[i].Y = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.H;
            }

            v2Temp1 = list003Pos[i] - v2Temp2;

            Game1.Ctt.c.DrawCloud001(v2Temp1 * v2Temp1 * _3dMovPrm, listScale003[i], listCloud[i], _sb);
        }

        void Draw_4(int i, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            if (list004Pos[i].Y > AldeRen.Res.ScrH / res * yMax)
            {
                list004Pos[i].X = AldeRen.Res.ScrW / res * AldeRen.RanHlp.Int(0, xMax + 1);
                list004Pos[i].Y = AldeRen.Res.ScrH / res * yMin;
                listSpd004[i] = AldeRen.RanHlp.Flt(spdMin, spdMax) * AldeRen.Res.W;
                listScale004[i].X = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.W;
                listScale004[i].Y = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.H;
            }

            v2Temp1 = list004Pos[i] - v2Temp2;

            Game1.Ctt.c.DrawCloud001(v2Temp1 * v2Temp1 * _3dMovPrm, listScale004[i], listCloud[i], _sb);
        }

        void Draw_5(int i, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            if (list005Pos[i].Y > AldeRen.Res.ScrH / res * yMax)
            {
                list005Pos[i].X = AldeRen.Res.ScrW / res * AldeRen.RanHlp.Int(0, xMax + 1);
                list005Pos[i].Y = AldeRen.Res.ScrH / res * yMin;
                listSpd005[i] = AldeRen.RanHlp.Flt(spdMin, spdMax) * AldeRen.Res.W;
                listScale005[i].X = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.W;
                listScale005[i].Y = AldeRen.RanHlp.Flt(scaleMin, scaleMax) * AldeRen.Res.H;
            }

            v2Temp1 = list005Pos[i] - v2Temp2;

            // Set 5 is drawn last at each index, so its cloud i lies over cloud i of the other
            // sets.
            Game1.Ctt.c.DrawCloud001(v2Temp1 * v2Temp1 * _3dMovPrm, listScale005[i], listCloud[i], _sb);
        }
    }
}
