/*
 * Draws five groups of falling stone sprites, each with a drop shadow. Each group has its own
 * texture, and Init fills per-group arrays of five start positions, speeds and scales picked from
 * a coarse screen grid. Draw needs Init to have run. It advances each stone by elapsed time times
 * its speed and respawns any that fall past 1.5 screen heights, putting it half a screen above the
 * top with a new random column, speed and scale. It then shifts each stone by a player-based
 * parallax and a squared-distance bend and draws the stone followed by its shadow. The five groups
 * repeat the same code over separate fields.
 */
#region using

using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using AldeRen;

using ContentSys;

using RalriNix;

#endregion

namespace RalriNix._09_BG._1Comp.G5_G2.Bg94_Stone
{
    public class Bg2_Stone
    {
        /// <summary>
        /// Work vectors for the bend in Draw; tempN is overwritten for group N on every stone.
        /// </summary>
        private Vector2 temp1;
        private Vector2 temp2;
        private Vector2 temp3;
        private Vector2 temp4;
        private Vector2 temp5;

        private Vector2 temp1_Shadow;
        private Vector2 temp2_Shadow;
        private Vector2 temp3_Shadow;
        private Vector2 temp4_Shadow;
        private Vector2 temp5_Shadow;

        /// <summary>
        /// Parallax fraction: the player's offset from screen center times 0.08 is subtracted from
        /// every stone, so 100 px right of center moves stones 8 px left.
        /// </summary>
        private const float braverMovPrm = 0.08f;
        /// <summary>
        /// Base shadow drop in pixels, multiplied by the stone's vertical scale; a scale of 1.2
        /// puts the shadow 120 px below the stone's bent position.
        /// </summary>
        private const float yPrm = 100;

        /// <summary>
        /// Strength of the bend; a shifted coordinate of 500 adds 500 * 500 * 0.0001 = 25 px on
        /// that axis.
        /// </summary>
        private const float _3dMovPrm = 0.0001f;

        /// <summary>
        /// Stones per group; the per-group arrays are sized 5 by literal and must match this.
        /// </summary>
        private const int count = 5;
        /// <summary>
        /// Grid divisions per screen side: columns are ScrW / res apart and rows ScrH / res apart.
        /// </summary>
        private const int res = 10;

        private const int xMin = 0;
        private const int xMax = 10;
        /// <summary>
        /// Row index range of the spawn grid, half a screen above the top to half a screen below
        /// the bottom; Draw repeats these bounds as the literals -5 and 15.
        /// </summary>
        private const int yMin = -5;
        private const int yMax = 15;

        private Vector2 v2Temp1 = Vector2.Zero;
        private Vector2 v2Temp2 = Vector2.Zero;

        public PicM_OnePic m1;
        public PicM_OnePic m2;
        public PicM_OnePic m3;
        public PicM_OnePic m4;
        public PicM_OnePic m5;
        #region 参数

        /// <summary>
        /// Defaults only; Init overwrites all four before any speed or scale is drawn.
        /// </summary>
        float spdMin = 80f;
        float spdMax = 120f;
        float scaleMin = 0.8f;
        float scaleMax = 1.1f;
        #endregion
        #region 变量
        /// <summary>
        /// Group N keeps its candidate grid in listPosN and, for each of its five stones, position,
        /// speed and scale at the same index.
        /// </summary>
        private List<Vector2> listPos1 = new List<Vector2>();
        private Vector2[] listPos1_Ran = new Vector2[5];
        private float[] listSpd1 = new float[5];
        Vector2[] listScale1 = new Vector2[5];

        private List<Vector2> listPos2 = new List<Vector2>();
        private Vector2[] listPos2_Ran = new Vector2[5];
        private float[] listSpd2 = new float[5];
        Vector2[] listScale2 = new Vector2[5];

        private List<Vector2> listPos3 = new List<Vector2>();
        private Vector2[] listPos3_Ran = new Vector2[5];
        private float[] listSpd3 = new float[5];
        Vector2[] listScale3 = new Vector2[5];

