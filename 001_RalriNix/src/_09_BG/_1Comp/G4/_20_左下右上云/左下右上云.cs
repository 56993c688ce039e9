/*
 * Draws nine rows of six dim clouds that drift right and up across the screen and loop back, with
 * their brightness faded in or out on request. Init places the rows from 1.6 times the screen
 * height down to the top edge, and keeps a float alpha per cloud that starts at 0. Draw moves and
 * draws every cloud each frame. IncreaseColor and DecreaseColor step the float alphas toward 120
 * or toward 0 and copy them into the cloud colours. Once DecreaseColor finds all alphas at zero,
 * drawing and any further fades stop until Init runs again.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using AldeRen;

namespace RalriNix._09_BG._1Comp.G4._20_左下右上云
{
    public class 左下右上云
    {
        Color c = new Color(140, 140, 140, 255);

        /// <summary>
        /// Nine rows, from list0 at the bottom to list8 at the top edge. Each row holds one cloud
        /// per listX entry.
        /// </summary>
        List<TransverseCloud_Stct> list0 = null;
        List<TransverseCloud_Stct> list1 = null;
        List<TransverseCloud_Stct> list2 = null;
        List<TransverseCloud_Stct> list3 = null;
        List<TransverseCloud_Stct> list4 = null;
        List<TransverseCloud_Stct> list5 = null;
        List<TransverseCloud_Stct> list6 = null;
        List<TransverseCloud_Stct> list7 = null;
        List<TransverseCloud_Stct> list8 = null;

        /// <summary>
        /// Alpha every cloud starts with, so the layer adds nothing under the additive blend used
        /// by Ctrl until IncreaseColor runs. dftAlphaMax is the ceiling that IncreaseColor stops
        /// at.
        /// </summary>
        int dftAlpha = 0;
        int dftAlphaMax = 120;

        /// <summary>
        /// Float copies of each cloud's alpha, index-matched to the row lists, so fractional steps
        /// accumulate before being truncated into the byte alpha.
        /// </summary>
        List<float> listCA0 = null;
        List<float> listCA1 = null;
        List<float> listCA2 = null;
        List<float> listCA3 = null;
        List<float> listCA4 = null;
        List<float> listCA5 = null;
        List<float> listCA6 = null;
        List<float> listCA7 = null;
        List<float> listCA8 = null;

        /// <summary>
        /// The alpha change per fade call is Cfg.ItvPlus / Res.W times this value, in both
        /// directions.
        /// </summary>
        private const float fColorDecPrm = 20;
        /// <summary>
        /// Set when DecreaseColor finds every alpha at zero. Draw and both fade methods then return
        /// at once, and only Init clears the flag.
        /// </summary>
        bool isColorA_All_0 = false;
        bool isColorA_One_No0 = false;

        /// <summary>
        /// Starting X positions, in units of Res.W, shared by all nine rows. Its count also bounds
        /// both fade loops.
        /// </summary>
        List<float> listX;

        /// <summary>
        /// Per-frame motion is TElps times these values times the cloud's spdPrm. So every cloud
        /// moves 260 up for each 800 right, roughly 0.33 up per unit right.
        /// </summary>
        private const float spdXPrm = 800;
        private const float spdYPrm = 260;

        public void Init()
        {
            isColorA_All_0 = false;
            #region listX

            listX = new List<float>();

            // The six values run from -800 to 200 in steps of 200, so each row starts as an evenly
            // spaced line reaching from left of the screen to 200 * Res.W.
            listX.Add(-200);
            listX.Add(0);
            listX.Add(200);

            listX.Add(-400);
            listX.Add(-600);
            listX.Add(-800);

            #endregion

            #region list0
            
            list0 = new List<TransverseCloud_Stct>();
            listCA0 = new List<float>();

            TransverseCloud_Stct iTCS;
            foreach (var item in listX)
            {
                iTCS = new TransverseCloud_Stct();
                // Row Y is a fraction of ScrH: 1.6 here, then 0.2 less for each following row,
                // down to 0 for list8. So the first rows start below ScrH.
                iTCS.Init(item * Res.W, Res.ScrH * 1.6f, dftAlpha);

                list0.Add(iTCS);
                // Records the starting alpha, which is dftAlpha, so the float list and the colour
                // agree.
                listCA0.Add(iTCS.c.A);
            }

            #endregion

            #region list1

            list1 = new List<TransverseCloud_Stct>();
            listCA1 = new List<float>();

            foreach (var item in listX)
            {
                iTCS = new TransverseCloud_Stct();
                iTCS.Init(item * Res.W, Res.ScrH * 1.4f, dftAlpha);

                list1.Add(iTCS);
                listCA1.Add(iTCS.c.A);
            }

            #endregion

            #region list2
            
            list2 = new List<TransverseCloud_Stct>();
            listCA2 = new List<float>();

            foreach (var item in listX)
            {
                iTCS = new TransverseCloud_Stct();
                iTCS.Init(item * Res.W, Res.ScrH * 1.2f, dftAlpha);

                list2.Add(iTCS);
                listCA2.Add(iTCS.c.A);
            }

            #endregion

            #region list3
            
            list3 = new List<TransverseCloud_Stct>();
            listCA3 = new List<float>();

            foreach (var item in listX)
            {
                iTCS = new TransverseCloud_Stct();
                iTCS.Init(item * Res.W, Res.ScrH * 1.0f, dftAlpha);

                list3.Add(iTCS);
                listCA3.Add(iTCS.c.A);
            }

            #endregion

            #region list4

            list4 = new List<TransverseCloud_Stct>();
            listCA4 = new List<float>();

            foreach (var item in listX)
            {
                iTCS = new TransverseCloud_Stct();
                iTCS.Init(item * Res.W, Res.ScrH * 0.8f, dftAlpha);

                list4.Add(iTCS);
                listCA4.Add(iTCS.c.A);
            }

            #endregion

            #region list5
            
            list5 = new List<TransverseCloud_Stct>();
            listCA5 = new List<float>();

            foreach (var item in listX)
            {
                iTCS = new TransverseCloud_Stct();
                iTCS.Init(item * Res.W, Res.ScrH * 0.6f, dftAlpha);

                list5.Add(iTCS);
                listCA5.Add(iTCS.c.A);
            }

            #endregion

            #region list6
            
            list6 = new List<TransverseCloud_Stct>();
            listCA6 = new List<float>();

            foreach (var item in listX)
            {
                iTCS = new TransverseCloud_Stct();
                iTCS.Init(item * Res.W, Res.ScrH * 0.4f, dftAlpha);

                list6.Add(iTCS);
                listCA6.Add(iTCS.c.A);
            }

            #endregion

            #region list7
            
            list7 = new List<TransverseCloud_Stct>();
            listCA7 = new List<float>();

            foreach (var item in listX)
            {
                iTCS = new TransverseCloud_Stct();
                iTCS.Init(item * Res.W, Res.ScrH * 0.2f, dftAlpha);

                list7.Add(iTCS);
                listCA7.Add(iTCS.c.A);
            }

            #endregion
            
            #region list8
            
            list8 = new List<TransverseCloud_Stct>();
            listCA8 = new List<float>();

            foreach (var item in listX)
            {
                iTCS = new TransverseCloud_Stct();
                iTCS.Init(item * Res.W, Res.ScrH * 0f, dftAlpha);

                list8.Add(iTCS);
                listCA8.Add(iTCS.c.A);
            }

            #endregion
        }

        /// <summary>
        /// Each cloud is moved and then drawn right away, row by row from list0 to list8. Later
        /// rows are therefore drawn over earlier ones in call order.
        /// </summary>
        public void Draw(SpriteBatch _sb)
        {
            if (isColorA_All_0) return;

            //------------------------------

            foreach (var item in list0)
            {
                Draw_Sub0(item);
                Draw_Sub1(item, _sb);
            }
            
            foreach (var item in list1)
            {
                Draw_Sub0(item);
                Draw_Sub1(item, _sb);
            }

            foreach (var item in list2)
            {
                Draw_Sub0(item);
                Draw_Sub1(item, _sb);
            }

            foreach (var item in list3)
            {
                Draw_Sub0(item);
                Draw_Sub1(item, _sb);
            }

            foreach (var item in list4)
            {
                Draw_Sub0(item);
                Draw_Sub1(item, _sb);
            }

            foreach (var item in list5)
            {
                Draw_Sub0(item);
                Draw_Sub1(item, _sb);
            }

            foreach (var item in list6)
            {
                Draw_Sub0(item);
                Draw_Sub1(item, _sb);
            }

            foreach (var item in list7)
            {
                Draw_Sub0(item);
                Draw_Sub1(item, _sb);
            }
            
            foreach (var item in list8)
            {
                Draw_Sub0(item);
                Draw_Sub1(item, _sb);
            }
        }

        /// <summary>
        /// Example with spdPrm at 1: a cloud reset to -200 * Res.W passes 1000 * Res.W after 1200 *
        /// Res.W of travel, and rises 390 * Res.W meanwhile. Slower clouds wrap later because the
        /// limit is divided by spdPrm: it is 1250 * Res.W at 0.8 and about 833 * Res.W at 1.2.
        /// </summary>
        private void Draw_Sub0(TransverseCloud_Stct _stct)
        {
            _stct.PosX += MovTimeHlp.TElps * spdXPrm * _stct.spdPrm;
            _stct.PosY -= MovTimeHlp.TElps * spdYPrm * _stct.spdPrm;

            // Init2 puts the cloud back at -200 * Res.W and at its row's original Y, so each row
            // keeps its band. The starting X from listX is not reused after the first pass.
            if (_stct.PosX > 1000 * Res.W / _stct.spdPrm)
                _stct.Init2();
        }

        private void Draw_Sub1(TransverseCloud_Stct _stct, SpriteBatch _sb)
        {
            // Drawn unrotated, centred on the texture origin, scaled by the cloud's scalePrm times
            // Res.W, and tinted by its current colour including the faded alpha.
            _sb.Draw(Game1.Ctt.c.Cloud_4_5_7_12_13[_stct.RanPicType]._01Texture,
                _stct.Pos,
                Game1.Ctt.c.Cloud_4_5_7_12_13[_stct.RanPicType]._02Rec,
                _stct.c,

                0,
                Game1.Ctt.c.Cloud_4_5_7_12_13[_stct.RanPicType]._03Center, 

                _stct.scalePrm * Res.W,
                SpriteEffects.None, 0);
        }

        /// <summary>
        /// Example: with Cfg.ItvPlus / Res.W at 1, each call takes 20 off every non-zero alpha, so
        /// 120 reaches 0 after six calls and the seventh call sets isColorA_All_0. Calling this
        /// while every alpha is still at its starting 0 sets the flag on the first call, which also
        /// blocks IncreaseColor until Init.
        /// </summary>
        public void DecreaseColor()
        {
            // The lists stay null until Init runs, so calls before Init do nothing.
            if (list0 == null || list1 == null || list2 == null || list3 == null || list4 == null || list5 == null || list6 == null || 
                list7 == null || list8 == null) return;
            if (isColorA_All_0) return;

            isColorA_One_No0 = false;

            // One index covers the same slot in all nine rows, because every row was built from
            // listX.
            for (int i = 0; i < listX.Count; i++)
            {
                // The exact zero test works because the clamp below stores 0 itself.
                if (listCA0[i] != 0)
                {
                    isColorA_One_No0 = true;

                    listCA0[i] -= Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (listCA0[i] <= 0) listCA0[i] = 0;
                    // The byte cast truncates the float alpha, so 33.6 is drawn as 33.
                    list0[i].c.A = (byte)(listCA0[i]);
                }

                if (listCA1[i] != 0)
                {
                    isColorA_One_No0 = true;

                    listCA1[i] -= Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (listCA1[i] <= 0) listCA1[i] = 0;
                    list1[i].c.A = (byte)(listCA1[i]);
                }

                if (listCA2[i] != 0)
                {
                    isColorA_One_No0 = true;

                    listCA2[i] -= Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (listCA2[i] <= 0) listCA2[i] = 0;
                    list2[i].c.A = (byte)(listCA2[i]);
                }

                if (listCA3[i] != 0)
                {
                    isColorA_One_No0 = true;

                    listCA3[i] -= Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (listCA3[i] <= 0) listCA3[i] = 0;
                    list3[i].c.A = (byte)(listCA3[i]);
                }

                if (listCA4[i] != 0)
                {
                    isColorA_One_No0 = true;

                    listCA4[i] -= Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (listCA4[i] <= 0) listCA4[i] = 0;
                    list4[i].c.A = (byte)(listCA4[i]);
                }

                if (listCA5[i] != 0)
                {
                    isColorA_One_No0 = true;

                    listCA5[i] -= Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (listCA5[i] <= 0) listCA5[i] = 0;
                    list5[i].c.A = (byte)(listCA5[i]);
                }

                if (listCA6[i] != 0)
                {
                    isColorA_One_No0 = true;

                    listCA6[i] -= Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (listCA6[i] <= 0) listCA6[i] = 0;
                    list6[i].c.A = (byte)(listCA6[i]);
                }

                if (listCA7[i] != 0)
                {
                    isColorA_One_No0 = true;

                    listCA7[i] -= Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (listCA7[i] <= 0) listCA7[i] = 0;
                    list7[i].c.A = (byte)(listCA7[i]);
                }

                if (listCA8[i] != 0)
                {
                    isColorA_One_No0 = true;

                    listCA8[i] -= Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (listCA8[i] <= 0) listCA8[i] = 0;
                    list8[i].c.A = (byte)(listCA8[i]);
                }
            }

            if (!isColorA_One_No0) isColorA_All_0 = true;
        }

        /// <summary>
        /// Mirror of DecreaseColor. It raises each alpha that is below dftAlphaMax by the same step
        /// and clamps at 120; from 0 with a step of 20, this takes six calls. It never sets
        /// isColorA_All_0, and it returns at once if a full fade has already set the flag.
        /// </summary>
        public void IncreaseColor()
        {
            if (list0 == null || list1 == null || list2 == null || list3 == null || list4 == null || list5 == null || list6 == null ||
                           list7 == null || list8 == null) return;
            if (isColorA_All_0) return;

            isColorA_One_No0 = false;

            for (int i = 0; i < listX.Count; i++)
            {
                // The exact comparison works because the clamp below stores dftAlphaMax itself
                // once the ceiling is crossed.
                if (listCA0[i] != dftAlphaMax)
                {
                    isColorA_One_No0 = true;

                    listCA0[i] += Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (listCA0[i] >= dftAlphaMax) listCA0[i] = dftAlphaMax;
                    list0[i].c.A = (byte)(listCA0[i]);
                }

                if (listCA1[i] != dftAlphaMax)
                {
                    isColorA_One_No0 = true;

                    listCA1[i] += Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (listCA1[i] >= dftAlphaMax) listCA1[i] = dftAlphaMax;
                    list1[i].c.A = (byte)(listCA1[i]);
                }

                if (listCA2[i] != dftAlphaMax)
                {
                    isColorA_One_No0 = true;

                    listCA2[i] += Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (listCA2[i] >= dftAlphaMax) listCA2[i] = dftAlphaMax;
                    list2[i].c.A = (byte)(listCA2[i]);
                }

                if (listCA3[i] != dftAlphaMax)
                {
                    isColorA_One_No0 = true;

                    listCA3[i] += Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (listCA3[i] >= dftAlphaMax) listCA3[i] = dftAlphaMax;
                    list3[i].c.A = (byte)(listCA3[i]);
                }

                if (listCA4[i] != dftAlphaMax)
                {
                    isColorA_One_No0 = true;

                    listCA4[i] += Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (listCA4[i] >= dftAlphaMax) listCA4[i] = dftAlphaMax;
                    list4[i].c.A = (byte)(listCA4[i]);
                }

                if (listCA5[i] != dftAlphaMax)
                {
                    isColorA_One_No0 = true;

                    listCA5[i] += Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (listCA5[i] >= dftAlphaMax) listCA5[i] = dftAlphaMax;
                    list5[i].c.A = (byte)(listCA5[i]);
                }

                if (listCA6[i] != dftAlphaMax)
                {
                    isColorA_One_No0 = true;

                    listCA6[i] += Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (listCA6[i] >= dftAlphaMax) listCA6[i] = dftAlphaMax;
                    list6[i].c.A = (byte)(listCA6[i]);
                }

                if (listCA7[i] != dftAlphaMax)
                {
                    isColorA_One_No0 = true;

                    listCA7[i] += Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (listCA7[i] >= dftAlphaMax) listCA7[i] = dftAlphaMax;
                    list7[i].c.A = (byte)(listCA7[i]);
                }

                if (listCA8[i] != dftAlphaMax)
                {
                    isColorA_One_No0 = true;

                    listCA8[i] += Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (listCA8[i] >= dftAlphaMax) listCA8[i] = dftAlphaMax;
                    list8[i].c.A = (byte)(listCA8[i]);
                }   
            }
        }
    }

    /// <summary>
    /// One cloud in the rising layer: its live position and the position it was created at, a
    /// random speed factor and scale factor, a picture index, and a tint whose alpha the fade
    /// methods write directly.
    /// </summary>
    public class TransverseCloud_Stct
    {
        #region 成员

        public Vector2 Pos;

        /// <summary>
        /// 循环绘图时复位用的原始位置
        /// </summary>
        public Vector2 Pos_Original;

        /// <summary>
        /// Scales the movement speed and, inversely, the wrap limit. It is redrawn between
        /// spdPrmMin and spdPrmMax on every wrap.
        /// </summary>
        public float spdPrm;
        const float spdPrmMin = 0.8f;
        const float spdPrmMax = 1.2f;

        /// <summary>
        /// Draw scale before Res.W is applied. It is redrawn on every wrap.
        /// </summary>
        public float scalePrm;
        const float scalePrmMin = 1.8f;
        const float scalePrmMax = 2.1f;
        public int RanPicType = 0;

        public Color c;
        /// <summary>
        /// Copy of the colour taken at Init time. Color is a value type, so later alpha changes to
        /// c leave this copy unchanged.
        /// </summary>
        public Color cCopy;

        #endregion

        #region 属性

        public float PosX
        {
            get { return Pos.X; }
            set { Pos.X = value; }
        }

        public float PosY
        {
            get { return Pos.Y; }
            set { Pos.Y = value; }
        }

        #endregion

        #region 初始化

        /// <summary>
        /// Sets both positions to the given point, and picks a fresh speed, scale and picture. It
        /// also gives the cloud a random 40–50 grey with the given alpha.
        /// </summary>
        public void Init(float _x, float _y, int _defaultColorA)
        {
            Pos = new Vector2(_x, _y);
            Pos_Original = new Vector2(_x, _y);

            spdPrm = RanHlp.Flt(spdPrmMin, spdPrmMax);
            scalePrm = RanHlp.Flt(scalePrmMin, scalePrmMax);
            RanPicType = RanHlp.Int(0, 4);

            c = new Color(RanHlp.Int(40, 50), RanHlp.Int(40, 50), RanHlp.Int(40, 50), _defaultColorA);
            cCopy = c;
        }

        /// <summary>
        /// Respawns a cloud that has drifted off to the right: X goes to -200 * Res.W, Y goes back
        /// to where Init put it, and speed and scale are redrawn. Colour and picture are left
        /// alone, so a fade in progress carries over.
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
