/*
 * Fires and moves a boss bullet pattern of fifteen streams. Each stream keeps thirty bullets in a
 * G1_BossBlt_4_L_BltModel, paired with an IsStorm flag array of the same number. Init must run
 * before drawing: it sets each stream's starting angle index, marks every bullet unfired and
 * clears the flags. Each frame a caller uses Draw_Eny or Draw_Boss, which advance a shared timer
 * and release bullet c in every stream once the timer passes c times itv. MovBlt launches, moves,
 * draws and collision-checks one bullet, and RoTimeCheck turns the stream's firing angle so later
 * bullets leave in new directions.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P1_Blt3
{
    public class G1_BossBlt_4_R
    {
        
        /// <summary>
        /// Bullets per stream. Init and both draw loops index every model and IsStorm array with
        /// it, and those arrays are all built with 30 slots, so it must not exceed 30.
        /// </summary>
        private int BNum = 30;
        /// <summary>
        /// Release timer shared by all fifteen streams. Init zeroes it, and it only grows while the
        /// boss is not at zero HP.
        /// </summary>
        private float fTimes;

        /// <summary>
        /// With 0.22, bullet 1 is released once the timer passes 0.22, and bullet 29 once it passes
        /// 6.38.
        /// </summary>
        private float itv = 0.22f;//子弹间隔，数值越大间隔越大。

        /// <summary>
        /// Distance moved per unit of Cfg.ItvPlus, scaled by Res.W.
        /// </summary>
        private float spd = 750 * Res.W;
        /// <summary>
        /// Amount subtracted from each stream's fRoTimes in RoTimeCheck, in steps of a 3600-step
        /// circle.
        /// </summary>
        private float roSpd = 130f;


        public G1_BossBlt_4_L_BltModel model01 = new G1_BossBlt_4_L_BltModel(30);

        public void Init()
        {
            fTimes = 0;
            #region 为Model赋初值

            // Starting angle indices come in five groups of three. Groups are 100 apart and
            // members 10 apart, so each group fires three close streams.
            model01.fRoTimes = 1401;
            model02.fRoTimes = 1411;
            model03.fRoTimes = 1421;
            model04.fRoTimes = 1501;
            model05.fRoTimes = 1511;
            model06.fRoTimes = 1521;
            model07.fRoTimes = 1601;
            model08.fRoTimes = 1611;
            model09.fRoTimes = 1621;
            model10.fRoTimes = 1701;
            model11.fRoTimes = 1711;
            model12.fRoTimes = 1721;
            model13.fRoTimes = 1801;
            model14.fRoTimes = 1811;
            model15.fRoTimes = 1821;

            #endregion

            #region 初始化位置信息。
            // MovBlt reads 9999 in X as the marker for a bullet not yet fired. Only X is set here,
            // because the whole of Pos is overwritten at launch.
            for (int c = 0; c < BNum; c++)
            {
                model01.Pos[c].X = 9999;
                model02.Pos[c].X = 9999;
                model03.Pos[c].X = 9999;
                model04.Pos[c].X = 9999;
                model05.Pos[c].X = 9999;
                model06.Pos[c].X = 9999;
                model07.Pos[c].X = 9999;
                model08.Pos[c].X = 9999;
                model09.Pos[c].X = 9999;
                model10.Pos[c].X = 9999;
                model11.Pos[c].X = 9999;
                model12.Pos[c].X = 9999;
                model13.Pos[c].X = 9999;
                model14.Pos[c].X = 9999;
                model15.Pos[c].X = 9999;
            }

            #endregion

            #region 初始化IsStorm[]集合
            // Fresh arrays clear every IsStorm flag, so all bullets take part again after Init.
            IsStorm01 = new bool[BNum];
            IsStorm02 = new bool[BNum];
            IsStorm03 = new bool[BNum];
            IsStorm04 = new bool[BNum];
            IsStorm05 = new bool[BNum];
            IsStorm06 = new bool[BNum];
            IsStorm07 = new bool[BNum];
            IsStorm08 = new bool[BNum];
            IsStorm09 = new bool[BNum];
            IsStorm10 = new bool[BNum];
            IsStorm11 = new bool[BNum];
            IsStorm12 = new bool[BNum];
            IsStorm13 = new bool[BNum];
            IsStorm14 = new bool[BNum];
            IsStorm15 = new bool[BNum];
            #endregion

        }

        public void Draw_Eny(Vector2 _p, bool _isHp0)
        {
            // At zero HP the timer stops, so no new bullets are released, but bullets already out
            // still move below.
            if (!_isHp0) fTimes += MovTimeHlp.TElps * 10;
            for (int c = 0; c < BNum; c++)
            {
                // Thresholds rise with c, so the first bullet not yet due ends the whole pass by
                // returning. Right after Init the timer is 0, so it must first be advanced for
                // bullet 0 to appear.
                if (fTimes > c * itv)
                {
                    // A set IsStorm flag skips the bullet fully: it is not moved, drawn or
                    // collision-checked, and it does not turn the stream's angle.
                    if (!IsStorm01[c])
                    {
                        MovBlt(c, _p, model01);
                        // RoTimeCheck runs once per active bullet, so the stream's angle turns
                        // faster as more of its bullets are out.
                        RoTimeCheck(model01);
                    }
                    if (!IsStorm02[c])
                    {
                        MovBlt(c, _p, model02);
                        RoTimeCheck(model02);
                    }
                    if (!IsStorm03[c])
                    {
                        MovBlt(c, _p, model03);
                        RoTimeCheck(model03);
                    }
                    if (!IsStorm04[c])
                    {
                        MovBlt(c, _p, model04);
                        RoTimeCheck(model04);
                    }
                    if (!IsStorm05[c])
                    {
                        MovBlt(c, _p, model05);
                        RoTimeCheck(model05);
                    }
                    if (!IsStorm06[c])
                    {
                        MovBlt(c, _p, model06);
                        RoTimeCheck(model06);
                    }
                    if (!IsStorm07[c])
                    {
                        MovBlt(c, _p, model07);
                        RoTimeCheck(model07);
                    }
                    if (!IsStorm08[c])
                    {
                        MovBlt(c, _p, model08);
                        RoTimeCheck(model08);
                    }
                    if (!IsStorm09[c])
                    {
                        MovBlt(c, _p, model09);
                        RoTimeCheck(model09);
                    }
                    if (!IsStorm10[c])
                    {
                        MovBlt(c, _p, model10);
                        RoTimeCheck(model10);
                    }
                    if (!IsStorm11[c])
                    {
                        MovBlt(c, _p, model11);
                        RoTimeCheck(model11);
                    }
                    if (!IsStorm12[c])
                    {
                        MovBlt(c, _p, model12);
                        RoTimeCheck(model12);
                    }
                    if (!IsStorm13[c])
                    {
                        MovBlt(c, _p, model13);
                        RoTimeCheck(model13);
                    }
                    if (!IsStorm14[c])
                    {
                        MovBlt(c, _p, model14);
                        RoTimeCheck(model14);
                    }
                    if (!IsStorm15[c])
                    {
                        MovBlt(c, _p, model15);
                        RoTimeCheck(model15);
                    }


                }
                else
                {
                    return;
                }
            }
        }
        
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            // Same pass as Draw_Eny, except that the timer step comes from Cfg.ItvPlus divided by
            // Res.W.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W * 10;
            for (int c = 0; c < BNum; c++)
            {
                if (fTimes > c * itv)
                {
                    if (!IsStorm01[c])
                    {
                        MovBlt(c, _p, model01);
                        RoTimeCheck(model01);
                    }
                    if (!IsStorm02[c])
                    {
                        MovBlt(c, _p, model02);
                        RoTimeCheck(model02);
                    }
                    if (!IsStorm03[c])
                    {
                        MovBlt(c, _p, model03);
                        RoTimeCheck(model03);
                    }
                    if (!IsStorm04[c])
                    {
                        MovBlt(c, _p, model04);
                        RoTimeCheck(model04);
                    }
                    if (!IsStorm05[c])
                    {
                        MovBlt(c, _p, model05);
                        RoTimeCheck(model05);
                    }
                    if (!IsStorm06[c])
                    {
                        MovBlt(c, _p, model06);
                        RoTimeCheck(model06);
                    }
                    if (!IsStorm07[c])
                    {
                        MovBlt(c, _p, model07);
                        RoTimeCheck(model07);
                    }
                    if (!IsStorm08[c])
                    {
                        MovBlt(c, _p, model08);
                        RoTimeCheck(model08);
                    }
                    if (!IsStorm09[c])
                    {
                        MovBlt(c, _p, model09);
                        RoTimeCheck(model09);
                    }
                    if (!IsStorm10[c])
                    {
                        MovBlt(c, _p, model10);
                        RoTimeCheck(model10);
                    }
                    if (!IsStorm11[c])
                    {
                        MovBlt(c, _p, model11);
                        RoTimeCheck(model11);
                    }
                    if (!IsStorm12[c])
                    {
                        MovBlt(c, _p, model12);
                        RoTimeCheck(model12);
                    }
                    if (!IsStorm13[c])
                    {
                        MovBlt(c, _p, model13);
                        RoTimeCheck(model13);
                    }
                    if (!IsStorm14[c])
                    {
                        MovBlt(c, _p, model14);
                        RoTimeCheck(model14);
                    }
                    if (!IsStorm15[c])
                    {
                        MovBlt(c, _p, model15);
                        RoTimeCheck(model15);
                    }


                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Launches bullet i of stream _m the first time it is seen, then moves it in a straight
        /// line, draws it and passes its position to the collision check.
        /// </summary>
        private void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
        {
            // Launch copies the emitter position and freezes the direction, so later changes to
            // fRoTimes only affect bullets not yet fired.
            if (_m.Pos[i].X == 9999)//没画过这颗子弹。第一次画。
            {
                _m.Pos[i] = _p;
                // The sprite rotation is the negated sum of the table angle at the current index
                // and entry 90 of Cir.c0360.ro. The cast truncates fRoTimes, so 1401.7 reads entry
                // 1401.
                _m.fRo[i] = -(Cir.c3600.ro[(int)_m.fRoTimes] + Cir.c0360.ro[90]);
                _m.intRo[i] = (int)_m.fRoTimes;
            }

            // Each frame adds the frozen direction's table x and y, scaled by Cfg.ItvPlus and spd.
            // Bullets are never reset here, so a fired bullet keeps moving until Init runs again.
            _m.Pos[i].X += Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
            _m.Pos[i].Y += Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);

            // Collision is checked after drawing, at the bullet's new position.
            Game1.coll._04x04_ForBraver(_m.Pos[i]);
        }


        /// <summary>
        /// Turns stream _m's firing angle backwards through the 3600-step table, one step per call.
        /// </summary>
        private void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            _m.fRoTimes -= Cfg.ItvPlus / Res.W * roSpd;
            // Below 0 the index jumps to 3599 instead of wrapping by 3600, so any overshoot is
            // dropped. For example, -2.5 becomes 3599, not 3597.5.
            if (_m.fRoTimes < 0) _m.fRoTimes = 3599;
        }


        /// <summary>
        /// While IsStorm01[c] is true, bullet c of model01 is left out of every draw pass. Init
        /// replaces this array, so a reference taken before Init no longer affects drawing.
        /// </summary>
        public bool[] IsStorm01 = new bool[30];

        /// <summary>
        /// Each model below is paired with the IsStorm array of the same number. All are built with
        /// 30 slots to match BNum.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model02 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm02 = new bool[30];

        public G1_BossBlt_4_L_BltModel model03 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm03 = new bool[30];

        public G1_BossBlt_4_L_BltModel model04 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm04 = new bool[30];

        public G1_BossBlt_4_L_BltModel model05 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm05 = new bool[30];

        public G1_BossBlt_4_L_BltModel model06 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm06 = new bool[30];

        public G1_BossBlt_4_L_BltModel model07 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm07 = new bool[30];

        public G1_BossBlt_4_L_BltModel model08 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm08 = new bool[30];

        public G1_BossBlt_4_L_BltModel model09 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm09 = new bool[30];

        public G1_BossBlt_4_L_BltModel model10 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm10 = new bool[30];

        public G1_BossBlt_4_L_BltModel model11 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm11 = new bool[30];

        public G1_BossBlt_4_L_BltModel model12 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm12 = new bool[30];

        public G1_BossBlt_4_L_BltModel model13 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm13 = new bool[30];

        public G1_BossBlt_4_L_BltModel model14 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm14 = new bool[30];

        public G1_BossBlt_4_L_BltModel model15 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm15 = new bool[30];



    }
}
