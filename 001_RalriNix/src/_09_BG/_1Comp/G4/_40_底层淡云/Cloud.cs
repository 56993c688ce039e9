/*
 * Draws faint drifting clouds in nine horizontal rows of six, with rows placed from 1.6 screen
 * heights down to the top edge. Init builds every row from the same six X offsets. Each Draw call
 * moves every cloud right and slightly up before painting it, so the clouds only move while the
 * layer is being drawn. A cloud that passes its right-hand limit goes back to the left of its own
 * row with a new speed and size. DecreaseColor and IncreaseColor darken every cloud's tint toward
 * black and back toward its starting tint, each during a limited span of elapsed time after Init.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;

using AldeRen;


namespace RalriNix._09_BG._1Comp.G4._40_底层淡云
{
    public class Cloud
    {
        public float timeLmt2 = 5f;
        private bool isOver = false;
        /// <summary>
        /// Draw_Sub0 compares this against timeLmt, and the right-edge respawn check runs only
        /// while it is at or below 9; Init resets it to 0.
        /// </summary>
        private float time = 0;
        private const float timeLmt = 9f;
        private float time2 = 0;
        /// <summary>
        /// Elapsed time gathered by DecreaseColor and IncreaseColor. Once a timer reaches its
        /// 5-unit limit, the matching method stops changing colours until Init clears the timer.
        /// </summary>
        private float fDecreaseColorTime = 0;
        private float fIncreaseColorTime = 0;

        /// <summary>
        /// Base drift speeds per unit of TElps, scaled by each cloud's spdPrm. The 800:260 ratio
        /// makes a cloud rise 32.5 units for every 100 it moves right.
        /// </summary>
        private const float spdXPrm = 800f;
        private const float spdYPrm = 260f;

        #region 层云
        /// <summary>
        /// One list per row. The suffix gives the row's Y as a multiple of Res.ScrH (1_6f is 1.6,
        /// 0_0f is 0). Draw paints the lists in declaration order, so higher rows are drawn over
        /// lower ones.
        /// </summary>
        private System.Collections.Generic.List<TransverseCloud_Stct> list1_6f;
        private System.Collections.Generic.List<TransverseCloud_Stct> list1_4f;
        private System.Collections.Generic.List<TransverseCloud_Stct> list1_2f;
        private System.Collections.Generic.List<TransverseCloud_Stct> list1f;
        private System.Collections.Generic.List<TransverseCloud_Stct> list0_8f;
        private System.Collections.Generic.List<TransverseCloud_Stct> list0_6f;
        private System.Collections.Generic.List<TransverseCloud_Stct> list0_4f;
        private System.Collections.Generic.List<TransverseCloud_Stct> list0_2f;
        private System.Collections.Generic.List<TransverseCloud_Stct> list0_0f;
        #endregion
        /// <summary>
        /// Starting X offsets shared by all nine rows and multiplied by Res.W; four of the six are
        /// negative, so most clouds begin off the left edge.
        /// </summary>
        private List<float> listX;

        private const float fDecreaseColorTimeLmt = 5f;
        private const float fIncreaseColorTimeLmt = 5f;

        /// <summary>
        /// Resets all timers and rebuilds every row, so calling it again discards the existing
        /// clouds and any darkening. Draw, DecreaseColor and IncreaseColor read the lists, so Init
        /// must run first. Example: with Res.W = 1 and Res.ScrH = 720, row 1_2f gets clouds at X =
        /// -200, 0, 200, -400, -600, -800 and Y = 864.
        /// </summary>
        public void Init()
        {
            isOver = false;
            time = 0;
            time2 = 0;

            listX = new List<float>();
            listX.Add(-200);
            listX.Add(0);
            listX.Add(200);
            listX.Add(-400);
            listX.Add(-600);
            listX.Add(-800);

            fDecreaseColorTime = 0;
            fIncreaseColorTime = 0;

            list1_6f = new System.Collections.Generic.List<TransverseCloud_Stct>();
            TransverseCloud_Stct stct;
            foreach (float item in listX)
            {
                // A new object is needed on each pass: TransverseCloud_Stct is a class, so reusing
                // one instance would make every entry share one position and colour.
                stct = new TransverseCloud_Stct();
                stct.Init(item*Res.W, Res.ScrH*1.6f);
                list1_6f.Add(stct);
            }

            list1_4f = new System.Collections.Generic.List<TransverseCloud_Stct>();
            foreach (float item in listX)
            {
                stct = new TransverseCloud_Stct();
                stct.Init(item * Res.W, Res.ScrH * 1.4f);
                list1_4f.Add(stct);
            }

            list1_2f = new System.Collections.Generic.List<TransverseCloud_Stct>();
            foreach (float item in listX)
            {
                stct = new TransverseCloud_Stct();
                stct.Init(item * Res.W, Res.ScrH * 1.2f);
                list1_2f.Add(stct);
            }

            list1f = new System.Collections.Generic.List<TransverseCloud_Stct>();
            foreach (float item in listX)
            {
                stct = new TransverseCloud_Stct();
                stct.Init(item * Res.W, Res.ScrH * 1f);
                list1f.Add(stct);
            }

            list0_8f = new System.Collections.Generic.List<TransverseCloud_Stct>();
            foreach (float item in listX)
            {
                stct = new TransverseCloud_Stct();
                stct.Init(item * Res.W, Res.ScrH * 0.8f);
                list0_8f.Add(stct);
            }

            list0_6f = new System.Collections.Generic.List<TransverseCloud_Stct>();
            foreach (float item in listX)
            {
                stct = new TransverseCloud_Stct();
                stct.Init(item * Res.W, Res.ScrH * 0.6f);
                list0_6f.Add(stct);
            }

            list0_4f = new System.Collections.Generic.List<TransverseCloud_Stct>();
            foreach (float item in listX)
            {
                stct = new TransverseCloud_Stct();
                stct.Init(item * Res.W, Res.ScrH *0.4f);
                list0_4f.Add(stct);
            }

            list0_2f = new System.Collections.Generic.List<TransverseCloud_Stct>();
            foreach (float item in listX)
            {
                stct = new TransverseCloud_Stct();
                stct.Init(item * Res.W, Res.ScrH * 0.2f);
                list0_2f.Add(stct);
            }

            list0_0f = new System.Collections.Generic.List<TransverseCloud_Stct>();
            foreach (float item in listX)
            {
                stct = new TransverseCloud_Stct();
                stct.Init(item * Res.W, Res.ScrH * 0f);
                list0_0f.Add(stct);
            }
        }

        /// <summary>
        /// Moves each cloud, then paints it, row by row. Draw_Sub0 changes positions, so a second
        /// Draw in the same frame would move the clouds twice.
        /// </summary>
        public void Draw(SpriteBatch _sb)
        {
            if (isOver) return;

            foreach (TransverseCloud_Stct item in list1_6f)
            {
                Draw_Sub0(item);
                Draw_Sub1(item, _sb);
            }

            foreach (TransverseCloud_Stct item in list1_4f)
            {
                Draw_Sub0(item);
                Draw_Sub1(item, _sb);
            }

            foreach (TransverseCloud_Stct item in list1_2f)
            {
                Draw_Sub0(item);
                Draw_Sub1(item, _sb);
            }

            foreach (TransverseCloud_Stct item in list1f)
            {
                Draw_Sub0(item);
                Draw_Sub1(item, _sb);
            }

            foreach (TransverseCloud_Stct item in list0_8f)
            {
                Draw_Sub0(item);
                Draw_Sub1(item, _sb);
            }

            foreach (TransverseCloud_Stct item in list0_6f)
            {
                Draw_Sub0(item);
                Draw_Sub1(item, _sb);
            }

            foreach (TransverseCloud_Stct item in list0_4f)
            {
                Draw_Sub0(item);
                Draw_Sub1(item, _sb);
            }

            foreach (TransverseCloud_Stct item in list0_2f)
            {
                Draw_Sub0(item);
                Draw_Sub1(item, _sb);
            }

            foreach (TransverseCloud_Stct item in list0_0f)
            {
                Draw_Sub0(item);
                Draw_Sub1(item, _sb);
            }
        }

        /// <summary>
        /// Advances one cloud by the elapsed time; the change persists because the argument is a
        /// class instance. Y is never checked, so the upward drift is undone only when the X limit
        /// calls Init2. The limit uses the speed before the respawn: spdPrm 1.2 gives about 833 *
        /// Res.W, and spdPrm 0.8 gives 1250 * Res.W.
        /// </summary>
        private void Draw_Sub0(TransverseCloud_Stct _stct)
        {
            _stct.PosX += (MovTimeHlp.TElps* spdXPrm * _stct.spdPrm);
            _stct.PosY -= (MovTimeHlp.TElps*spdYPrm* _stct.spdPrm);

            // The inner if has no braces, so the X test is the whole body of the time test.
            if (time <= timeLmt)
            if (_stct.PosX > 1000f * Res.W / _stct.spdPrm) _stct.Init2();
        }

        /// <summary>
        /// Picks the texture entry by RanPicType and uses its source rectangle and centre as the
        /// origin, so the cloud scales about its middle. The scale is scalePrm * Res.W, and the
        /// tint c carries any current darkening.
        /// </summary>
        private void Draw_Sub1(TransverseCloud_Stct _stct, SpriteBatch _sb)
        {
            _sb.Draw(Game1.Ctt.c.Cloud_4_5_7_12_13[_stct.RanPicType]._01Texture,
                _stct.Pos, Game1.Ctt.c.Cloud_4_5_7_12_13[_stct.RanPicType]._02Rec,
                _stct.c, 0, Game1.Ctt.c.Cloud_4_5_7_12_13[_stct.RanPicType]._03Center, _stct.scalePrm*Res.W,
                SpriteEffects.None, 0);
        }

        /// <summary>
        /// Meant to be called every frame. Each call adds TElps to its timer and, if the timer was
        /// below 5 before the add, lowers R, G and B of every cloud by 1. The != 0 guard stops each
        /// channel at black, because unchecked byte arithmetic would wrap 0 to 255. Alpha stays
        /// 140. Example: a channel starting at 20 reaches 0 after 20 calls.
        /// </summary>
        public void DecreaseColor()
        {
            if (fDecreaseColorTime < fDecreaseColorTimeLmt) fDecreaseColorTime += MovTimeHlp.TElps;
            else return;


            for (int i = 0; i < list1_6f.Count; i++)
            {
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
        /// Mirrors DecreaseColor within its own 5-unit window: each call raises every channel by 1
        /// until it equals cCopy. Otherwise c is only lowered, and only by DecreaseColor, so each
        /// channel stops exactly at its original value. A channel darkened from 20 to 0 needs 20
        /// calls to recover.
        /// </summary>
        public void IncreaseColor()
        {
            if (fIncreaseColorTime < fIncreaseColorTimeLmt) fIncreaseColorTime += MovTimeHlp.TElps;
            else return;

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
    }

    #region 横纵向移动的云结构
    /// <summary>
    /// Per-cloud state that Cloud reads and changes in place through list elements and parameters.
    /// </summary>
    public class TransverseCloud_Stct
    {
        public Vector2 Pos;
        /// <summary>
        /// Spawn point kept so that Init2 can return the cloud to its row's Y after it has drifted
        /// upward.
        /// </summary>
        public Vector2 Pos_Original;
        public float spdPrm;//速度
        private const float spdPrmMin = 0.8f;
        private const float spdPrmMax = 1.2f;

        public int RanPicType = 0;

        public float scalePrm;//图片大小  初始约为 1.8
        private const float scalePrmMin = 1.8f;
        private const float scalePrmMax = 2.1f;

        public Color c;
        /// <summary>
        /// Color is a struct, so the assignment in Init stores an independent copy, which
        /// IncreaseColor uses as its restore target.
        /// </summary>
        public Color cCopy;
        public float PosX { get { return Pos.X; } set { Pos.X = value; } }
        public float PosY { get { return Pos.Y; } set { Pos.Y = value; } }

        /// <summary>
        /// Sets the position and its saved copy, then draws speed from [0.8, 1.2], scale from [1.8,
        /// 2.1], a texture index, and a dark tint with alpha 140 from RanHlp.
        /// </summary>
        public void Init(float _x, float _y)
        {
            Pos = new Vector2(_x, _y);
            Pos_Original = new Vector2(_x, _y);
            spdPrm = RanHlp.Flt(spdPrmMin, spdPrmMax);
            scalePrm = RanHlp.Flt(scalePrmMin, scalePrmMax);
            RanPicType = RanHlp.Int(0, 4);
            c = new Color(RanHlp.Int(10, 25), RanHlp.Int(10, 25), RanHlp.Int(10, 25), 140);
            cCopy = c;
        }

        /// <summary>
        /// Respawns at X = -200 * Res.W on the original row and rerolls speed and scale. Texture
        /// and current tint are kept, so a darkened cloud stays dark after it wraps.
        /// </summary>
        public void Init2()
        {
            PosX = -200 * Res.W;
            PosY = Pos_Original.Y;
            spdPrm = RanHlp.Flt(spdPrmMin, spdPrmMax);
            scalePrm = RanHlp.Flt(scalePrmMin, scalePrmMax);
        }
    }
    #endregion
}
