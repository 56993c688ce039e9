/*
 * Fires 15 streams of 30 purple bullets from one point. Each stream turns its own direction
 * counter, so bullet i of each stream leaves at a slightly different angle. Draw_Eny or Draw_Boss
 * advances fTimes and launches bullet i of all 15 models together once fTimes passes i * itv. For
 * each bullet whose IsStorm entry is false, it calls MovBlt to place, move, draw and hit-test it,
 * then RoTimeCheck to turn that model's counter. All per-bullet state lives in the
 * G1_BossBlt_4_L_BltModel instances, and Init must run before drawing to set their counters and
 * mark every position unset.
 */
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P1_Blt4;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P1_Blt3
{
    public class G1_BossBlt_4_L
    {
        public float fTimes;
        const int BNum = 30;
        /// <summary>
        /// fTimes grows by 10 * Cfg.ItvPlus / AldeRen.Res.W per frame, and bullet 29 waits until
        /// fTimes passes 6.38 (29 * 0.22).
        /// </summary>
        const float itv = 0.22f;
        /// <summary>
        /// Computed once, when the instance is created, from AldeRen.Res.W. Init does not recompute
        /// it, so a later change of Res.W does not reach it.
        /// </summary>
        float spd = 750 * AldeRen.Res.W;
        /// <summary>
        /// Counter steps added per RoTimeCheck call, scaled by Cfg.ItvPlus / AldeRen.Res.W.
        /// </summary>
        const float roSpd = 130;

        /// <summary>
        /// Each model is paired with the IsStorm array of the same number. A true entry makes both
        /// draw methods skip that bullet, but nothing in this class sets one.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model01 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm01 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model02 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm02 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model03 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm03 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model04 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm04 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model05 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm05 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model06 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm06 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model07 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm07 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model08 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm08 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model09 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm09 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model10 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm10 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model11 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm11 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model12 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm12 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model13 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm13 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model14 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm14 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model15 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm15 = new bool[BNum];

        public void Init()
        {
            fTimes = 0;

            // The starting counters form three-member groups 10 index steps apart, with groups 100
            // apart, running from 2199 down to 1779. The streams therefore begin as a fan spread
            // over 420 steps of the c3600 tables.
            model01.fRoTimes = 0 + 2199;
            model02.fRoTimes = 0 + 2189;
            model03.fRoTimes = 0 + 2179;

            model04.fRoTimes = 0 + 2099;
            model05.fRoTimes = 0 + 2089;
            model06.fRoTimes = 0 + 2079;

            model07.fRoTimes = 0 + 1999;
            model08.fRoTimes = 0 + 1989;
            model09.fRoTimes = 0 + 1979;

            model10.fRoTimes = 0 + 1899;
            model11.fRoTimes = 0 + 1889;
            model12.fRoTimes = 0 + 1879;

            model13.fRoTimes = 0 + 1799;
            model14.fRoTimes = 0 + 1789;
            model15.fRoTimes = 0 + 1779;

            for (int i = 0; i < BNum; i++)
            {
                // Only X gets the 9999 sentinel, because MovBlt tests X alone. fRo and intRo are
                // overwritten at launch, so they need no reset.
                model01.Pos[i].X = 9999;
                model02.Pos[i].X = 9999;
                model03.Pos[i].X = 9999;

                model04.Pos[i].X = 9999;
                model05.Pos[i].X = 9999;
                model06.Pos[i].X = 9999;

                model07.Pos[i].X = 9999;
                model08.Pos[i].X = 9999;
                model09.Pos[i].X = 9999;

                model10.Pos[i].X = 9999;
                model11.Pos[i].X = 9999;
                model12.Pos[i].X = 9999;

                model13.Pos[i].X = 9999;
                model14.Pos[i].X = 9999;
                model15.Pos[i].X = 9999;
            }

            // Fresh all-false arrays clear every skip flag from the previous run.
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
        }

        /// <summary>
        /// Advances fTimes on every call; _isHp0 and _isOver are not read. Apart from that it
        /// matches Draw_Boss.
        /// </summary>
        public void Draw_Eny(Vector2 _p, bool _isHp0, bool _isOver)
        {
            fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10;

            for (int i = 0; i < BNum; i++)
            {
                // Bullet i of every model comes due at the same moment, and the break stops at the
                // first index not yet due, since later ones come due later.
                if (fTimes > i * itv)
                {
                    if (!IsStorm01[i])
                    {
                        MovBlt(i, _p, model01);
                        // RoTimeCheck sits inside the per-bullet loop, so a model's counter turns
                        // once for each of its active bullets per frame. With 5 active bullets it
                        // takes five steps per frame, and a bullet launching this frame reads the
                        // counter after the earlier bullets' steps.
                        RoTimeCheck(model01);
                    }
                    if (!IsStorm02[i])
                    {
                        MovBlt(i, _p, model02);
                        RoTimeCheck(model02);
                    }
                    if (!IsStorm03[i])
                    {
                        MovBlt(i, _p, model03);
                        RoTimeCheck(model03);
                    }
                    if (!IsStorm04[i])
                    {
                        MovBlt(i, _p, model04);
                        RoTimeCheck(model04);
                    }
                    if (!IsStorm05[i])
                    {
                        MovBlt(i, _p, model05);
                        RoTimeCheck(model05);
                    }
                    if (!IsStorm06[i])
                    {
                        MovBlt(i, _p, model06);
                        RoTimeCheck(model06);
                    }
                    if (!IsStorm07[i])
                    {
                        MovBlt(i, _p, model07);
                        RoTimeCheck(model07);
                    }
                    if (!IsStorm08[i])
                    {
                        MovBlt(i, _p, model08);
                        RoTimeCheck(model08);
                    }
                    if (!IsStorm09[i])
                    {
                        MovBlt(i, _p, model09);
                        RoTimeCheck(model09);
                    }
                    if (!IsStorm10[i])
                    {
                        MovBlt(i, _p, model10);
                        RoTimeCheck(model10);
                    }
                    if (!IsStorm11[i])
                    {
                        MovBlt(i, _p, model11);
                        RoTimeCheck(model11);
                    }
                    if (!IsStorm12[i])
                    {
                        MovBlt(i, _p, model12);
                        RoTimeCheck(model12);
                    }
                    if (!IsStorm13[i])
                    {
                        MovBlt(i, _p, model13);
                        RoTimeCheck(model13);
                    }
                    if (!IsStorm14[i])
                    {
                        MovBlt(i, _p, model14);
                        RoTimeCheck(model14);
                    }
                    if (!IsStorm15[i])
                    {
                        MovBlt(i, _p, model15);
                        RoTimeCheck(model15);
                    }
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// While _isHp0 holds, fTimes is frozen and no new bullets launch, but launched bullets
        /// keep moving and their counters keep turning.
        /// </summary>
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10;

            for (int i = 0; i < BNum; i++)
            {
                if (fTimes > i * itv)
                {
                    if (!IsStorm01[i])
                    {
                        MovBlt(i, _p, model01);
                        RoTimeCheck(model01);
                    }
                    if (!IsStorm02[i])
                    {
                        MovBlt(i, _p, model02);
                        RoTimeCheck(model02);
                    }
                    if (!IsStorm03[i])
                    {
                        MovBlt(i, _p, model03);
                        RoTimeCheck(model03);
                    }
                    if (!IsStorm04[i])
                    {
                        MovBlt(i, _p, model04);
                        RoTimeCheck(model04);
                    }
                    if (!IsStorm05[i])
                    {
                        MovBlt(i, _p, model05);
                        RoTimeCheck(model05);
                    }
                    if (!IsStorm06[i])
                    {
                        MovBlt(i, _p, model06);
                        RoTimeCheck(model06);
                    }
                    if (!IsStorm07[i])
                    {
                        MovBlt(i, _p, model07);
                        RoTimeCheck(model07);
                    }
                    if (!IsStorm08[i])
                    {
                        MovBlt(i, _p, model08);
                        RoTimeCheck(model08);
                    }
                    if (!IsStorm09[i])
                    {
                        MovBlt(i, _p, model09);
                        RoTimeCheck(model09);
                    }
                    if (!IsStorm10[i])
                    {
                        MovBlt(i, _p, model10);
                        RoTimeCheck(model10);
                    }
                    if (!IsStorm11[i])
                    {
                        MovBlt(i, _p, model11);
                        RoTimeCheck(model11);
                    }
                    if (!IsStorm12[i])
                    {
                        MovBlt(i, _p, model12);
                        RoTimeCheck(model12);
                    }
                    if (!IsStorm13[i])
                    {
                        MovBlt(i, _p, model13);
                        RoTimeCheck(model13);
                    }
                    if (!IsStorm14[i])
                    {
                        MovBlt(i, _p, model14);
                        RoTimeCheck(model14);
                    }
                    if (!IsStorm15[i])
                    {
                        MovBlt(i, _p, model15);
                        RoTimeCheck(model15);
                    }
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// On launch, places the bullet at _p and sets its draw rotation to -(c3600.ro[index] +
        /// c0360.ro[90]). It stores the truncated counter (2199.6 becomes 2199) as the fixed
        /// heading. The first move happens in the same call, at direction times Cfg.ItvPlus times
        /// spd.
        /// </summary>
        void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
        {
            if (_m.Pos[i].X == 9999)
            {                                           // 初始位置
                _m.Pos[i] = _p;
                _m.fRo[i] = -(AldeRen.Cir.c3600.ro[(int)_m.fRoTimes] + AldeRen.Cir.c0360.ro[90]);           // 初始位置

                _m.intRo[i] = (int)_m.fRoTimes;              // 取整數
            }
            _m.Pos[i].X += AldeRen.Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
            _m.Pos[i].Y += AldeRen.Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_m.Pos[i]);               // 碰到玩家就消失
        }

        /// <summary>
        /// If Cfg.ItvPlus / AldeRen.Res.W were 0.02, each call would add 2.6. Resetting to 0 above
        /// 3599 keeps the truncated value a valid index into c3600, and any overshoot is dropped.
        /// </summary>
        void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            _m.fRoTimes += Cfg.ItvPlus / AldeRen.Res.W * roSpd;
            if (_m.fRoTimes > 3599) _m.fRoTimes = 0;
        }
    }
}
