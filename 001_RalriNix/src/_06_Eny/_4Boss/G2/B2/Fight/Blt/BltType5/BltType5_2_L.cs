/*
 * Two more orbit emitters built like BltType5_1_L. In each, a purple bullet circles the screen
 * centre 170 units out along AldeRen.Cir.c3600.cir, and its position plus eight directions 450
 * steps apart feed eight BltType5_Sub1 rows. Both start at step 900 and make exactly one lap
 * before stopping at 900. BltType5_2_L counts fRo down, wrapping from below 0 to 3599, while
 * BltType5_2_R counts it up, wrapping from above 3599 to 0. Neither checks _isHp0 when stepping
 * fRo, so the orbit keeps turning while only the rows' timers stop. Init must run before Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType5
{
    /// <summary>
    /// 子彈類型五
    /// 左方順時針轉動，8排
    /// </summary>
    public class BltType5_2_L
    {
        /// <summary>
        /// Filled from AldeRen.Res.ScrCenter on the first Draw, while X still holds the 9999
        /// marker.
        /// </summary>
        private Vector2 centerPos;
        /// <summary>
        /// Kept between frames. When stepFlag is 2 it is no longer recomputed, so it holds the
        /// final orbit point the rows launch from.
        /// </summary>
        Vector2 v2Temp = Vector2.Zero;
        float spdPrm = 800; //子彈的轉速
        public Vector2 StartPos; //子彈排的起始位置
        int radiusPrm = 170; //調整子彈與H版半徑
        /// <summary>
        /// Set to 0 for the descent from 900 to 0, 1 for the descent from 3599 back to 900, and 2
        /// when finished.
        /// </summary>
        int stepFlag = 0;
        float fRo; //已知需要轉的角度
        //---------------------------------點子彈------------------------------
        public BltType5_Sub1 m1 = new BltType5_Sub1();
        public BltType5_Sub1 m2 = new BltType5_Sub1();
        public BltType5_Sub1 m3 = new BltType5_Sub1();
        public BltType5_Sub1 m4 = new BltType5_Sub1();
        public BltType5_Sub1 m5 = new BltType5_Sub1();
        public BltType5_Sub1 m6 = new BltType5_Sub1();
        public BltType5_Sub1 m7 = new BltType5_Sub1();
        public BltType5_Sub1 m8 = new BltType5_Sub1();

        public void Init()
        {
            #region --Init--
            // The 9999 markers tell Draw to fill centerPos and StartPos on its first call.
            centerPos = new Vector2(9999, 9999);
            fRo = 900;
            stepFlag = 0;
            StartPos = new Vector2(9999, 9999);
            

            m1.Init();
            m2.Init();
            m3.Init();
            m4.Init();
            m5.Init();
            m6.Init();
            m7.Init();
            m8.Init();
            #endregion
        }
        //--------------------------------------//
        public void Draw(Vector2 _pos,bool _isHp0)
        {
            #region --initCenterPos--
            if (centerPos.X == 9999) centerPos = AldeRen.Res.ScrCenter;
            #endregion
            #region --stepFlag--
            switch (stepFlag)
            {
                case 0: 
                    // Each frame subtracts Cfg.ItvPlus / AldeRen.Res.W × 800, whatever the value
                    // of _isHp0.
                    fRo -= Cfg.ItvPlus /
                            AldeRen.Res.W * spdPrm;
                    // Jumping to 3599 once fRo goes negative keeps (int)fRo a valid table index.
                    // The leftover part of the step is dropped.
                    if (fRo < 0) { fRo = 3599; stepFlag = 1; }
                    break;
                case 1: 
                    fRo -= Cfg.ItvPlus /
                            AldeRen.Res.W * spdPrm;
                    // Clamping to 900 ends the lap where it began. This frame already has stepFlag
                    // 2, so the orbit point is not updated and v2Temp keeps the previous frame's
                    // value.
                    if (fRo < 900) { fRo = 900; stepFlag = 2; }
                    break;
            }
            #endregion
            #region --Blt--
            if (stepFlag != 2)
            {
                // The purple bullet sits at the centre plus the table entry for step (int)fRo,
                // scaled by 170.
                v2Temp = centerPos + AldeRen.Cir.c3600.cir[(int)fRo] * radiusPrm;
                Game1.Ctt.c.drawpicModel2(Game1.sbBltA, v2Temp, Game1.Ctt.cShot.Pic_BltBigPurple, 1f);
                Game1.coll._04x04_ForBraver(v2Temp);
            }
            // With fRo at 900 the rows get 900, 1350, 1800, 2250, 2700, 3150, then 3600 → 1 and
            // 4050 → 451. BltType5_Sub1.Draw wraps the last two.
            m1.Draw(v2Temp, (int)fRo, _isHp0);
            m2.Draw(v2Temp, (int)fRo + 450, _isHp0);
            m3.Draw(v2Temp, (int)fRo + 450 + 450, _isHp0);
            m4.Draw(v2Temp, (int)fRo + 450 + 450 + 450, _isHp0);
            m5.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450, _isHp0);
            m6.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450 + 450, _isHp0);
            m7.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450 + 450 + 450, _isHp0);
            m8.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450 + 450 + 450 + 450, _isHp0);
            #endregion
            #region --_pos_Only1Pass--
            // Only the first Draw sets StartPos, to the same point as that frame's v2Temp.
            if (stepFlag != 2)
                if (StartPos.X == 9999)
                    StartPos = centerPos + AldeRen.Cir.c3600.cir[(int)fRo] * radiusPrm;
            #endregion

        }
    }

    /// <summary>
    /// 子彈類型五
    /// 右方順時針轉動，8排
    /// </summary>
    public class BltType5_2_R
    {
        private Vector2 centerPos;
        Vector2 v2Temp = Vector2.Zero;
        float spdPrm = 800; //子彈的轉速
        public Vector2 StartPos; //子彈排的起始位置
        int radiusPrm = 170; //調整子彈與H版半徑
        /// <summary>
        /// Set to 0 for the climb from 900 to 3599, 1 for the climb from 0 back to 900, and 2 when
        /// finished.
        /// </summary>
        int stepFlag = 0;
        /// <summary>
        /// Init overwrites this 0 with 900, so after Init, Draw always starts from step 900.
        /// </summary>
        float fRo = 0; //已知需要轉的角度
        //---------------------------------點子彈------------------------------
        public BltType5_Sub1 m1 = new BltType5_Sub1();
        public BltType5_Sub1 m2 = new BltType5_Sub1();
        public BltType5_Sub1 m3 = new BltType5_Sub1();
        public BltType5_Sub1 m4 = new BltType5_Sub1();
        public BltType5_Sub1 m5 = new BltType5_Sub1();
        public BltType5_Sub1 m6 = new BltType5_Sub1();
        public BltType5_Sub1 m7 = new BltType5_Sub1();
        public BltType5_Sub1 m8 = new BltType5_Sub1();

        public void Init()
        {
            #region --Init--
            centerPos = new Vector2(9999, 9999);
            fRo = 900;
            stepFlag = 0;
            StartPos = new Vector2(9999, 9999);
            

            m1.Init();
            m2.Init();
            m3.Init();
            m4.Init();
            m5.Init();
            m6.Init();
            m7.Init();
            m8.Init();
            #endregion
        }
        //--------------------------------------//
        public void Draw(Vector2 _pos,bool _isHp0)
        {
            #region --initCenterPos--
            if (centerPos.X == 9999) centerPos = AldeRen.Res.ScrCenter;
            #endregion
            #region --stepFlag--
            switch (stepFlag)
            {
                // Steps forward by the same Cfg.ItvPlus / AldeRen.Res.W × 800 as the left version,
                // and also ignores _isHp0.
                case 0: fRo += Cfg.ItvPlus /
                            AldeRen.Res.W * spdPrm;
                    
                    // Passing 3599 wraps to 0, so the index never reaches 3600.
                    if (fRo > 3599) { fRo = 0; stepFlag = 1; }
                    break;
                case 1: fRo += Cfg.ItvPlus /
                            AldeRen.Res.W * spdPrm;
                    
                    // Clamped to 900 so the lap closes on its starting step. As in BltType5_2_L,
                    // v2Temp keeps the previous frame's point.
                    if (fRo > 900) { fRo = 900; stepFlag = 2; }
                    break;
            }
            #endregion
            #region --Blt--
            if (stepFlag != 2)
            {
                v2Temp = centerPos + AldeRen.Cir.c3600.cir[(int)fRo] * radiusPrm;
                Game1.Ctt.c.drawpicModel2(Game1.sbBltA, v2Temp, Game1.Ctt.cShot.Pic_BltBigPurple, 1f);
                Game1.coll._04x04_ForBraver(v2Temp);
            }
            // Same eight directions 450 steps apart. BltType5_Sub1.Draw brings sums above 3599
            // back into range.
            m1.Draw(v2Temp, (int)fRo, _isHp0);
            m2.Draw(v2Temp, (int)fRo + 450, _isHp0);
            m3.Draw(v2Temp, (int)fRo + 450 + 450, _isHp0);
            m4.Draw(v2Temp, (int)fRo + 450 + 450 + 450, _isHp0);
            m5.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450, _isHp0);
            m6.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450 + 450, _isHp0);
            m7.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450 + 450 + 450, _isHp0);
            m8.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450 + 450 + 450 + 450, _isHp0);
            #endregion
            #region --_pos_Only1Pass--
            // StartPos is filled once, from the first frame's orbit point.
            if (stepFlag != 2)
                if (StartPos.X == 9999)
                    StartPos = centerPos + AldeRen.Cir.c3600.cir[(int)fRo] * radiusPrm;
            #endregion

        }
    }
}
