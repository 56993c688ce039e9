/*
 * Builds a field of 54 faint cloud sprites in nine horizontal rows, set at fractions of the screen
 * height from 0 to 1.6, with one cloud per entry of listX in each row. Draw moves every cloud up
 * and to the right by elapsed time and then draws it, so the clouds only move while Draw runs. A
 * cloud past a speed-dependent right edge goes back to the left at its original height.
 * DecreaseColor and IncreaseColor, when called repeatedly, step each cloud's RGB down to black and
 * back up to its starting color, each within its own time budget that only Init resets.
 */
using AldeRen;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using System.Collections.Generic;

using ContentSys;


namespace RalriNix._09_BG._1Comp.G1._83_底层淡云
{
    public class Cloud
    {
        /// <summary>
        /// While this is true, Draw neither moves nor draws any cloud; Init sets it back to false.
        /// </summary>
        bool isOver = false;

        float time = 0;
        /// <summary>
        /// Draw_Sub0 recycles clouds that pass the right edge only while time is at most this
        /// value; Init resets time to 0.
        /// </summary>
        const float timeLmt = 9f;
        public float timeLmt2 = 5f;
        float time2 = 0;


        //---------------------------------------  
        const float spdXPrm = 800;
        const float spdYPrm = 260;


        /// <summary>
        /// One list per row, named after the multiple of Res.ScrH that sets its Y (1.6 down to 0).
        /// All nine are filled from listX, so they have the same length and Draw indexes them in
        /// step.
        /// </summary>
        List<TransverseCloud_Stct> list1_6f;
        List<TransverseCloud_Stct> list1_4f;
        List<TransverseCloud_Stct> list1_2f;
        List<TransverseCloud_Stct> list1f;
        List<TransverseCloud_Stct> list0_8f;
        List<TransverseCloud_Stct> list0_6f;
        List<TransverseCloud_Stct> list0_4f;
        List<TransverseCloud_Stct> list0_2f;
        List<TransverseCloud_Stct> list0_0f;

        /// <summary>
        /// Starting X of each column in unscaled units, multiplied by Res.W in Init; its six
        /// entries give six clouds per row.
        /// </summary>
        List<float> listX;



        /// <summary>
        /// Each fade runs only until its own timer reaches 5 units of TElps. The two timers are
        /// separate, so a fade-out does not use up the fade-in.
        /// </summary>
        const float fDecreaseColorTimeLmt = 5;
        const float fIncreaseColorTimeLmt = 5;


        float fDecreaseColorTime = 0;
        float fIncreaseColorTime = 0;


        /// <summary>
        /// Must run before Draw or either fade, since it creates the lists they walk. Calling it
        /// again discards all clouds and builds new random ones. Example: entry -400 with Res.W 1.5
        /// gives a cloud at X -600 in every row.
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

            //----------------
            list1_6f = new List<TransverseCloud_Stct>();
            // One variable is reused, but a new object is created for every cloud, so no two list
            // entries share an instance.
            TransverseCloud_Stct ttDraw1f3;
            foreach (var item in listX)
            {
                ttDraw1f3 = new TransverseCloud_Stct();
                ttDraw1f3.Init(item * Res.W, Res.ScrH * 1.6f);
                list1_6f.Add(ttDraw1f3);
            }
            list1_4f = new List<TransverseCloud_Stct>();
            foreach (var item in listX)
            {
                ttDraw1f3 = new TransverseCloud_Stct();
                ttDraw1f3.Init(item * Res.W, Res.ScrH * 1.4f);
                list1_4f.Add(ttDraw1f3);
            }
            list1_2f = new List<TransverseCloud_Stct>();
            foreach (var item in listX)
            {
                ttDraw1f3 = new TransverseCloud_Stct();
                ttDraw1f3.Init(item * Res.W, Res.ScrH * 1.2f);
                list1_2f.Add(ttDraw1f3);
            }
            list1f = new List<TransverseCloud_Stct>();
            foreach (var item in listX)
            {
                ttDraw1f3 = new TransverseCloud_Stct();
                ttDraw1f3.Init(item * Res.W, Res.ScrH * 1f);
                list1f.Add(ttDraw1f3);
            }
            list0_8f = new List<TransverseCloud_Stct>();
            foreach (var item in listX)
            {
                ttDraw1f3 = new TransverseCloud_Stct();
                ttDraw1f3.Init(item * Res.W, Res.ScrH * 0.8f);
                list0_8f.Add(ttDraw1f3);
            }
            list0_6f = new List<TransverseCloud_Stct>();
            foreach (var item in listX)
            {
                ttDraw1f3 = new TransverseCloud_Stct();
                ttDraw1f3.Init(item * Res.W, Res.ScrH * 0.6f);
                list0_6f.Add(ttDraw1f3);
            }
            list0_4f = new List<TransverseCloud_Stct>();
            foreach (var item in listX)
            {
                ttDraw1f3 = new TransverseCloud_Stct();
                ttDraw1f3.Init(item * Res.W, Res.ScrH * 0.4f);
                list0_4f.Add(ttDraw1f3);
            }
            list0_2f = new List<TransverseCloud_Stct>();
            foreach (var item in listX)
            {
                ttDraw1f3 = new TransverseCloud_Stct();
                ttDraw1f3.Init(item * Res.W, Res.ScrH * 0.2f);
                list0_2f.Add(ttDraw1f3);
            }
            list0_0f = new List<TransverseCloud_Stct>();
            foreach (var item in listX)
            {
                ttDraw1f3 = new TransverseCloud_Stct();
                ttDraw1f3.Init(item * Res.W, Res.ScrH * 0f);
                list0_0f.Add(ttDraw1f3);
            }
        }

