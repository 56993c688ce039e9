/*
 * Plays a one-shot sweep of clouds across the screen from lower left to upper right. Ctrl owns one
 * 左下右上云 and draws it inside its own default SpriteBatch pass after the base control draws. 左下右上云
 * lays out nine rows of six TransverseCloud_Stct. Each Draw call moves every cloud and draws it.
 * While a first timer runs, clouds are recycled back to the left. During a second timer they are
 * left to fly off. After that the effect stops drawing until Init is called again. DecreaseColor
 * and IncreaseColor, if called each frame from outside, fade every cloud's RGB toward black or
 * back to its starting grey by one step per call, each for a limited time.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using AldeRen;
using RalriNix._09_BG;
using RalriNix._09_BG._1Comp;

namespace RalriNix._09_BG._1Comp.G1._85_左下右上云
{
    public class Ctrl : BaseCtrl
    {
        private 左下右上云 bg;

        /// <summary>
        /// Init runs here and again in Init(), so the clouds exist even if Init() is never called
        /// before Draw.
        /// </summary>
        public Ctrl(Game game)
            : base(game)
        {
            bg = new 左下右上云();

            bg.Init();
        }

        public void Init()
        {
            BaseInit();
            bg.Init();
        }

        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;



            // The base control draws first, so the clouds land on top of whatever it renders.
            base.Draw(_t);

            sb.Begin();
            bg.Draw(sb);
            sb.End();
        }

    }


    /// <summary>
    /// Nine cloud rows, one per list, share the X offsets in listX. They differ only in their
    /// starting height, from 1.6 screen heights down to 0.
    /// </summary>
    public class 左下右上云
    {
        #region 属性
        private const float spdXPrm = 800f;
        private const float spdYPrm = 260f;


        /// <summary>
        /// Once set, Draw returns at once and the clouds neither move nor draw; only Init clears
        /// it.
        /// </summary>
        private bool isOver = false;
        /// <summary>
        /// time counts the recycling phase up to timeLmt; time2 then counts the fly-off phase up to
        /// timeLmt2, which is public and may be changed before the sweep ends.
        /// </summary>
        private float time = 0f;
        private const float timeLmt = 1.5f;
        public float timeLmt2 = 3f;
        private float time2 = 0f;
        private Color c = new Color(140, 140, 140, 255);
        #region 六层云
        private List<TransverseCloud_Stct> list1_6f;
        private List<TransverseCloud_Stct> list1_4f;
        private List<TransverseCloud_Stct> list1_2f;
        private List<TransverseCloud_Stct> list1f;
        private List<TransverseCloud_Stct> list0_8f;
        private List<TransverseCloud_Stct> list0_6f;
        private List<TransverseCloud_Stct> list0_4f;
        private List<TransverseCloud_Stct> list0_2f;
        private List<TransverseCloud_Stct> list0_0f;
        private List<float> listX;
        #endregion



        #endregion

        #region 方法
        /// <summary>
        /// Rebuilds every row with fresh random clouds and resets both phase timers and both
        /// colour-fade timers, restarting the whole effect.
        /// </summary>
        public void Init()
        {
            isOver = false;
            time = 0f;
            time2 = 0f;



            //六层云
            listX = new List<float>();
            // Six column offsets, scaled by Res.W. Most are at or left of zero, so the clouds
            // start off the left edge and enter as they move right.
            listX.Add(-200);
            listX.Add(0);
            listX.Add(200);
            listX.Add(-400);
            listX.Add(-600);
            listX.Add(-800);



            //颜色第二个版本
            {
                fDecreaseColorTime = 0f;
                fIncreaseColorTime = 0f;
            }



            // Each row gets one cloud per listX entry, so all nine lists have the same count. Draw
            // relies on this when it indexes every list with list1_6f's count.
            list1_6f = new List<TransverseCloud_Stct>();
            TransverseCloud_Stct transverseCloud_Stct;//Init要用这几个东西，所以在外部声明
            foreach (var item in listX)
            {
                transverseCloud_Stct = new TransverseCloud_Stct();
                transverseCloud_Stct.Init(item * Res.W, Res.ScrH * 1.6f);
                list1_6f.Add(transverseCloud_Stct);
            }


            list1_4f = new List<TransverseCloud_Stct>();
            foreach (var item in listX)
            {
                transverseCloud_Stct = new TransverseCloud_Stct();
                transverseCloud_Stct.Init(item * Res.W, Res.ScrH * 1.4f);
                list1_4f.Add(transverseCloud_Stct);
            }

            list1_2f = new List<TransverseCloud_Stct>();
            foreach (var item in listX)
            {
                transverseCloud_Stct = new TransverseCloud_Stct();
                transverseCloud_Stct.Init(item * Res.W, Res.ScrH * 1.2f);
                list1_2f.Add(transverseCloud_Stct);
            }

            list1f = new List<TransverseCloud_Stct>();
            foreach (var item in listX)
            {
                transverseCloud_Stct = new TransverseCloud_Stct();
                transverseCloud_Stct.Init(item * Res.W, Res.ScrH * 1f);
                list1f.Add(transverseCloud_Stct);
            }

            list0_8f = new List<TransverseCloud_Stct>();
            foreach (var item in listX)
            {
                transverseCloud_Stct = new TransverseCloud_Stct();
                transverseCloud_Stct.Init(item * Res.W, Res.ScrH * 0.8f);
                list0_8f.Add(transverseCloud_Stct);
            }

            list0_6f = new List<TransverseCloud_Stct>();
            foreach (var item in listX)
            {
                transverseCloud_Stct = new TransverseCloud_Stct();
                transverseCloud_Stct.Init(item * Res.W, Res.ScrH * 0.6f);
                list0_6f.Add(transverseCloud_Stct);
            }

            list0_4f = new List<TransverseCloud_Stct>();
            foreach (var item in listX)
            {
                transverseCloud_Stct = new TransverseCloud_Stct();
                transverseCloud_Stct.Init(item * Res.W, Res.ScrH * 0.4f);
                list0_4f.Add(transverseCloud_Stct);
            }

            list0_2f = new List<TransverseCloud_Stct>();
            foreach (var item in listX)
            {
                transverseCloud_Stct = new TransverseCloud_Stct();
                transverseCloud_Stct.Init(item * Res.W, Res.ScrH * 0.2f);
                list0_2f.Add(transverseCloud_Stct);
            }

            list0_0f = new List<TransverseCloud_Stct>();
            foreach (var item in listX)
            {
                transverseCloud_Stct = new TransverseCloud_Stct();
                transverseCloud_Stct.Init(item * Res.W, Res.ScrH * 0.0f);
                list0_0f.Add(transverseCloud_Stct);
            }
        }

        /// <summary>
        /// Phase timers advance by Cfg.ItvPlus / Res.W per call, not by elapsed time. With Res.W of
        /// 1, the recycle phase ends once time passes 1.5 and the fly-off phase after time2 passes
        /// 3 more.
        /// </summary>
        public void Draw(SpriteBatch _sb)
        {
            if (isOver) return;

            if (time <= timeLmt) time += Cfg.ItvPlus / Res.W;
            // Only after the recycle phase does time2 start counting. The call in which time2
            // passes timeLmt2 still draws; the next call returns early.
            if (time > timeLmt)
            {
                if (time2 <= timeLmt2) { time2 += Cfg.ItvPlus / Res.W; }
                else
                {
                    isOver = true;
                }
            }


            // Column by column, rows are drawn from the lowest start height to the top one. In the
            // default deferred batch the upper rows therefore overlap the lower ones in each
            // column.
            for (int i = 0; i < list1_6f.Count; i++)
            {
                Draw_Sub0(list1_6f[i]);
                Draw_Sub1(list1_6f[i], _sb);

                Draw_Sub0(list1_4f[i]);
                Draw_Sub1(list1_4f[i], _sb);

                Draw_Sub0(list1_2f[i]);
                Draw_Sub1(list1_2f[i], _sb);

                Draw_Sub0(list1f[i]);
                Draw_Sub1(list1f[i], _sb);

                Draw_Sub0(list0_8f[i]);
                Draw_Sub1(list0_8f[i], _sb);

                Draw_Sub0(list0_6f[i]);
                Draw_Sub1(list0_6f[i], _sb);

                Draw_Sub0(list0_4f[i]);
                Draw_Sub1(list0_4f[i], _sb);

                Draw_Sub0(list0_2f[i]);
                Draw_Sub1(list0_2f[i], _sb);

                Draw_Sub0(list0_0f[i]);
                Draw_Sub1(list0_0f[i], _sb);


            }
        }
        /// <summary>
        /// Each cloud moves right at 800 and up at 260 units per second, times its own speed
        /// factor. Example: TElps 0.016, spdPrm 1 gives X +12.8 and Y -4.16 per call.
        /// </summary>
        private void Draw_Sub0(TransverseCloud_Stct _stct)
        {
            _stct.PosX += MovTimeHlp.TElps * spdXPrm * _stct.spdPrm;
            _stct.PosY -= MovTimeHlp.TElps * spdYPrm * _stct.spdPrm;


            // Recycling happens only during the first phase. The right-edge limit is divided by
            // spdPrm, so faster clouds reset sooner: spdPrm 1.2 resets past about 833*Res.W,
            // spdPrm 0.8 past 1250*Res.W.
            if (time <= timeLmt)
                if (_stct.PosX > 1000f * Res.W / _stct.spdPrm) _stct.Init2();
        }
        /// <summary>
        /// Picks the cloud picture by RanPicType and draws it at the cloud's position, unrotated
        /// and centred on the picture's centre. It uses the cloud's own colour and scale factor
        /// times Res.W.
        /// </summary>
        private void Draw_Sub1(TransverseCloud_Stct _stct, SpriteBatch _sb)
        {
            _sb.Draw(Game1.Ctt.c.Cloud_4_5_7_12_13[_stct.RanPicType]._01Texture, _stct.Pos, Game1.Ctt.c.Cloud_4_5_7_12_13[_stct.RanPicType]._02Rec, _stct.c, 0, Game1.Ctt.c.Cloud_4_5_7_12_13[_stct.RanPicType]._03Center, _stct.scalePrm * Res.W, SpriteEffects.None, 0);
        }

        #region 颜色
        /// <summary>
        /// Each fade direction has its own timer. Once a timer reaches 5 seconds of accumulated
        /// TElps, further calls to that method do nothing until Init.
        /// </summary>
        private const float fDecreaseColorTimeLmt = 5f;
        private const float fIncreaseColorTimeLmt = 5f;
        private float fDecreaseColorTime = 0f;
        private float fIncreaseColorTime = 0f;
        /// <summary>
        /// Each call that passes the timer check lowers every cloud's R, G and B by one. If called
        /// once per frame at 60 fps, a channel near 140 reaches 0 after about 140 calls, well
        /// inside the 5-second window.
        /// </summary>
        public void DecreaseColor()
        {
            // Init resets the timer.
            if (fDecreaseColorTime < fDecreaseColorTimeLmt) fDecreaseColorTime += MovTimeHlp.TElps; else return;

            for (int i = 0; i < list1_6f.Count; i++)
            {
                // Channels already at 0 are skipped, because subtracting from a byte at 0 would
                // wrap it to 255.
                if (list1_6f[i].c.R != 0) list1_6f[i].c.R -= 1;
                if (list1_6f[i].c.G != 0) list1_6f[i].c.G -= 1;
                if (list1_6f[i].c.B != 0) list1_6f[i].c.B -= 1;
            }

            for (int i = 0; i < list1_4f.Count; i++)
            {
                if (list1_4f[i].c.R != 0) list1_4f[i].c.R -= 1;
                if (list1_4f[i].c.G != 0) list1_4f[i].c.G -= 1;
                if (list1_4f[i].c.B != 0) list1_4f[i].c.B -= 1;
            }

            for (int i = 0; i < list1_2f.Count; i++)
            {
                if (list1_2f[i].c.R != 0) list1_2f[i].c.R -= 1;
                if (list1_2f[i].c.G != 0) list1_2f[i].c.G -= 1;
                if (list1_2f[i].c.B != 0) list1_2f[i].c.B -= 1;
            }

            for (int i = 0; i < list1f.Count; i++)
            {
                if (list1f[i].c.R != 0) list1f[i].c.R -= 1;
                if (list1f[i].c.G != 0) list1f[i].c.G -= 1;
                if (list1f[i].c.B != 0) list1f[i].c.B -= 1;
            }

            for (int i = 0; i < list0_8f.Count; i++)
            {
                if (list0_8f[i].c.R != 0) list0_8f[i].c.R -= 1;
                if (list0_8f[i].c.G != 0) list0_8f[i].c.G -= 1;
                if (list0_8f[i].c.B != 0) list0_8f[i].c.B -= 1;
            }

            for (int i = 0; i < list0_6f.Count; i++)
            {
                if (list0_6f[i].c.R != 0) list0_6f[i].c.R -= 1;
                if (list0_6f[i].c.G != 0) list0_6f[i].c.G -= 1;
                if (list0_6f[i].c.B != 0) list0_6f[i].c.B -= 1;
            }

            for (int i = 0; i < list0_4f.Count; i++)
            {
                if (list0_4f[i].c.R != 0) list0_4f[i].c.R -= 1;
                if (list0_4f[i].c.G != 0) list0_4f[i].c.G -= 1;
                if (list0_4f[i].c.B != 0) list0_4f[i].c.B -= 1;
            }

            for (int i = 0; i < list0_2f.Count; i++)
            {
                if (list0_2f[i].c.R != 0) list0_2f[i].c.R -= 1;
                if (list0_2f[i].c.G != 0) list0_2f[i].c.G -= 1;
                if (list0_2f[i].c.B != 0) list0_2f[i].c.B -= 1;
            }

            for (int i = 0; i < list0_0f.Count; i++)
            {
                if (list0_0f[i].c.R != 0) list0_0f[i].c.R -= 1;
                if (list0_0f[i].c.G != 0) list0_0f[i].c.G -= 1;
                if (list0_0f[i].c.B != 0) list0_0f[i].c.B -= 1;
            }
        }

        /// <summary>
        /// Mirror of DecreaseColor: each call raises each channel by one until it equals the value
        /// saved in cCopy, restoring the starting grey.
        /// </summary>
        public void IncreaseColor()
        {
            if (fIncreaseColorTime < fIncreaseColorTimeLmt) fIncreaseColorTime += MovTimeHlp.TElps; else return;

            for (int i = 0; i < list1_6f.Count; i++)
            {
                if (list1_6f[i].c.R != list1_6f[i].cCopy.R) list1_6f[i].c.R += 1;
                if (list1_6f[i].c.G != list1_6f[i].cCopy.G) list1_6f[i].c.G += 1;
                if (list1_6f[i].c.B != list1_6f[i].cCopy.B) list1_6f[i].c.B += 1;
            }

            for (int i = 0; i < list1_4f.Count; i++)
            {
                if (list1_4f[i].c.R != list1_4f[i].cCopy.R) list1_4f[i].c.R += 1;
                if (list1_4f[i].c.G != list1_4f[i].cCopy.G) list1_4f[i].c.G += 1;
                if (list1_4f[i].c.B != list1_4f[i].cCopy.B) list1_4f[i].c.B += 1;
            }

            for (int i = 0; i < list1_2f.Count; i++)
            {
                if (list1_2f[i].c.R != list1_2f[i].cCopy.R) list1_2f[i].c.R += 1;
                if (list1_2f[i].c.G != list1_2f[i].cCopy.G) list1_2f[i].c.G += 1;
                if (list1_2f[i].c.B != list1_2f[i].cCopy.B) list1_2f[i].c.B += 1;
            }

            for (int i = 0; i < list1f.Count; i++)
            {
                if (list1f[i].c.R != list1f[i].cCopy.R) list1f[i].c.R += 1;
                if (list1f[i].c.G != list1f[i].cCopy.G) list1f[i].c.G += 1;
                if (list1f[i].c.B != list1f[i].cCopy.B) list1f[i].c.B += 1;
            }

            for (int i = 0; i < list0_8f.Count; i++)
            {
                if (list0_8f[i].c.R != list0_8f[i].cCopy.R) list0_8f[i].c.R += 1;
                if (list0_8f[i].c.G != list0_8f[i].cCopy.G) list0_8f[i].c.G += 1;
                if (list0_8f[i].c.B != list0_8f[i].cCopy.B) list0_8f[i].c.B += 1;
            }

            for (int i = 0; i < list0_6f.Count; i++)
            {
                if (list0_6f[i].c.R != list0_6f[i].cCopy.R) list0_6f[i].c.R += 1;
                if (list0_6f[i].c.G != list0_6f[i].cCopy.G) list0_6f[i].c.G += 1;
                if (list0_6f[i].c.B != list0_6f[i].cCopy.B) list0_6f[i].c.B += 1;
            }

            for (int i = 0; i < list0_4f.Count; i++)
            {
                if (list0_4f[i].c.R != list0_4f[i].cCopy.R) list0_4f[i].c.R += 1;
                if (list0_4f[i].c.G != list0_4f[i].cCopy.G) list0_4f[i].c.G += 1;
                if (list0_4f[i].c.B != list0_4f[i].cCopy.B) list0_4f[i].c.B += 1;
            }

            for (int i = 0; i < list0_2f.Count; i++)
            {
                if (list0_2f[i].c.R != list0_2f[i].cCopy.R) list0_2f[i].c.R += 1;
                if (list0_2f[i].c.G != list0_2f[i].cCopy.G) list0_2f[i].c.G += 1;
                if (list0_2f[i].c.B != list0_2f[i].cCopy.B) list0_2f[i].c.B += 1;
            }

            for (int i = 0; i < list0_0f.Count; i++)
            {
                if (list0_0f[i].c.R != list0_0f[i].cCopy.R) list0_0f[i].c.R += 1;
                if (list0_0f[i].c.G != list0_0f[i].cCopy.G) list0_0f[i].c.G += 1;
                if (list0_0f[i].c.B != list0_0f[i].cCopy.B) list0_0f[i].c.B += 1;
            }

        }
        #endregion

        #endregion
    }

    /// <summary>
    /// One cloud sprite's state: current and starting position, random speed and scale factors,
    /// picture index, current colour and the colour to restore to.
    /// </summary>
    public class TransverseCloud_Stct
    {
        #region 变量
        public int RanPicType = 0;
        /// <summary>
        /// Pos_Original keeps the starting point so that Init2 can put a recycled cloud back at its
        /// own row height.
        /// </summary>
        public Vector2 Pos, Pos_Original;
        public float spdPrm;
        private const float spdPrmMin = 0.8f;
        private const float spdPrmMax = 1.2f;
        public float scalePrm;
        private const float scalePrmMin = 1.8f;
        private const float scalePrmMax = 2.1f;

        /// <summary>
        /// c is the colour drawn and changed by the fades; cCopy holds the colour set in Init and
        /// is the target IncreaseColor climbs back to.
        /// </summary>
        public Color c;//颜色
        public Color cCopy;
        #endregion

        #region 属性
        public float PosX { get { return Pos.X; } set { Pos.X = value; } }
        public float PosY { get { return Pos.Y; } set { Pos.Y = value; } }
        #endregion

        #region 方法
        /// <summary>
        /// Pos and Pos_Original both start at the given point. The speed factor is in [0.8, 1.2],
        /// the scale factor in [1.8, 2.1], and a random picture index is picked.
        /// </summary>
        public void Init(float _x, float _y)
        {
            Pos = new Vector2(_x, _y);
            Pos_Original = new Vector2(_x, _y);
            spdPrm = RanHlp.Flt(spdPrmMin, spdPrmMax);
            scalePrm = RanHlp.Flt(scalePrmMin, scalePrmMax);
            RanPicType = RanHlp.Int(0, 4);



            // Each channel is drawn separately, so clouds get slightly different near-grey tints
            // around 140, fully opaque.
            c = new Color((byte)RanHlp.Int(137, 143), (byte)RanHlp.Int(137, 143), (byte)RanHlp.Int(137, 143), (byte)255);
            cCopy = c;
        }
        /// <summary>
        /// Recycles a cloud to X = -200*Res.W at its original height with new speed and scale
        /// factors. Colour and picture stay as they were, so a faded cloud stays faded.
        /// </summary>
        public void Init2()
        {
            PosX = -200 * Res.W;
            PosY = Pos_Original.Y;
            spdPrm = RanHlp.Flt(spdPrmMin, spdPrmMax);
            scalePrm = RanHlp.Flt(scalePrmMin, scalePrmMax);
        }
        #endregion
    }



}