        private List<Vector2> listPos4 = new List<Vector2>();
        private Vector2[] listPos4_Ran = new Vector2[5];
        private float[] listSpd4 = new float[5];
        Vector2[] listScale4 = new Vector2[5];

        private List<Vector2> listPos5 = new List<Vector2>();
        private Vector2[] listPos5_Ran = new Vector2[5];
        private float[] listSpd5 = new float[5];
        Vector2[] listScale5 = new Vector2[5];
        #endregion

        #region 函数

        #region 构造析构

        /// <summary>
        /// Zeroes the work vectors; textures and positions come only from Init.
        /// </summary>
        public Bg2_Stone()
        {
            temp1 = Vector2.Zero;
            temp2 = Vector2.Zero;
            temp3 = Vector2.Zero;
            temp4 = Vector2.Zero;
            temp5 = Vector2.Zero;
            temp1_Shadow = Vector2.Zero;
            temp2_Shadow = Vector2.Zero;
            temp3_Shadow = Vector2.Zero;
            temp4_Shadow = Vector2.Zero;
            temp5_Shadow = Vector2.Zero;
        }
        #endregion

        #region Init

        /// <summary>
        /// Stores the ranges first because Init_001 to Init_005 read them; the position setup does
        /// not need the textures loaded after it.
        /// </summary>
        public void Init
        (ContentManager _cttMgr
        , float _spdMin
        , float _spdMax
        , float _scaleMin
        , float _scaleMax
        )
        {
            spdMin = _spdMin;
            spdMax = _spdMax;
            scaleMin = _scaleMin;
            scaleMax = _scaleMax;
            Init_001();
            Init_002();
            Init_003();
            Init_004();
            Init_005();

            Init_Stone(_cttMgr);
        }