        /// <summary>
        /// The outer loop walks the columns and the inner steps visit the nine rows, so for each
        /// column row 1.6 is drawn first and row 0 last. Every list is indexed up to list1_6f's
        /// count. The caller calls Begin and End on the SpriteBatch.
        /// </summary>
        public void Draw(SpriteBatch _sb)
        {
            if (isOver)
                return;

            for (int i = 0; i < list1_6f.Count; i++)
            {
                //each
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

        void Draw_Sub0(TransverseCloud_Stct _stct)
        {
            // TransverseCloud_Stct is a class, so these writes change the cloud held in the list.
            // Y decreases, so clouds rise on screen while moving right.
            _stct.PosX += MovTimeHlp.TElps * spdXPrm * _stct.spdPrm;
            _stct.PosY -= MovTimeHlp.TElps * spdYPrm * _stct.spdPrm;

            // The recycle edge is 1000 * Res.W divided by spdPrm. With Res.W 1, a cloud at spdPrm
            // 0.8 wraps past X 1250 and one at 1.2 wraps past about 833, so faster clouds wrap
            // sooner.
            if (time <= timeLmt)
                if (_stct.PosX > 1000 * Res.W / _stct.spdPrm)
                    _stct.Init2();
        }

        void Draw_Sub1(TransverseCloud_Stct _stct, SpriteBatch _sb)
        {
            // Texture, source rectangle and origin all come from the content entry picked by
            // RanPicType. The scale is the cloud's scalePrm times Res.W, and the tint c carries
            // the fade state.
            _sb.Draw(Game1.Ctt.c.Cloud_4_5_7_12_13[_stct.RanPicType]._01Texture, _stct.Pos, new Rectangle?(Game1.Ctt.c.Cloud_4_5_7_12_13[_stct.RanPicType]._02Rec), _stct.c, 0, Game1.Ctt.c.Cloud_4_5_7_12_13[_stct.RanPicType]._03Center, _stct.scalePrm * Res.W, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Each call while the timer is below 5 first adds TElps, then lowers every cloud's R, G
        /// and B by 1, stopping each channel at 0; alpha stays unchanged. The call that pushes the
        /// timer past 5 still darkens, and later calls do nothing until Init. A channel starting at
        /// 20 reaches 0 after 20 calls.
        /// </summary>
        public void DecreaseColor()
        {
            if (fDecreaseColorTime < fDecreaseColorTimeLmt)
                fDecreaseColorTime += MovTimeHlp.TElps;
            else
                return;

            for (int i = 0; i < list1_6f.Count; i++)
            {
                // list1_6f[i] returns the cloud object, so c.R changes in place on its Color
                // field; the != 0 check keeps the byte from wrapping to 255.
                if (list1_6f[i].c.R != 0)
                    list1_6f[i].c.R -= 1;
                if (list1_6f[i].c.G != 0)
                    list1_6f[i].c.G -= 1;
                if (list1_6f[i].c.B != 0)
                    list1_6f[i].c.B -= 1;
            }
            for (int i = 0; i < list1_4f.Count; i++)
            {
                if (list1_4f[i].c.R != 0)
                    list1_4f[i].c.R -= 1;
                if (list1_4f[i].c.G != 0)
                    list1_4f[i].c.G -= 1;
                if (list1_4f[i].c.B != 0)
                    list1_4f[i].c.B -= 1;
            }
            for (int i = 0; i < list1_2f.Count; i++)
            {
                if (list1_2f[i].c.R != 0)
                    list1_2f[i].c.R -= 1;
                if (list1_2f[i].c.G != 0)
                    list1_2f[i].c.G -= 1;
                if (list1_2f[i].c.B != 0)
                    list1_2f[i].c.B -= 1;
            }
            for (int i = 0; i < list1f.Count; i++)
            {
                if (list1f[i].c.R != 0)
                    list1f[i].c.R -= 1;
                if (list1f[i].c.G != 0)
                    list1f[i].c.G -= 1;
                if (list1f[i].c.B != 0)
                    list1f[i].c.B -= 1;
            }
            for (int i = 0; i < list0_8f.Count; i++)
            {
                if (list0_8f[i].c.R != 0)
                    list0_8f[i].c.R -= 1;
                if (list0_8f[i].c.G != 0)
                    list0_8f[i].c.G -= 1;
                if (list0_8f[i].c.B != 0)
                    list0_8f[i].c.B -= 1;
            }
            for (int i = 0; i < list0_6f.Count; i++)
            {
                if (list0_6f[i].c.R != 0)
                    list0_6f[i].c.R -= 1;
                if (list0_6f[i].c.G != 0)
                    list0_6f[i].c.G -= 1;
                if (list0_6f[i].c.B != 0)
                    list0_6f[i].c.B -= 1;
            }
            for (int i = 0; i < list0_4f.Count; i++)
            {
                if (list0_4f[i].c.R != 0)
                    list0_4f[i].c.R -= 1;
                if (list0_4f[i].c.G != 0)
                    list0_4f[i].c.G -= 1;
                if (list0_4f[i].c.B != 0)
                    list0_4f[i].c.B -= 1;
            }
            for (int i = 0; i < list0_2f.Count; i++)
            {
                if (list0_2f[i].c.R != 0)
                    list0_2f[i].c.R -= 1;
                if (list0_2f[i].c.G != 0)
                    list0_2f[i].c.G -= 1;
                if (list0_2f[i].c.B != 0)
                    list0_2f[i].c.B -= 1;
            }
            for (int i = 0; i < list0_0f.Count; i++)
            {
                if (list0_0f[i].c.R != 0)
                    list0_0f[i].c.R -= 1;
                if (list0_0f[i].c.G != 0)
                    list0_0f[i].c.G -= 1;
                if (list0_0f[i].c.B != 0)
                    list0_0f[i].c.B -= 1;
            }
        }
        /// <summary>
        /// Mirror of DecreaseColor with its own timer: each call adds 1 to any channel that differs
        /// from cCopy, the color set in Init. A channel darkened from 20 to 5 needs 15 calls to
        /// return.
        /// </summary>
        public void IncreaseColor()
        {
            if (fIncreaseColorTime < fIncreaseColorTimeLmt)
                fIncreaseColorTime += MovTimeHlp.TElps;
            else
                return;

            for (int i = 0; i < list1_6f.Count; i++)
            {
                // c only falls below cCopy, through DecreaseColor, so a != check stops each
                // channel exactly at its start value.
                if (list1_6f[i].c.R != list1_6f[i].cCopy.R)
                    list1_6f[i].c.R += 1;
                if (list1_6f[i].c.G != list1_6f[i].cCopy.G)
                    list1_6f[i].c.G += 1;
                if (list1_6f[i].c.B != list1_6f[i].cCopy.B)
                    list1_6f[i].c.B += 1;
            }
            for (int i = 0; i < list1_4f.Count; i++)
            {
                if (list1_4f[i].c.R != list1_4f[i].cCopy.R)
                    list1_4f[i].c.R += 1;
                if (list1_4f[i].c.G != list1_4f[i].cCopy.G)
                    list1_4f[i].c.G += 1;
                if (list1_4f[i].c.B != list1_4f[i].cCopy.B)
                    list1_4f[i].c.B += 1;
            }
            for (int i = 0; i < list1_2f.Count; i++)
            {
                if (list1_2f[i].c.R != list1_2f[i].cCopy.R)
                    list1_2f[i].c.R += 1;
                if (list1_2f[i].c.G != list1_2f[i].cCopy.G)
                    list1_2f[i].c.G += 1;
                if (list1_2f[i].c.B != list1_2f[i].cCopy.B)
                    list1_2f[i].c.B += 1;
            }
            for (int i = 0; i < list1f.Count; i++)
            {
                if (list1f[i].c.R != list1f[i].cCopy.R)
                    list1f[i].c.R += 1;
                if (list1f[i].c.G != list1f[i].cCopy.G)
                    list1f[i].c.G += 1;
                if (list1f[i].c.B != list1f[i].cCopy.B)
                    list1f[i].c.B += 1;
            }
            for (int i = 0; i < list0_8f.Count; i++)
            {
                if (list0_8f[i].c.R != list0_8f[i].cCopy.R)
                    list0_8f[i].c.R += 1;
                if (list0_8f[i].c.G != list0_8f[i].cCopy.G)
                    list0_8f[i].c.G += 1;
                if (list0_8f[i].c.B != list0_8f[i].cCopy.B)
                    list0_8f[i].c.B += 1;
            }
            for (int i = 0; i < list0_6f.Count; i++)
            {
                if (list0_6f[i].c.R != list0_6f[i].cCopy.R)
                    list0_6f[i].c.R += 1;
                if (list0_6f[i].c.G != list0_6f[i].cCopy.G)
                    list0_6f[i].c.G += 1;
                if (list0_6f[i].c.B != list0_6f[i].cCopy.B)
                    list0_6f[i].c.B += 1;
            }
            for (int i = 0; i < list0_4f.Count; i++)
            {
                if (list0_4f[i].c.R != list0_4f[i].cCopy.R)
                    list0_4f[i].c.R += 1;
                if (list0_4f[i].c.G != list0_4f[i].cCopy.G)
                    list0_4f[i].c.G += 1;
                if (list0_4f[i].c.B != list0_4f[i].cCopy.B)
                    list0_4f[i].c.B += 1;
            }
            for (int i = 0; i < list0_2f.Count; i++)
            {
                if (list0_2f[i].c.R != list0_2f[i].cCopy.R)
                    list0_2f[i].c.R += 1;
                if (list0_2f[i].c.G != list0_2f[i].cCopy.G)
                    list0_2f[i].c.G += 1;
                if (list0_2f[i].c.B != list0_2f[i].cCopy.B)
                    list0_2f[i].c.B += 1;
            }
            for (int i = 0; i < list0_0f.Count; i++)
            {
                if (list0_0f[i].c.R != list0_0f[i].cCopy.R)
                    list0_0f[i].c.R += 1;
                if (list0_0f[i].c.G != list0_0f[i].cCopy.G)
                    list0_0f[i].c.G += 1;
                if (list0_0f[i].c.B != list0_0f[i].cCopy.B)
                    list0_0f[i].c.B += 1;
            }
        }

    }
    /// <summary>
    /// Per-cloud state. Because it is a class, list entries are references that Draw_Sub0 and the
    /// fade methods change in place.
    /// </summary>
    public class TransverseCloud_Stct
    {
        public Vector2 Pos;
        /// <summary>
        /// Keeps the spawn point; Init2 reuses only its Y, so a recycled cloud returns to its own
        /// row.
        /// </summary>
        public Vector2 Pos_Original;
        /// <summary>
        /// Per-cloud factor between 0.8 and 1.2 that multiplies both drift speeds and divides the
        /// recycle edge.
        /// </summary>
        public float spdPrm;
        const float spdPrmMin = 0.8f;
        const float spdPrmMax = 1.2f;

        public float PosX { get { return Pos.X; } set { Pos.X = value; } }

        public float PosY { get { return Pos.Y; } set { Pos.Y = value; } }

        /// <summary>
        /// Sprite scale before Res.W, drawn between 1.8 and 2.1 and drawn again on each recycle.
        /// </summary>
        public float scalePrm;
        const float scalePrmMin = 1.8f;
        const float scalePrmMax = 2.1f;

        /// <summary>
        /// Current tint with alpha 140; the fade methods change its RGB.
        /// </summary>
        public Color c;
        /// <summary>
        /// Start tint that IncreaseColor climbs back to.
        /// </summary>
        public Color cCopy;
        public void Init(float _x, float _y)
        {
            Pos = new Vector2(_x, _y);
            Pos_Original = new Vector2(_x, _y);
            spdPrm = RanHlp.Flt(spdPrmMin, spdPrmMax);
            scalePrm = RanHlp.Flt(scalePrmMin, scalePrmMax);
            RanPicType = RanHlp.Int(0, 4);
            // Each RGB channel is picked separately from a narrow low range, giving a dark grey
            // with slight tints.
            c = new Color((int)(byte)RanHlp.Int(10, 25), (int)(byte)RanHlp.Int(10, 25), (int)(byte)RanHlp.Int(10, 25), 140);
            cCopy = c;
        }

        /// <summary>
        /// Sends a cloud back to X -200 * Res.W at its row's original Y with a new speed and scale.
        /// Its picture and colors are kept, so a fade in progress continues.
        /// </summary>
        public void Init2()
        {
            PosX = -200 * Res.W;
            PosY = Pos_Original.Y;
            spdPrm = RanHlp.Flt(spdPrmMin, spdPrmMax);
            scalePrm = RanHlp.Flt(scalePrmMin, scalePrmMax);
        }
        /// <summary>
        /// Index into Game1.Ctt.c.Cloud_4_5_7_12_13, set by RanHlp.Int(0, 4) in Init; that list
        /// needs an entry for each value RanHlp.Int can return.
        /// </summary>
        public int RanPicType = 0;
    }
}
