/*
 * Draws a slowly falling field of vegetation sprites for the play background. Init loads five
 * textures into m01 to m05 and pairs each with a tint in listModel and listC. It then lays out a
 * grid of start points in three parallel lists: position, fixed random jitter and random model
 * index. Draw needs Init to have run first. Each call moves every point down by elapsed time times
 * Spd, wraps points past the bottom limit to the top, then shifts each by a player-based parallax
 * and a quadratic bend before drawing it.
 */
#region using

using System.Collections.Generic;
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using RalriNix;

#endregion

namespace RalriNix._09_BG._1Comp.G5_G2.Bg92_Vegetation
{
    public class Bg2_Vegetation
    {
        public PicM_OnePic m01;
        public PicM_OnePic m02;
        public PicM_OnePic m03;
        public PicM_OnePic m04;
        public PicM_OnePic m05;

        /// <summary>
        /// xSplitPrm1 sets the column count Init creates (indices 0 to 14, so 15) and xSplitPrm2 is
        /// the spacing divisor, so the last column sits at 14/18 of the screen width.
        /// </summary>
        private float xSplitPrm1 = 14;
        private float xSplitPrm2 = 18;

        /// <summary>
        /// Fraction of the player's offset from screen center subtracted from every sprite; a
        /// player 100 px right of center moves all vegetation 6 px left.
        /// </summary>
        private const float braverMovPrm = 0.06f;

        /// <summary>
        /// Strength of the bend in Draw; a 200 px horizontal gap to the player gives 200 * 200 *
        /// 0.00015 = 6 px.
        /// </summary>
        private const float _3dMovPrm = 0.00015f;

        private const int xRange_Min = 0;
        private const int xRange_Max = 12; // 无用，已经xSplitPrm1替代
        private const int yRange_Min = -4;
        private const int yRange_Max = 14;

        private Vector2 scale = new Vector2(0.65f, 0.65f);

        private Vector2 v2Temp2 = Vector2.Zero;

        /// <summary>
        /// listPos, listPos_Adj and listModelNo are parallel: entry i of each describes the same
        /// sprite.
        /// </summary>
        private List<Vector2> listPos;
        private List<Vector2> listPos_Adj;

        private List<int> listModelNo = new List<int>();

        private Vector2 v2Temp = new Vector2();
        private float Spd = 70f;

        private float yMinLmt2;
        private float yMaxLmt2 = 0;

        private float ySplitPrm2 = 9;

        public List<PicM_OnePic> listModel;
        /// <summary>
        /// Tints parallel to listModel, so one model index selects both picture and color.
        /// </summary>
        public List<Color> listC;

        static Color c1 = new Color(100, 100, 100, 255);
        static Color c2 = new Color(70, 70, 70, 255);
        static Color c3 = new Color(100, 100, 100, 255);
        static Color c4 = new Color(200, 200, 200, 255);
        static Color c5 = new Color(100, 100, 100, 255);

        #region 函数

        #region 构造析构

        public Bg2_Vegetation()
        {

        }
        #endregion

        #region Init

        public void Init(ContentManager _contentManager, float _spd)
        {
            Init_Vegetation(_contentManager);
            listModel = new List<PicM_OnePic>();
            listC = new List<Color>();
            listModel.Add(m01);
            listC.Add(c1);
            listModel.Add(m02);
            listC.Add(c2);
            listModel.Add(m03);
            listC.Add(c3);
            listModel.Add(m04);
            listC.Add(c4);
            listModel.Add(m05);
            listC.Add(c5);

            // The given speed is scaled by Res.W, so 25 becomes 25 * Res.W.
            Spd = _spd * Res.W;
            listPos = new List<Vector2>();
            listPos_Adj = new List<Vector2>();
            listModelNo = new List<int>();
            for (int i = 0; i <= xSplitPrm1; i++)
            {
                // Rows run from -1 to ySplitPrm2 + 1, one spare row above and below the screen, so
                // 15 columns by 12 rows gives 180 sprites.
                for (int j = -1; j <= ySplitPrm2 + 1; j++)
                {
                    v2Temp.X = Res.ScrW / xSplitPrm2 * i;
                    v2Temp.Y = Res.ScrH / ySplitPrm2 * j;
                    listPos.Add(v2Temp);

                    // Jitter within plus or minus ScrW/30, divided by Res.W for X and Res.H for Y;
                    // it is fixed here and reused every frame.
                    v2Temp.X = RanHlp.Flt(-Res.ScrW / 30, +Res.ScrW / 30) / Res.W;
                    v2Temp.Y = RanHlp.Flt(-Res.ScrW / 30, +Res.ScrW / 30) / Res.H;
                    listPos_Adj.Add(v2Temp);

                    listModelNo.Add(RanHlp.Int(0, listModel.Count));
                }
            }
            // With ySplitPrm2 = 9 the wrap limits are -ScrH/9 and 10 * ScrH/9, the first and last
            // row positions.
            yMinLmt2 = Res.ScrH / ySplitPrm2 * -1;
            yMaxLmt2 = Res.ScrH / ySplitPrm2 * (ySplitPrm2 + 1);
        }

