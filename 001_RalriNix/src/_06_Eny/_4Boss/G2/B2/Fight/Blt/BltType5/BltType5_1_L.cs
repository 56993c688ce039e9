/*
 * Moves a purple bullet once around the screen centre and uses it as the launch point for eight
 * rows of red bullets. BltType5_1_L.Draw steps an index fRo through the 3600-entry table
 * AldeRen.Cir.c3600.cir, from 1800 up to 3599, then from 0 back to 1800. It places the purple
 * bullet 170 units from the centre along that entry. It then passes that point and eight
 * directions 450 steps apart to its BltType5_Sub1 rows, and each row releases its 28 bullets one
 * at a time in straight lines. Init must run before the first per-frame Draw. While _isHp0 is
 * true, the orbit and the row timers stop, but released bullets keep moving.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType5
{
    /// <summary>
    /// 子彈類型五
    /// 左方順時針轉動，8排
    /// </summary>
    public class BltType5_1_L
    {
        /// <summary>
        /// X of 9999 marks the centre as not yet read, so the first Draw fills it from
        /// AldeRen.Res.ScrCenter.
        /// </summary>
        private Vector2 centerPos;
        /// <summary>
        /// Last orbit point. Once stepFlag is 2 it is no longer recomputed, so the rows keep
        /// launching from where the purple bullet stopped.
        /// </summary>
        Vector2 v2Temp = Vector2.Zero;
        float spdPrm = 800; //子彈的轉速
        public Vector2 StartPos; //子彈排的起始位置
        int radiusPrm = 170; //調整子彈與H版半徑
        /// <summary>
        /// Set to 0 while fRo climbs from 1800 to 3599, 1 while it climbs from 0 to 1800, and 2
        /// once the lap is done and the purple bullet is no longer drawn.
        /// </summary>
        int stepFlag = 0;
        /// <summary>
        /// Float index into the 3600-entry circle tables, so small per-frame steps accumulate. It
        /// is truncated to int on every lookup.
        /// </summary>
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
            // 9999 marks centerPos and StartPos as unset so Draw fills them on its first call.
            centerPos = new Vector2(9999, 9999);
            fRo = 1800;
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
                // Each frame adds Cfg.ItvPlus / AldeRen.Res.W × 800, and skips the step while
                // _isHp0 is true.
                case 0: if (!_isHp0) fRo += Cfg.ItvPlus /
                            AldeRen.Res.W * spdPrm;
                    
                    // Resetting to 0 as soon as fRo passes 3599 keeps (int)fRo within 0–3599. Any
                    // excess over 3599 is dropped.
                    if (fRo > 3599) { fRo = 0; stepFlag = 1; }
                    break;
                case 1: if (!_isHp0) fRo += Cfg.ItvPlus /
                            AldeRen.Res.W * spdPrm;
                    
                    // After the second half lap, fRo becomes 0 and stepFlag 2. From then on the
                    // rows get directions based on step 0, while v2Temp stays at the last orbit
                    // point.
                    if (fRo > 1800) { fRo = 0; stepFlag = 2; }
                    break;
            }
            #endregion
            #region --Blt--
            if (stepFlag != 2)
            {
                // The table entry for the current step, scaled by 170, is added to the centre.
                v2Temp = centerPos + AldeRen.Cir.c3600.cir[(int)fRo] * radiusPrm;
                Game1.Ctt.c.drawpicModel2(Game1.sbBltA, v2Temp, Game1.Ctt.cShot.Pic_BltBigPurple, 1f);
                Game1.coll._04x04_ForBraver(v2Temp);
            }
            // BltType5_Sub1.Draw wraps offsets above 3599. With fRo at 1800 the rows get 1800,
            // 2250, 2700, 3150, then 3600 − 3599 = 1, 451, 901 and 1351.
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
            // Set only on the first Draw, so StartPos equals that frame's v2Temp.
            if (stepFlag != 2)
                if (StartPos.X == 9999)
                    StartPos = centerPos + AldeRen.Cir.c3600.cir[(int)fRo] * radiusPrm;
            #endregion

        }
    }
    /// <summary>
    /// One row of 28 red bullets. On its first moving frame a bullet copies the current launch
    /// point and direction. From then on it moves 1.1 × Cfg.ItvPlus times its direction's table
    /// entry each frame, whatever later launch points are passed in.
    /// </summary>
    public class BltType5_Sub1
    {
        /// <summary>
        /// Grows by AldeRen.MovTimeHlp.TElps × 10 per Draw while _isHp0 is false. Bullet 5 starts
        /// once it passes 5 × 1.72 = 8.6.
        /// </summary>
        private float fTimes = 0;
        /// <summary>
        /// Index c in listP, IsStorm, listRo and listIsStart all refers to bullet c. A value of
        /// 9999 in listP.X or listRo means not yet set.
        /// </summary>
        public List<Vector2> listP;
        /// <summary>
        /// A bullet flagged here is not moved, not drawn and not passed to Game1.coll.
        /// </summary>
        public List<bool> IsStorm;
        List<int> listRo;
        List<bool> listIsStart;
        const int BCount = 28;
        const float itv = 1.72f; //子彈之間的時間差
        public void Init()
        {
            fTimes = 0;

            listP = new List<Vector2>();
            IsStorm = new List<bool>();
            listRo = new List<int>();
            listIsStart = new List<bool>();
            for (int i = 0; i < BCount; i++)
            {
                listP.Add(new Vector2(9999, 9999));
                IsStorm.Add(false);
                listIsStart.Add(false);
                listRo.Add(9999);
            }
        }

        public void Draw(Vector2 _pos, int _ro3600,bool _isHp0)
        {
            if (!_isHp0) fTimes += AldeRen.MovTimeHlp.TElps * 10.0f;
            
            #region --Blt--
            for (int c = 0; c < BCount; c++)
            {
                if (!IsStorm[c])
                {
                    // Start flags only ever turn on, and fTimes only grows, so bullets start in
                    // index order.
                    if (fTimes > c * itv) if (!listIsStart[c]) listIsStart[c] = true;
                    if (listIsStart[c])
                    {
                        if (listP[c].X == 9999) listP[c] = _pos;
                        // One subtraction covers every offset BltType5_1_L passes. The largest is
                        // 3599 + 3150 = 6749, which becomes 3150.
                        if (_ro3600 > 3599) _ro3600 -= 3599;
                        // The direction is fixed at launch, so later values of _ro3600 only affect
                        // bullets not yet started.
                        if (listRo[c] == 9999) listRo[c] = _ro3600;

                        listP[c] += AldeRen.Cir.c3600.cir[listRo[c]] * 1.1f * Cfg.ItvPlus;
                        Game1.Ctt.c.drawpicModel2(Game1.sbBltA, listP[c], Game1.Ctt.cShot.Pic_BltBigRed, 0.5f);
                        Game1.coll._04x04_ForBraver(listP[c]);
                    }
                    else
                    {
                        // Stops at the first unstarted bullet, since no later index can have
                        // started yet. Bullets flagged in IsStorm are passed over without ending
                        // the loop.
                        return;
                    }
                }

            }
            #endregion
        }

    }




}