        /// <summary>
        /// Loads one texture per group, with the whole texture as source, its center as origin and
        /// Cfg.PTxtAdj as the picture's scale.
        /// </summary>
        void Init_Stone(ContentManager _cttMgr)
        {
            m1 = new PicM_OnePic();
            m1._01Texture = _cttMgr.Load<Texture2D>(Game1.Prefix1 + "TEX_Stone/001");
            m1._02Rec = new Rectangle(0, 0, m1._01Texture.Width, m1._01Texture.Height);
            m1._03Center = new Vector2(m1._01Texture.Width / 2f, m1._01Texture.Height / 2f);
            m1._04Scale = Cfg.PTxtAdj;

            m2 = new PicM_OnePic();
            m2._01Texture = _cttMgr.Load<Texture2D>(Game1.Prefix1 + "TEX_Stone/002");
            m2._02Rec = new Rectangle(0, 0, m2._01Texture.Width, m2._01Texture.Height);
            m2._03Center = new Vector2(m2._01Texture.Width / 2f, m2._01Texture.Height / 2f);
            m2._04Scale = Cfg.PTxtAdj;

            m3 = new PicM_OnePic();
            m3._01Texture = _cttMgr.Load<Texture2D>(Game1.Prefix1 + "TEX_Stone/003");
            m3._02Rec = new Rectangle(0, 0, m3._01Texture.Width, m3._01Texture.Height);
            m3._03Center = new Vector2(m3._01Texture.Width / 2f, m3._01Texture.Height / 2f);
            m3._04Scale = Cfg.PTxtAdj;

            m4 = new PicM_OnePic();
            m4._01Texture = _cttMgr.Load<Texture2D>(Game1.Prefix1 + "TEX_Stone/004");
            m4._02Rec = new Rectangle(0, 0, m4._01Texture.Width, m4._01Texture.Height);
            m4._03Center = new Vector2(m4._01Texture.Width / 2f, m4._01Texture.Height / 2f);
            m4._04Scale = Cfg.PTxtAdj;

            m5 = new PicM_OnePic();
            m5._01Texture = _cttMgr.Load<Texture2D>(Game1.Prefix1 + "TEX_Stone/005");
            m5._02Rec = new Rectangle(0, 0, m5._01Texture.Width, m5._01Texture.Height);
            m5._03Center = new Vector2(m5._01Texture.Width / 2f, m5._01Texture.Height / 2f);
            m5._04Scale = Cfg.PTxtAdj;
        }
        /// <summary>
        /// Builds an 11 by 21 grid (231 points) for group 1 and gives each stone a start point from
        /// it, a random speed and a random scale per axis.
        /// </summary>
        void Init_001()
        {
            for (int i = 0; i <= res; i++)
            {
                for (int j = yMin; j <= yMax; j++)
                {
                    v2Temp1.X = Res.ScrW / res * i;
                    v2Temp1.Y = Res.ScrH / res * j;
                    listPos1.Add(v2Temp1);
                }
            }

            // Only five grid points are used, and picks are independent, so two stones can start
            // at the same point.
            for (int i = 0; i < count; i++)
            {
                // Grid index comes from RanHlp.Int with bounds 0 and Count - 1.
                listPos1_Ran[i] = listPos1[RanHlp.Int(0, listPos1.Count - 1)];
                // Speed is scaled by Res.W, so a range of 45 to 70 becomes 45 * Res.W to 70 *
                // Res.W.
                listSpd1[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                // X and Y scale are drawn separately, so stones can be stretched, then both are
                // multiplied by Res.V2.
                listScale1[i] = new Vector2(RanHlp.Flt(scaleMin, scaleMax), RanHlp.Flt(scaleMin, scaleMax)) * Res.V2;
            }
        }
        /// <summary>
        /// Same setup as Init_001 for group 2; the five Init methods differ only in the fields they
        /// fill.
        /// </summary>
        void Init_002()
        {
            for (int i = 0; i <= res; i++)
            {
                for (int j = yMin; j <= yMax; j++)
                {
                    v2Temp1.X = Res.ScrW / res * i;
                    v2Temp1.Y = Res.ScrH / res * j;
                    listPos2.Add(v2Temp1);
                }
            }

            for (int i = 0; i < count; i++)
            {
                listPos2_Ran[i] = listPos2[RanHlp.Int(0, listPos2.Count - 1)];
                listSpd2[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                listScale2[i] = new Vector2(RanHlp.Flt(scaleMin, scaleMax), RanHlp.Flt(scaleMin, scaleMax)) * Res.V2;
            }
        }
        /// <summary>
        /// Same setup for group 3.
        /// </summary>
        void Init_003()
        {
            for (int i = 0; i <= res; i++)
            {
                for (int j = yMin; j <= yMax; j++)
                {
                    v2Temp1.X = Res.ScrW / res * i;
                    v2Temp1.Y = Res.ScrH / res * j;
                    listPos3.Add(v2Temp1);
                }
            }

            for (int i = 0; i < count; i++)
            {
                listPos3_Ran[i] = listPos3[RanHlp.Int(0, listPos3.Count - 1)];
                listSpd3[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                listScale3[i] = new Vector2(RanHlp.Flt(scaleMin, scaleMax), RanHlp.Flt(scaleMin, scaleMax)) * Res.V2;
            }
        }
        /// <summary>
        /// Same setup for group 4.
        /// </summary>
        void Init_004()
        {
            for (int i = 0; i <= res; i++)
            {
                for (int j = yMin; j <= yMax; j++)
                {
                    v2Temp1.X = Res.ScrW / res * i;
                    v2Temp1.Y = Res.ScrH / res * j;
                    listPos4.Add(v2Temp1);
                }
            }

            for (int i = 0; i < count; i++)
            {
                listPos4_Ran[i] = listPos4[RanHlp.Int(0, listPos4.Count - 1)];
                listSpd4[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                listScale4[i] = new Vector2(RanHlp.Flt(scaleMin, scaleMax), RanHlp.Flt(scaleMin, scaleMax)) * Res.V2;
            }
        }
        /// <summary>
        /// Same setup for group 5.
        /// </summary>
        void Init_005()
        {
            for (int i = 0; i <= res; i++)
            {
                for (int j = yMin; j <= yMax; j++)
                {
                    v2Temp1.X = Res.ScrW / res * i;
                    v2Temp1.Y = Res.ScrH / res * j;
                    listPos5.Add(v2Temp1);
                }
            }

            for (int i = 0; i < count; i++)
            {
                listPos5_Ran[i] = listPos5[RanHlp.Int(0, listPos5.Count - 1)];
                listSpd5[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                listScale5[i] = new Vector2(RanHlp.Flt(scaleMin, scaleMax), RanHlp.Flt(scaleMin, scaleMax)) * Res.V2;
            }
        }
        #endregion

        #region Draw

        /// <summary>
        /// Moves and draws in one pass, so stone speed depends on how often this runs; the caller
        /// wraps it in SpriteBatch Begin and End.
        /// </summary>
        public void Draw(SpriteBatch _sb, Vector2 _braverPos)
        {
            #region code

            // Each iteration handles stone i of all five groups, so the draw order interleaves the
            // groups.
            for (int i = 0; i < count; i++)
            {
                // Falls by elapsed time times this stone's own speed; only Y changes while
                // falling.
                listPos1_Ran[i].Y += MovTimeHlp.TElps * listSpd1[i];
                // Respawns past row 15, that is 1.5 screen heights, so the stone is well
                // off-screen before it jumps.
                if (listPos1_Ran[i].Y > Res.ScrH / res * 15)
                {
                    // New column is ScrW / res times RanHlp.Int(0, 11), and Y returns to row -5,
                    // half a screen above the top.
                    listPos1_Ran[i].X = Res.ScrW / res * RanHlp.Int(0, 11);
                    listPos1_Ran[i].Y = Res.ScrH / res * -5;
                    listSpd1[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                    // On respawn the two scale factors are multiplied by Res.W and Res.H
                    // respectively.
                    listScale1[i].X = RanHlp.Flt(scaleMin, scaleMax) * Res.W;
                    listScale1[i].Y = RanHlp.Flt(scaleMin, scaleMax) * Res.H;
                }

                // Group 2 follows the same fall and respawn rule, as do groups 3 to 5 below.
                listPos2_Ran[i].Y += MovTimeHlp.TElps * listSpd2[i];
                if (listPos2_Ran[i].Y > Res.ScrH / res * 15)
                {
                    listPos2_Ran[i].X = Res.ScrW / res * RanHlp.Int(0, 11);
                    listPos2_Ran[i].Y = Res.ScrH / res * -5;
                    listSpd2[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                    listScale2[i].X = RanHlp.Flt(scaleMin, scaleMax) * Res.W;
                    listScale2[i].Y = RanHlp.Flt(scaleMin, scaleMax) * Res.H;
                }

                listPos3_Ran[i].Y += MovTimeHlp.TElps * listSpd3[i];
                if (listPos3_Ran[i].Y > Res.ScrH / res * 15)
                {
                    listPos3_Ran[i].X = Res.ScrW / res * RanHlp.Int(0, 11);
                    listPos3_Ran[i].Y = Res.ScrH / res * -5;
                    listSpd3[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                    listScale3[i].X = RanHlp.Flt(scaleMin, scaleMax) * Res.W;
                    listScale3[i].Y = RanHlp.Flt(scaleMin, scaleMax) * Res.H;
                }

                listPos4_Ran[i].Y += MovTimeHlp.TElps * listSpd4[i];
                if (listPos4_Ran[i].Y > Res.ScrH / res * 15)
                {
                    listPos4_Ran[i].X = Res.ScrW / res * RanHlp.Int(0, 11);
                    listPos4_Ran[i].Y = Res.ScrH / res * -5;
                    listSpd4[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                    listScale4[i].X = RanHlp.Flt(scaleMin, scaleMax) * Res.W;
                    listScale4[i].Y = RanHlp.Flt(scaleMin, scaleMax) * Res.H;
                }

                listPos5_Ran[i].Y += MovTimeHlp.TElps * listSpd5[i];
                if (listPos5_Ran[i].Y > Res.ScrH / res * 15)
                {
                    listPos5_Ran[i].X = Res.ScrW / res * RanHlp.Int(0, 11);
                    listPos5_Ran[i].Y = Res.ScrH / res * -5;
                    listSpd5[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                    listScale5[i].X = RanHlp.Flt(scaleMin, scaleMax) * Res.W;
                    listScale5[i].Y = RanHlp.Flt(scaleMin, scaleMax) * Res.H;
                }

                // Parallax depends only on the player position, so it is the same for every stone
                // in this call.
                v2Temp2.X = ((_braverPos.X - Res.ScrCenter.X) * braverMovPrm);
                v2Temp2.Y = ((_braverPos.Y - Res.ScrCenter.Y) * braverMovPrm);

                // Vector2 multiplication is per component, so each axis gets its own squared
                // coordinate after parallax; the bend is never negative and grows toward the right
                // and bottom.
                temp1 = (listPos1_Ran[i] - v2Temp2) * (listPos1_Ran[i] - v2Temp2) * _3dMovPrm;
                Game1.Ctt.c.DrawPublic(listPos1_Ran[i] - v2Temp2 + temp1, m1, listScale1[i], _sb);

                // temp1 is reused for the shadow: same X, pushed down by yPrm times the stone's
                // vertical scale.
                temp1.Y = temp1.Y + (yPrm * listScale1[i].Y);

                //阴影
                Game1.Ctt.c.DrawShadow2D_Big(listPos1_Ran[i] - v2Temp2 + temp1, listScale1[i], _sb);
                // Groups 2 to 5 repeat the stone-then-shadow sequence with their own texture and
                // arrays.
                temp2 = (listPos2_Ran[i] - v2Temp2) * (listPos2_Ran[i] - v2Temp2) * _3dMovPrm;
                Game1.Ctt.c.DrawPublic(listPos2_Ran[i] - v2Temp2 + temp2, m2, listScale2[i], _sb);

                temp2.Y = temp2.Y + (yPrm * listScale2[i].Y);
                Game1.Ctt.c.DrawShadow2D_Big(listPos2_Ran[i] - v2Temp2 + temp2, listScale2[i], _sb);

                temp3 = (listPos3_Ran[i] - v2Temp2) * (listPos3_Ran[i] - v2Temp2) * _3dMovPrm;
                Game1.Ctt.c.DrawPublic(listPos3_Ran[i] - v2Temp2 + temp3, m3, listScale3[i], _sb);

                temp3.Y = temp3.Y + (yPrm * listScale3[i].Y);
                Game1.Ctt.c.DrawShadow2D_Big(listPos3_Ran[i] - v2Temp2 + temp3, listScale3[i], _sb);

                temp4 = (listPos4_Ran[i] - v2Temp2) * (listPos4_Ran[i] - v2Temp2) * _3dMovPrm;
                Game1.Ctt.c.DrawPublic(listPos4_Ran[i] - v2Temp2 + temp4, m4, listScale4[i], _sb);

                temp4.Y = temp4.Y + (yPrm * listScale4[i].Y);
                Game1.Ctt.c.DrawShadow2D_Big(listPos4_Ran[i] - v2Temp2 + temp4, listScale4[i], _sb);

                temp5 = (listPos5_Ran[i] - v2Temp2) * (listPos5_Ran[i] - v2Temp2) * _3dMovPrm;
                Game1.Ctt.c.DrawPublic(listPos5_Ran[i] - v2Temp2 + temp5, m5, listScale5[i], _sb);

                temp5.Y = temp5.Y + (yPrm * listScale5[i].Y);

                // Each shadow is drawn after its stone in the same batch, so with default
                // SpriteBatch ordering it lands on top where they overlap.
                Game1.Ctt.c.DrawShadow2D_Big(listPos5_Ran[i] - v2Temp2 + temp5, listScale5[i], _sb);
            }
            #endregion
        }
        #endregion

        # endregion

        #region Function


        #endregion
    }
}