        void Init_Vegetation(ContentManager _contentManager)
        {
            m01 = new PicM_OnePic();
            m01._01Texture = _contentManager.Load<Texture2D>(Game1.Prefix1 + "TEX_Vegetation/001");
            m01._02Rec = new Rectangle(0, 0, m01._01Texture.Width, m01._01Texture.Height);
            m01._03Center = new Vector2(m01._01Texture.Width / 2f, m01._01Texture.Height / 2f);
            m01._04Scale = 1.5f * Res.V2;

            m02 = new PicM_OnePic();
            m02._01Texture = _contentManager.Load<Texture2D>(Game1.Prefix1 + "TEX_Vegetation/002");
            m02._02Rec = new Rectangle(0, 0, m02._01Texture.Width, m02._01Texture.Height);
            m02._03Center = new Vector2(m02._01Texture.Width / 2f, m02._01Texture.Height / 2f);
            m02._04Scale = 1.5f * Res.V2;

            m03 = new PicM_OnePic();
            m03._01Texture = _contentManager.Load<Texture2D>(Game1.Prefix1 + "TEX_Vegetation/003");
            m03._02Rec = new Rectangle(0, 0, m03._01Texture.Width, m03._01Texture.Height);
            m03._03Center = new Vector2(m03._01Texture.Width / 2f, m03._01Texture.Height / 2f);
            m03._04Scale = 1.5f * Res.V2;

            m04 = new PicM_OnePic();
            m04._01Texture = _contentManager.Load<Texture2D>(Game1.Prefix1 + "TEX_Vegetation/004");
            m04._02Rec = new Rectangle(0, 0, m04._01Texture.Width, m04._01Texture.Height);
            m04._03Center = new Vector2(m04._01Texture.Width / 2f, m04._01Texture.Height / 2f);
            m04._04Scale = 1.5f * Res.V2;

            m05 = new PicM_OnePic();
            m05._01Texture = _contentManager.Load<Texture2D>(Game1.Prefix1 + "TEX_Vegetation/005");
            m05._02Rec = new Rectangle(0, 0, m05._01Texture.Width, m05._01Texture.Height);
            m05._03Center = new Vector2(m05._01Texture.Width / 2f, m05._01Texture.Height / 2f);
            m05._04Scale = 1.5f * Res.V2;
        }
        #endregion

        #region Draw
        /// <summary>
        /// Moves and draws in one pass, so fall speed is tied to how often Draw runs; the caller
        /// wraps it in SpriteBatch Begin and End.
        /// </summary>
        public void Draw(SpriteBatch _sb)
        {
            v2Temp2.X = ((Game1.Braver.PReal.X - Res.ScrCenter.X) * braverMovPrm);
            v2Temp2.Y = ((Game1.Braver.PReal.Y - Res.ScrCenter.Y) * braverMovPrm);

            for (int i = 0; i < listPos.Count; i++)
            {
                v2Temp = listPos[i];
                // Vector2 is a struct, so the element is copied, changed and written back.
                v2Temp.Y += MovTimeHlp.TElps * Spd;
                listPos[i] = v2Temp;

                // Only Y is reset on wrap, so each sprite keeps its column and jitter; any
                // overshoot past the limit is dropped.
                if (listPos[i].Y > yMaxLmt2)
                {
                    v2Temp.Y = yMinLmt2;
                    listPos[i] = v2Temp;
                }

                // The X bend is the squared horizontal gap to the player and is never negative;
                // the Y bend multiplies the vertical gap by the horizontal gap.
                v2Temp.X = (Game1.Braver.PReal.X - listPos[i].X) * (Game1.Braver.PReal.X - listPos[i].X) * _3dMovPrm;
                v2Temp.Y = (Game1.Braver.PReal.Y - listPos[i].Y) * (Game1.Braver.PReal.X - listPos[i].X) * _3dMovPrm;

                // Final position is grid point plus jitter, minus parallax, plus bend.
                Draw_Sub(listPos[i] + listPos_Adj[i] - v2Temp2 + v2Temp, listModel[listModelNo[i]], _sb, listC[listModelNo[i]]);
            }
        }

        void Draw_Sub(Vector2 _pos, PicM_OnePic _pic, SpriteBatch _sb, Color _c)
        {
            Game1.Ctt.c.DrawPublic(_pos, _pic, scale, _c, _sb);
        }
        #endregion

        # endregion

        #region Function
        #endregion
    }
}
