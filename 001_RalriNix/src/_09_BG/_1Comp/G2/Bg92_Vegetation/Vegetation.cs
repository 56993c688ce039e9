/*
 * Builds a field of vegetation sprites that drifts down the screen and shifts with the player's
 * position. Init loads five sprites, pairs each with a tint, and lays out a grid of points. Each
 * point gets a fixed random offset and a random sprite choice, stored at the same index in listP,
 * listP_Adj and mNo. Each Draw call moves every point down, wraps it back above the screen, and
 * draws it with two offsets based on the player. Init must run before Draw.
 */
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalriNix._09_BG._1Comp.G2.Bg92_Vegetation
{
    public class Vegetation
    {
        public PicM_OnePic m01, m02, m03, m04, m05;
        const float scalePrm = 1.7f;
        int xSplitPrm1 = 14;
        float xSplitPrm2 = 18;
        int ySplitPrm2 = 5;
        Vector2 scale = new Vector2(0.95f, 0.95f);
        const float braverMovPrm = 0.06f;
        const float _3dMovPrm = 0.00015f;
        /// <summary>
        /// m and listC are parallel: the colour at index i of listC tints the sprite at index i of
        /// m.
        /// </summary>
        public List<PicM_OnePic> m;
        List<Vector2> listP, listP_Adj;
        public List<Color> listC;
        Vector2 tmp2 = Vector2.Zero;        
        Vector2 tmp1;
        /// <summary>
        /// Init overwrites this with its speed argument times Res.W.
        /// </summary>
        float Spd = 70;
        float yMinLmt2;
        float yMaxLmt2 = 0;
        List<int> mNo = new List<int>();
        static Color c1 = new Color(100, 100, 100, 255);
        static Color c2 = new Color(70, 70, 70, 255);
        static Color c3 = new Color(100, 100, 100, 255);
        static Color c4 = new Color(200, 200, 200, 255);
        static Color c5 = new Color(100, 100, 100, 255);

        public void Init(Microsoft.Xna.Framework.Content.ContentManager _cttMgr, float _spd)
        {
            // This must run first, because the m.Add calls below store whatever m01 to m05 hold at
            // that moment, and before loading they would be null.
            Init_Vegetation(_cttMgr);

            #region
            m = new List<PicM_OnePic>();
            listC = new List<Color>();

            m.Add(m01); listC.Add(c1);
            m.Add(m02); listC.Add(c2);
            m.Add(m03); listC.Add(c3);
            m.Add(m04); listC.Add(c4);
            m.Add(m05); listC.Add(c5);

            Spd = _spd * Res.W;
            #endregion

            #region 
            listP = new List<Vector2>();
            listP_Adj = new List<Vector2>();
            mNo = new List<int>();

            // Columns x = 0..14 and rows y = -1..6 give 15 * 8 = 120 points; the extra rows above
            // and below let sprites enter and leave off screen. Column 14 sits at 752 / 18 * 14 ≈
            // 584.9 times Res.W.
            for (int x = 0; x <= xSplitPrm1; x++)
            {
                for (int y = -1; y <= ySplitPrm2 + 1; y++)
                {
                    tmp1.X = 752f / xSplitPrm2 * x * Res.W;
                    tmp1.Y = Res.ScrH / ySplitPrm2 * y;
                    listP.Add(tmp1);

                    // Fixed jitter of up to a thirtieth of the screen width on each axis, added on
                    // every draw.
                    tmp1.X = RanHlp.Flt(-Res.ScrW, Res.ScrW) / 30f;
                    tmp1.Y = RanHlp.Flt(-Res.ScrW, Res.ScrW) / 30f;
                    listP_Adj.Add(tmp1);

                    mNo.Add(RanHlp.Int(0, m.Count));
                }
            }
            #endregion

            // Points that move past ScrH plus 100 * Res.H restart at -70 * Res.H, just above the
            // top.
            yMinLmt2 = -70 * Res.H;
            yMaxLmt2 = Res.ScrH + 100 * Res.H;
        }

        private void Init_Vegetation(Microsoft.Xna.Framework.Content.ContentManager _cttMgr)
        {
            m01 = new PicM_OnePic();
            m01._01Texture = _cttMgr.Load<Texture2D>(Game1.Prefix1 + "TEX_Vegetation/001");
            m01._02Rec = new Rectangle(0, 0, m01._01Texture.Width, m01._01Texture.Height);
            m01._03Center = new Microsoft.Xna.Framework.Vector2(m01._01Texture.Width / 2f, m01._01Texture.Height / 2f);
            m01._04Scale = scalePrm * Res.V2;

            m02 = new PicM_OnePic();
            m02._01Texture = _cttMgr.Load<Texture2D>(Game1.Prefix1 + "TEX_Vegetation/002");
            m02._02Rec = new Rectangle(0, 0, m02._01Texture.Width, m02._01Texture.Height);
            m02._03Center = new Microsoft.Xna.Framework.Vector2(m02._01Texture.Width / 2f, m02._01Texture.Height / 2f);
            m02._04Scale = scalePrm * Res.V2;

            m03 = new PicM_OnePic();
            m03._01Texture = _cttMgr.Load<Texture2D>(Game1.Prefix1 + "TEX_Vegetation/003");
            m03._02Rec = new Rectangle(0, 0, m03._01Texture.Width, m03._01Texture.Height);
            m03._03Center = new Microsoft.Xna.Framework.Vector2(m03._01Texture.Width / 2f, m03._01Texture.Height / 2f);
            m03._04Scale = scalePrm * Res.V2;

            m04 = new PicM_OnePic();
            m04._01Texture = _cttMgr.Load<Texture2D>(Game1.Prefix1 + "TEX_Vegetation/004");
            m04._02Rec = new Rectangle(0, 0, m04._01Texture.Width, m04._01Texture.Height);
            m04._03Center = new Microsoft.Xna.Framework.Vector2(m04._01Texture.Width / 2f, m04._01Texture.Height / 2f);
            m04._04Scale = scalePrm * Res.V2;

            m05 = new PicM_OnePic();
            m05._01Texture = _cttMgr.Load<Texture2D>(Game1.Prefix1 + "TEX_Vegetation/005");
            m05._02Rec = new Rectangle(0, 0, m05._01Texture.Width, m05._01Texture.Height);
            m05._03Center = new Microsoft.Xna.Framework.Vector2(m05._01Texture.Width / 2f, m05._01Texture.Height / 2f);
            m05._04Scale = scalePrm * Res.V2;
        }

        public void Draw(SpriteBatch _sb)
        {
            // Parallax: 6% of the player's offset from screen centre, subtracted below, so a
            // player 100 px right of centre shifts the whole field 6 px left.
            tmp2.X = (Game1.Braver.PReal.X - Res.ScrCenter.X) * braverMovPrm;
            tmp2.Y = (Game1.Braver.PReal.Y - Res.ScrCenter.Y) * braverMovPrm;

            for (int i = 0; i < listP.Count; i++)
            {
                tmp1 = listP[i];
                // The movement depends on frame time and is stored back into listP, so every Draw
                // call advances the field.
                tmp1.Y += MovTimeHlp.TElps * Spd;
                listP[i] = tmp1;

                // On wrap, Y is set to exactly yMinLmt2, so any overshoot is dropped; X is kept.
                if (listP[i].Y > yMaxLmt2)
                {
                    tmp1.Y = yMinLmt2;
                    listP[i] = tmp1;
                }

                // The X offset is the squared horizontal distance to the player times 0.00015, so
                // it is never negative: 200 px gives 40000 * 0.00015 = 6 px. The Y offset
                // multiplies the vertical distance by that same horizontal distance.
                tmp1.X = (Game1.Braver.PReal.X - listP[i].X) * (Game1.Braver.PReal.X - listP[i].X) * _3dMovPrm;
                tmp1.Y = (Game1.Braver.PReal.Y - listP[i].Y) * (Game1.Braver.PReal.X - listP[i].X) * _3dMovPrm;
                Game1.Ctt.c.DrawPublic(listP[i] + listP_Adj[i] - tmp2 + tmp1, m[mNo[i]], _sb, listC[mNo[i]]);
            }
        }
    }
}
