/*
 * Animates 25 background stones, five for each of five textures, falling down the screen with a
 * drop shadow and a parallax shift that follows the braver. Init must run before Draw. It stores
 * the speed and scale ranges, builds a grid of candidate start points per texture, picks each
 * stone's start, speed and scale, and loads the textures. Draw both advances and renders. On each
 * call it moves every stone, respawns any that passed the bottom band, then draws each stone and
 * its shadow with the offsets applied.
 */
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G2.Bg94_Stone
{
    public class Stone
    {
        /// <summary>
        /// Scratch values rewritten in every Draw. Each holds the depth offset for the current
        /// stone of its group, and is then lowered by the shadow offset for that stone's shadow.
        /// </summary>
        Vector2 temp1;  //初始位置
        Vector2 temp2;  //初始位置
        Vector2 temp3;  //初始位置
        Vector2 temp4;  //初始位置
        Vector2 temp5;  //初始位置

        Vector2 temp1_Shadow;  //初始位置
        Vector2 temp2_Shadow;  //初始位置
        Vector2 temp3_Shadow;  //初始位置
        Vector2 temp4_Shadow;  //初始位置
        Vector2 temp5_Shadow;  //初始位置

        /// <summary>
        /// Scales the braver's distance from the screen centre into the offset subtracted from
        /// every stone.
        /// </summary>
        const float braverMovPrm = 0.08f;  //braver移動量
        /// <summary>
        /// The shadow offset is multiplied by the stone's Y scale, so a Y scale of 1.2 puts the
        /// shadow 120 lower than the stone.
        /// </summary>
        const float yPrm = 100;  //影子的Y增幅

        /// <summary>
        /// Multiplies the component-wise square of a stone's shifted position. At (500, 300) this
        /// adds (25, 9), so stones farther from the origin drift further out.
        /// </summary>
        const float _3dMovPrm = 0.0001f;
        /// <summary>
        /// v2Temp1 is the grid point being built in Init_001 to Init_005; v2Temp2 is the parallax
        /// offset computed in Draw.
        /// </summary>
        Vector2 v2Temp1 = Vector2.Zero;
        Vector2 v2Temp2 = Vector2.Zero;

        const int count = 5;
        /// <summary>
        /// The grid has 11 columns (xMin..xMax) and 21 rows (yMin..yMax), so each Init_00x adds 231
        /// points. Rows run from -0.5 to 1.5 screen heights, the same band that Draw uses for
        /// respawning.
        /// </summary>
        const int res = 10;  //地圖格子解析度
        const int xMin = 0;
        const int xMax = res;
        const int yMin = -5;
        const int yMax = res + 5;

        /// <summary>
        /// One texture per group. Init_Stone sets each one with a full-texture source rectangle, a
        /// centred origin and Cfg.PTxtAdj as its scale.
        /// </summary>
        public PicM_OnePic m1;
        public PicM_OnePic m2;
        public PicM_OnePic m3;
        public PicM_OnePic m4;
        public PicM_OnePic m5;

        /// <summary>
        /// These are defaults only; Init overwrites all four before any stone is placed.
        /// </summary>
        float spdMin = 80;
        float spdMax = 120;
        float scaleMin = 0.8f;
        float scaleMax = 1.1f;

        #region var

        #region 原點

        /// <summary>
        /// Each group has its own candidate grid, plus a current position, fall speed and scale for
        /// each stone, indexed 0..count-1.
        /// </summary>
        System.Collections.Generic.List<Vector2> listP1 = new System.Collections.Generic.List<Vector2>();
        Vector2[] listP1_Ran = new Vector2[count];
        float[] listSpd1 = new float[count];  //下移速度
        Vector2[] listScale1 = new Vector2[count];  //大小

        System.Collections.Generic.List<Vector2> listP2 = new System.Collections.Generic.List<Vector2>();
        Vector2[] listP2_Ran = new Vector2[count];
        float[] listSpd2 = new float[count];  //下移速度
        Vector2[] listScale2 = new Vector2[count];  //大小

        System.Collections.Generic.List<Vector2> listP3 = new System.Collections.Generic.List<Vector2>();
        Vector2[] listP3_Ran = new Vector2[count];
        float[] listSpd3 = new float[count];  //下移速度
        Vector2[] listScale3 = new Vector2[count];  //大小

        System.Collections.Generic.List<Vector2> listP4 = new System.Collections.Generic.List<Vector2>();
        Vector2[] listP4_Ran = new Vector2[count];
        float[] listSpd4 = new float[count];  //下移速度
        Vector2[] listScale4 = new Vector2[count];  //大小

        System.Collections.Generic.List<Vector2> listP5 = new System.Collections.Generic.List<Vector2>();
        Vector2[] listP5_Ran = new Vector2[count];
        float[] listSpd5 = new float[count];  //下移速度
        Vector2[] listScale5 = new Vector2[count];  //大小

        #endregion

        #endregion

        #region construct
        /// <summary>
        /// Only zeroes the scratch offsets. The textures stay null and the stone positions, speeds
        /// and scales stay zero until Init runs.
        /// </summary>
        public Stone()
        {
            //座標初始值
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
        /// The ranges are stored first because Init_001..Init_005 read them when picking speeds and
        /// scales. Calling Init again appends another 231 points to each grid instead of replacing
        /// them.
        /// </summary>
        public void Init(ContentManager _cttMgr, float _spdMin, float _spdMax, float _scaleMin, float _scaleMax)
        {
            spdMin = _spdMin;
            spdMax = _spdMax;
            scaleMin = _scaleMin;
            scaleMax = _scaleMax;
       
            #region init

            #region 座標
            Init_001();
            Init_002();
            Init_003();
            Init_004();
            Init_005();
            #endregion

            #region 圖
            Init_Stone(_cttMgr);
            #endregion

            #endregion
        }
        /// <summary>
        /// Loads TEX_Stone/001 to 005 under Game1.Prefix1 through the given content manager, one
        /// texture per group.
        /// </summary>
        void Init_Stone(ContentManager _cttMgr)
        {
            //圖
            m1 = new PicM_OnePic
            {
                _01Texture = _cttMgr.Load<Texture2D>(Game1.Prefix1 + "TEX_Stone/001"),
            };
            m1._02Rec = new Rectangle(0, 0, m1._01Texture.Width, m1._01Texture.Height);
            m1._03Center = new Vector2(m1._01Texture.Width / 2f, m1._01Texture.Height / 2f);
            m1._04Scale = Cfg.PTxtAdj;

            m2 = new PicM_OnePic
            {
                _01Texture = _cttMgr.Load<Texture2D>(Game1.Prefix1 + "TEX_Stone/002"),
            };
            m2._02Rec = new Rectangle(0, 0, m2._01Texture.Width, m2._01Texture.Height);
            m2._03Center = new Vector2(m2._01Texture.Width / 2f, m2._01Texture.Height / 2f);
            m2._04Scale = Cfg.PTxtAdj;

            m3 = new PicM_OnePic
            {
                _01Texture = _cttMgr.Load<Texture2D>(Game1.Prefix1 + "TEX_Stone/003"),
            };
            m3._02Rec = new Rectangle(0, 0, m3._01Texture.Width, m3._01Texture.Height);
            m3._03Center = new Vector2(m3._01Texture.Width / 2f, m3._01Texture.Height / 2f);
            m3._04Scale = Cfg.PTxtAdj;

            m4 = new PicM_OnePic
            {
                _01Texture = _cttMgr.Load<Texture2D>(Game1.Prefix1 + "TEX_Stone/004"),
            };
            m4._02Rec = new Rectangle(0, 0, m4._01Texture.Width, m4._01Texture.Height);
            m4._03Center = new Vector2(m4._01Texture.Width / 2f, m4._01Texture.Height / 2f);
            m4._04Scale = Cfg.PTxtAdj;

            m5 = new PicM_OnePic()
            {
                _01Texture = _cttMgr.Load<Texture2D>(Game1.Prefix1 + "TEX_Stone/005"),
            };
            m5._02Rec = new Rectangle(0, 0, m5._01Texture.Width, m5._01Texture.Height);
            m5._03Center = new Vector2(m5._01Texture.Width / 2f, m5._01Texture.Height / 2f);
            m5._04Scale = Cfg.PTxtAdj;
        }
        void Init_001()
        {
            // Each column steps X by (Res.WMin + Res.WMax - Res.WMin + 80) * Res.W / res, which
            // equals (Res.WMax + 80) * Res.W / res. Each row steps Y by a tenth of ScrH.
            for (int i = xMin; i <= xMax; i++)
                for (int j = yMin; j <= yMax; j++)
                {
                    v2Temp1.X = ((Res.WMin + Res.WMax - Res.WMin) + 80) * Res.W / res * i;
                    v2Temp1.Y = Res.ScrH / res * j;
                    listP1.Add(v2Temp1);
                }

            // Each stone starts on a grid point chosen by RanHlp.Int over the whole list, so two
            // stones can share a start point. Its speed is multiplied by Res.W and both scale axes
            // by Res.V2.
            for (int i = 0; i < count; i++)
            {
                listP1_Ran[i] = listP1[RanHlp.Int(0, listP1.Count - 1)];
                listSpd1[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                listScale1[i] = new Vector2(RanHlp.Flt(scaleMin, scaleMax), RanHlp.Flt(scaleMin, scaleMax)) * Res.V2;
            }
        }
        /// <summary>
        /// Same steps as Init_001, filling the second group's own grid and stone arrays with
        /// separate random draws; Init_003 to Init_005 repeat this for the remaining groups.
        /// </summary>
        void Init_002()
        {
            for (int i = xMin; i <= xMax; i++)
                for (int j = yMin; j <= yMax; j++)
                {
                    v2Temp1.X = ((Res.WMin + Res.WMax - Res.WMin) + 80) * Res.W / res * i;
                    v2Temp1.Y = Res.ScrH / res * j;
                    listP2.Add(v2Temp1);
                }

            for (int i = 0; i < count; i++)
            {
                listP2_Ran[i] = listP2[RanHlp.Int(0, listP2.Count - 1)];
                listSpd2[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                listScale2[i] = new Vector2(RanHlp.Flt(scaleMin, scaleMax), RanHlp.Flt(scaleMin, scaleMax)) * Res.V2;
            }
        }
        void Init_003()
        {
            for (int i = xMin; i <= xMax; i++)
                for (int j = yMin; j <= yMax; j++)
                {
                    v2Temp1.X = ((Res.WMin + Res.WMax - Res.WMin) + 80) * Res.W / res * i;
                    v2Temp1.Y = Res.ScrH / res * j;
                    listP3.Add(v2Temp1);
                }

            for (int i = 0; i < count; i++)
            {
                listP3_Ran[i] = listP3[RanHlp.Int(0, listP3.Count - 1)];
                listSpd3[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                listScale3[i] = new Vector2(RanHlp.Flt(scaleMin, scaleMax), RanHlp.Flt(scaleMin, scaleMax)) * Res.V2;
            }
        }
        void Init_004()
        {
            for (int i = xMin; i <= xMax; i++)
                for (int j = yMin; j <= yMax; j++)
                {
                    v2Temp1.X = ((Res.WMin + Res.WMax - Res.WMin) + 80) * Res.W / res * i;
                    v2Temp1.Y = Res.ScrH / res * j;
                    listP4.Add(v2Temp1);
                }

            for (int i = 0; i < count; i++)
            {
                listP4_Ran[i] = listP4[RanHlp.Int(0, listP4.Count - 1)];
                listSpd4[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                listScale4[i] = new Vector2(RanHlp.Flt(scaleMin, scaleMax), RanHlp.Flt(scaleMin, scaleMax)) * Res.V2;
            }
        }
        void Init_005()
        {
            for (int i = xMin; i <= xMax; i++)
                for (int j = yMin; j <= yMax; j++)
                {
                    v2Temp1.X = ((Res.WMin + Res.WMax - Res.WMin) + 80) * Res.W / res * i;
                    v2Temp1.Y = Res.ScrH / res * j;
                    listP5.Add(v2Temp1);
                }

            for (int i = 0; i < count; i++)
            {
                listP5_Ran[i] = listP5[RanHlp.Int(0, listP5.Count - 1)];
                listSpd5[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                listScale5[i] = new Vector2(RanHlp.Flt(scaleMin, scaleMax), RanHlp.Flt(scaleMin, scaleMax)) * Res.V2;
            }
        }
        #endregion

        /// <summary>
        /// Each call moves every stone by MovTimeHlp.TElps times its speed, so calling Draw twice
        /// in one frame moves the stones twice.
        /// </summary>
        public void Draw(SpriteBatch _sb, Vector2 _braverPos)
        {
            // Each pass handles the i-th stone of all five groups before moving to the next index,
            // so the textures are interleaved in draw order.
            for (int i = 0; i < count; i++)
            {
                //動態
                listP1_Ran[i].Y += MovTimeHlp.TElps * listSpd1[i];
                // A stone that falls below ScrH / res * 15 respawns at ScrH / res * -5. With ScrH
                // 720, that means passing 1080 and restarting at -360. Its new X is ScrW / res
                // times the integer from RanHlp.Int(0, 11), it gets a fresh speed, and its scale
                // is redrawn with X times Res.W and Y times Res.H.
                if (listP1_Ran[i].Y > Res.ScrH / res * 15)
                {
                    listP1_Ran[i].X = Res.ScrW / res * RanHlp.Int(0, 11);
                    listP1_Ran[i].Y = Res.ScrH / res * -5;
                    listSpd1[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                    listScale1[i].X = RanHlp.Flt(scaleMin, scaleMax) * Res.W;
                    listScale1[i].Y = RanHlp.Flt(scaleMin, scaleMax) * Res.H;
                }

                //動態
                listP2_Ran[i].Y += MovTimeHlp.TElps * listSpd2[i];
                if (listP2_Ran[i].Y > Res.ScrH / res * 15)
                {
                    listP2_Ran[i].X = Res.ScrW / res * RanHlp.Int(0, 11);
                    listP2_Ran[i].Y = Res.ScrH / res * -5;
                    listSpd2[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                    listScale2[i].X = RanHlp.Flt(scaleMin, scaleMax) * Res.W;
                    listScale2[i].Y = RanHlp.Flt(scaleMin, scaleMax) * Res.H;
                }

                //動態
                listP3_Ran[i].Y += MovTimeHlp.TElps * listSpd3[i];
                if (listP3_Ran[i].Y > Res.ScrH / res * 15)
                {
                    listP3_Ran[i].X = Res.ScrW / res * RanHlp.Int(0, 11);
                    listP3_Ran[i].Y = Res.ScrH / res * -5;
                    listSpd3[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                    listScale3[i].X = RanHlp.Flt(scaleMin, scaleMax) * Res.W;
                    listScale3[i].Y = RanHlp.Flt(scaleMin, scaleMax) * Res.H;
                }

                //動態
                listP4_Ran[i].Y += MovTimeHlp.TElps * listSpd4[i];
                if (listP4_Ran[i].Y > Res.ScrH / res * 15)
                {
                    listP4_Ran[i].X = Res.ScrW / res * RanHlp.Int(0, 11);
                    listP4_Ran[i].Y = Res.ScrH / res * -5;
                    listSpd4[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                    listScale4[i].X = RanHlp.Flt(scaleMin, scaleMax) * Res.W;
                    listScale4[i].Y = RanHlp.Flt(scaleMin, scaleMax) * Res.H;
                }

                //動態
                listP5_Ran[i].Y += MovTimeHlp.TElps * listSpd5[i];
                if (listP5_Ran[i].Y > Res.ScrH / res * 15)
                {
                    listP5_Ran[i].X = Res.ScrW / res * RanHlp.Int(0, 11);
                    listP5_Ran[i].Y = Res.ScrH / res * -5;
                    listSpd5[i] = RanHlp.Flt(spdMin, spdMax) * Res.W;
                    listScale5[i].X = RanHlp.Flt(scaleMin, scaleMax) * Res.W;
                    listScale5[i].Y = RanHlp.Flt(scaleMin, scaleMax) * Res.H;
                }

                //找出braver位置, 對應整個背景做移動
                v2Temp2.X = (_braverPos.X - Res.ScrCenter.X) * braverMovPrm;
                v2Temp2.Y = (_braverPos.Y - Res.ScrCenter.Y) * braverMovPrm;

                // Each stone is drawn at its position minus the parallax offset plus the squared
                // depth term. The shadow is drawn at that same point, lowered by yPrm times the
                // stone's current Y scale.
                temp1 = (listP1_Ran[i] - v2Temp2) * (listP1_Ran[i] - v2Temp2) * _3dMovPrm;
                Game1.Ctt.c.DrawPublic(listP1_Ran[i] - v2Temp2 + temp1, m1, listScale1[i], _sb);
                temp1.Y += yPrm * listScale1[i].Y;
                Game1.Ctt.c.DrawShadow2D_Big(listP1_Ran[i] - v2Temp2 + temp1, listScale1[i], _sb);

                temp2 = (listP2_Ran[i] - v2Temp2) * (listP2_Ran[i] - v2Temp2) * _3dMovPrm;
                Game1.Ctt.c.DrawPublic(listP2_Ran[i] - v2Temp2 + temp2, m2, listScale2[i], _sb);
                temp2.Y += yPrm * listScale2[i].Y;
                Game1.Ctt.c.DrawShadow2D_Big(listP2_Ran[i] - v2Temp2 + temp2, listScale2[i], _sb);

                temp3 = (listP3_Ran[i] - v2Temp2) * (listP3_Ran[i] - v2Temp2) * _3dMovPrm;
                Game1.Ctt.c.DrawPublic(listP3_Ran[i] - v2Temp2 + temp3, m3, listScale3[i], _sb);
                temp3.Y += yPrm * listScale3[i].Y;
                Game1.Ctt.c.DrawShadow2D_Big(listP3_Ran[i] - v2Temp2 + temp3, listScale3[i], _sb);

                temp4 = (listP4_Ran[i] - v2Temp2) * (listP4_Ran[i] - v2Temp2) * _3dMovPrm;
                Game1.Ctt.c.DrawPublic(listP4_Ran[i] - v2Temp2 + temp4, m4, listScale4[i], _sb);
                temp4.Y += yPrm * listScale4[i].Y;
                Game1.Ctt.c.DrawShadow2D_Big(listP4_Ran[i] - v2Temp2 + temp4, listScale4[i], _sb);

                temp5 = (listP5_Ran[i] - v2Temp2) * (listP5_Ran[i] - v2Temp2) * _3dMovPrm;
                Game1.Ctt.c.DrawPublic(listP5_Ran[i] - v2Temp2 + temp5, m5, listScale5[i], _sb);
                temp5.Y += yPrm * listScale5[i].Y;
                Game1.Ctt.c.DrawShadow2D_Big(listP5_Ran[i] - v2Temp2 + temp5, listScale5[i], _sb);
            }
        }
    }
}
