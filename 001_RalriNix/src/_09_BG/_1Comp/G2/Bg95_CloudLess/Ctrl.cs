/*
 * Draws a background layer of faint clouds in nine rows of six that drift right and upward, and
 * recycles each cloud back to the left once it passes its right limit. Ctrl owns one 左下右上云, builds
 * it once in its constructor and draws it inside its own Begin/End pair only when every gate
 * allows. 左下右上云 moves each cloud a step and then draws it in the same pass, so movement is tied to
 * how often Draw runs. Each cloud keeps its own position, speed factor, scale, picture index and
 * tint in a TransverseCloud_Stct. The two color methods fade those tints down and back up.
 */
using System.Collections.Generic;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G2.Bg95_CloudLess
{
    public class Ctrl : BaseCtrl
    {
        /// <summary>
        /// SetOver2 sets this and Init clears it. While it is set, Draw returns before m1 is
        /// touched, so the clouds neither move nor show and stay where they stopped.
        /// </summary>
        bool isOver;
        public void SetOver2()
        {


            isOver = true;
        }

        /// <summary>
        /// The constructor builds this once. Init below does not rebuild it, so cloud positions and
        /// fade timers carry over across calls to Init.
        /// </summary>
        左下右上云 m1 = new 左下右上云();



        public Ctrl(Game game) : base(game) 
        {
            m1.Init();
        }

        /// <summary>
        /// Calls the base setup and clears the end flag. The cloud layout from the constructor is
        /// left as it is.
        /// </summary>
        public void Init()
        {
            BaseInit();

            isOver = false;
        }

        /// <summary>
        /// The checks are independent. If isDraw is false, isOver is true or either Cfg switch is
        /// off, both the base draw and the cloud step are skipped for this frame.
        /// </summary>
        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (isOver) return;
            if (!Cfg.IsShowPlay_Bg) return;
            if (!Cfg.IsShowPlay_Bg_G2_CloudLess) return;
            base.Draw(_t);

            // Begin takes no arguments, so the clouds use the SpriteBatch default states: deferred
            // order, where later draws land on top.
            sb.Begin();
            m1.Draw(sb);
            sb.End();
        }
    }

    /// <summary>
    /// The rows are drawn in list order from the 1.6 row to the 0 row, so in the deferred batch
    /// used by Ctrl the 0 row is painted over the others where they overlap.
    /// </summary>
    public class 左下右上云
    {
        bool isOver;

        float time;

        /// <summary>
        /// 再动这么多秒，才能消失。
        /// </summary>
        const float timeLmt = 9;

        /// <summary>
        /// Both speed bases are scaled by the same per-cloud spdPrm. Every cloud therefore moves
        /// along the same slope, 260 / 800 = 0.325 up per unit right, and only its pace differs.
        /// </summary>
        const float spdXPrm = 800;
        const float spdYPrm = 260;

        /// <summary>
        /// Each row list holds one cloud per listX entry. The suffix is the multiplier applied to
        /// Res.ScrH for that row's starting Y.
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
        /// 区域调整为 1000 像素
        /// 比区域更宽一点。
        /// </summary>
        List<float> listX;


        /// <summary>
        /// Must run before Draw or either color method, because it creates every list. Calling it
        /// again discards the old clouds, rerolls each one's speed, scale, picture and tint, and
        /// restarts both fade timers.
        /// </summary>
        public void Init()
        {
            isOver = false;

            time = 0;

            #region 列表
            // These are the horizontal starting slots, each multiplied by Res.W. With Res.W = 1 a
            // row's clouds start at -200, 0, 200, -400, -600 and -800, so most begin left of 0 and
            // drift in over time.
            listX = new List<float>();
            listX.Add(-200);
            listX.Add(0);
            listX.Add(200);
            listX.Add(-400);
            listX.Add(-600);
            listX.Add(-800);
            #endregion

            // The timers are reset here, so DecreaseColor and IncreaseColor each get a fresh time
            // budget after every Init.
            fDecreaseColorTime = 0;
            fIncreaseColorTime = 0;

            #region 1.6f
            list1_6f = new List<TransverseCloud_Stct>();
            foreach (float d in listX)
            {
                TransverseCloud_Stct temp = new TransverseCloud_Stct();
                // Every row uses the same six X slots, so the rows start lined up in columns. Each
                // cloud's random spdPrm and scale then pull them apart.
                temp.Init((d ) * Res.W, Res.ScrH * 1.6f);
                list1_6f.Add(temp);
            }
            #endregion

            #region 1.4f
            list1_4f = new List<TransverseCloud_Stct>();
            foreach (float d in listX)
            {
                TransverseCloud_Stct temp = new TransverseCloud_Stct();
                temp.Init((d ) * Res.W, Res.ScrH * 1.4f);
                list1_4f.Add(temp);
            }
            #endregion

            #region 1.2f
            list1_2f = new List<TransverseCloud_Stct>();
            foreach (float d in listX)
            {
                TransverseCloud_Stct temp = new TransverseCloud_Stct();
                temp.Init((d ) * Res.W, Res.ScrH * 1.2f);
                list1_2f.Add(temp);
            }
            #endregion

            #region 1f
            list1f = new List<TransverseCloud_Stct>();
            foreach (float d in listX)
            {
                TransverseCloud_Stct temp = new TransverseCloud_Stct();
                temp.Init((d) * Res.W, Res.ScrH * 1f);
                list1f.Add(temp);
            }
            #endregion

            #region 0.8f
            list0_8f = new List<TransverseCloud_Stct>();
            foreach (float d in listX)
            {
                TransverseCloud_Stct temp = new TransverseCloud_Stct();
                temp.Init((d) * Res.W, Res.ScrH * 0.8f);
                list0_8f.Add(temp);
            }
            #endregion

            #region 0.6f
            list0_6f = new List<TransverseCloud_Stct>();
            foreach (float d in listX)
            {
                TransverseCloud_Stct temp = new TransverseCloud_Stct();
                temp.Init((d) * Res.W, Res.ScrH * 0.6f);
                list0_6f.Add(temp);
            }
            #endregion

            #region 0.4f
            list0_4f = new List<TransverseCloud_Stct>();
            foreach (float d in listX)
            {
                TransverseCloud_Stct temp = new TransverseCloud_Stct();
                temp.Init((d) * Res.W, Res.ScrH * 0.4f);
                list0_4f.Add(temp);
            }
            #endregion

            #region 0.2f
            list0_2f = new List<TransverseCloud_Stct>();
            foreach (float d in listX)
            {
                TransverseCloud_Stct temp = new TransverseCloud_Stct();
                temp.Init((d) * Res.W, Res.ScrH * 0.2f);
                list0_2f.Add(temp);
            }
            #endregion

            #region 0f
            list0_0f = new List<TransverseCloud_Stct>();
            foreach (float d in listX)
            {
                TransverseCloud_Stct temp = new TransverseCloud_Stct();
                temp.Init((d) * Res.W, Res.ScrH * 0f);
                list0_0f.Add(temp);
            }
            #endregion

        }

        /// <summary>
        /// Each cloud is moved before it is drawn, so even the first frame shows every cloud one
        /// step away from its starting point.
        /// </summary>
        public void Draw(SpriteBatch _sb)
        {
            if (isOver) return;

            time += Cfg.ItvPlus / Res.W;



            #region 1.6f
            foreach (var d in list1_6f)
            {
                Draw_Sub0(d);
                Draw_Sub1(d, _sb);
            }
            #endregion

            #region 1.4f
            foreach (var d in list1_4f)
            {
                Draw_Sub0(d);
                Draw_Sub1(d, _sb);

            }
            #endregion

            #region 1.2f
            foreach (var d in list1_2f)
            {
                Draw_Sub0(d);
                Draw_Sub1(d, _sb);
            }
            #endregion

            #region 1f
            foreach (var d in list1f)
            {
                Draw_Sub0(d);
                Draw_Sub1(d, _sb);
            }
            #endregion

            #region 0.8f
            foreach (var d in list0_8f)
            {
                Draw_Sub0(d);
                Draw_Sub1(d, _sb);
            }
            #endregion

            #region 0.6f
            foreach (var d in list0_6f)
            {
                Draw_Sub0(d);
                Draw_Sub1(d, _sb);
            }
            #endregion

            #region 0.4f
            foreach (var d in list0_4f)
            {
                Draw_Sub0(d);
                Draw_Sub1(d, _sb);
            }
            #endregion

            #region 0.2f
            foreach (var d in list0_2f)
            {
                Draw_Sub0(d);
                Draw_Sub1(d, _sb);
            }
            #endregion

            #region 0f
            foreach (var d in list0_0f)
            {
                Draw_Sub0(d);
                Draw_Sub1(d, _sb);
            }
            #endregion

        }

        /// <summary>
        /// Example with Res.W = 1, spdPrm = 1 and Cfg.ItvPlus = 0.016: X grows by 12.8 and Y
        /// shrinks by 4.16 on each call.
        /// </summary>
        void Draw_Sub0(TransverseCloud_Stct _stct)
        {
            _stct.PosX += spdXPrm * _stct.spdPrm * Cfg.ItvPlus / Res.W;
            _stct.PosY -= spdYPrm * _stct.spdPrm * Cfg.ItvPlus / Res.W;

            // Faster clouds have a nearer limit. With Res.W = 1 the limit is 1000 for spdPrm 1,
            // about 833 for 1.2 and 1250 for 0.8. The test uses the old spdPrm, before Init2
            // rerolls it.
            if (_stct.PosX > 1000 * Res.W / _stct.spdPrm)
                _stct.Init2();
        }

        void Draw_Sub1(TransverseCloud_Stct _stct, SpriteBatch _sb)
        {
            // The texture, source rectangle and origin all come from the entry at RanPicType, so
            // that index must stay inside Cloud_4_5_7_12_13. The scale combines the cloud's 1.8 to
            // 2.1 factor with Res.W.
            _sb.Draw(
                Game1.Ctt.c.Cloud_4_5_7_12_13[_stct.RanPicType]._01Texture,
                _stct.Pos,
                Game1.Ctt.c.Cloud_4_5_7_12_13[_stct.RanPicType]._02Rec,
                _stct.c,
                0f,
                Game1.Ctt.c.Cloud_4_5_7_12_13[_stct.RanPicType]._03Center,
                _stct.scalePrm * Res.W,
                SpriteEffects.None,
                0f);
        }

        #region Effect

        /// <summary>
        /// Each fade runs only while its own timer, summed from MovTimeHlp.TElps, is below 5. All
        /// clouds share these timers, and only Init resets them.
        /// </summary>
        const float fDecreaseColorTimeLmt = 5;
        const float fIncreaseColorTimeLmt = 5;

        float fDecreaseColorTime = 0;
        float fIncreaseColorTime = 0;

        public float timeLmt2 = 5;

        /// <summary>
        /// 逐次变浅
        /// 有点用
        /// </summary>
        public void DecreaseColor()
        {
            // Each call within the budget lowers every RGB channel of every cloud by 1 and stops
            // at 0; alpha is left alone. The number of steps equals the number of calls made
            // before the summed TElps reaches 5. A channel that starts at 12 reaches 0 after 12
            // such calls.
            if (fDecreaseColorTime < fDecreaseColorTimeLmt)
                fDecreaseColorTime += MovTimeHlp.TElps;
            else return;

            for (int i = 0; i < list1_6f.Count; i++)
            {
                // Writing c.R through the list compiles only because TransverseCloud_Stct is a
                // class and c is a field. If c became a property, changing a member of the
                // returned struct copy would be rejected here.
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
        /// 逐次变不浅
        /// 有点用
        /// </summary>
        public void IncreaseColor()
        {
            // Each call within its own 5-unit budget raises every channel by 1 toward the tint
            // saved in cCopy. A faded cloud regains one step per call until the timer runs out.
            if (fIncreaseColorTime < fIncreaseColorTimeLmt)
                fIncreaseColorTime += MovTimeHlp.TElps;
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


        #endregion

    }

    /// <summary>
    /// _ _ 一个结构体而已，万金油用。
    /// </summary>
    public class TransverseCloud_Stct
    {
        /// <summary>
        /// Pos is the live draw position, changed through PosX and PosY. Pos_Original keeps the
        /// starting point, and its Y is reused on every respawn.
        /// </summary>
        public Vector2 Pos;
        public Vector2 Pos_Original;
        public float spdPrm;
        const float spdPrmMin = 0.8f;
        const float spdPrmMax = 1.2f;
        /// <summary>
        /// This indexes Game1.Ctt.c.Cloud_4_5_7_12_13. It is chosen once in Init and kept through
        /// respawns.
        /// </summary>
        public int RanPicType = 0;
        public float scalePrm;
        const float scalePrmMin = 1.8f;
        const float scalePrmMax = 2.1f;

        /// <summary>
        /// c is the tint that the fade methods change in place. cCopy holds the starting tint that
        /// IncreaseColor climbs back to. Because Color is a struct, the assignment in Init gives
        /// cCopy its own value, which later edits to c do not affect.
        /// </summary>
        public Color c;
        public Color cCopy;
        const int cMin = 8;
        const int cMax = 18;
        const int cAlpha = 7;

        public void Init(float _x, float _y)
        {
            Pos = new Vector2(_x, _y);
            Pos_Original = new Vector2(_x, _y);

            spdPrm = RanHlp.Flt(spdPrmMin, spdPrmMax);
            scalePrm = RanHlp.Flt(scalePrmMin, scalePrmMax);
            RanPicType = RanHlp.Int(0, 4);

            // Each RGB channel is a random value between cMin and cMax, and alpha is fixed at
            // cAlpha. All of these are low values out of 255.
            c = new Color((byte)RanHlp.Int(cMin, cMax), (byte)RanHlp.Int(cMin, cMax), (byte)RanHlp.Int(cMin, cMax), (byte)cAlpha);
            cCopy = c;
        }

        /// <summary>
        /// Puts a cloud that passed its limit at X = -200 * Res.W on its original row, with a new
        /// speed and scale. Picture and current tint are kept, so a fade in progress carries on.
        /// </summary>
        public void Init2()
        {
            PosX = -200 * Res.W;
            PosY = Pos_Original.Y;

            spdPrm = RanHlp.Flt(spdPrmMin, spdPrmMax);
            scalePrm = RanHlp.Flt(scalePrmMin, scalePrmMax);
        }

        /// <summary>
        /// Both properties write straight into the Pos field, so Draw_Sub0 can change one
        /// coordinate without building a new Vector2.
        /// </summary>
        public float PosX {set{Pos.X = value; } get{return Pos.X;}}
        public float PosY { set { Pos.Y = value; } get { return Pos.Y; } }
    }

}
