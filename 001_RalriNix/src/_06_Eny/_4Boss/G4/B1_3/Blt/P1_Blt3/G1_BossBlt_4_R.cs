/*
 * Fires fifteen streams of thirty bullets from a moving point, releasing one more slot per stream
 * each time an accumulated timer passes another 0.22. Init must run first: it sets each stream's
 * starting direction index and marks every slot unfired. Each frame, Draw_Eny or Draw_Boss
 * advances the timer. For each released slot not paused by its IsStorm flag, it calls MovBlt to
 * launch, move, draw and collision-test the bullet. It then calls RoTimeCheck to turn that
 * stream's direction counter, so later launches leave at a new angle.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P1_Blt3
{
    public class G1_BossBlt_4_R
    {
        /// <summary>
        /// Release timer shared by all streams; slot i is live once this value exceeds i * itv, and
        /// it only grows while the holder is not at zero HP.
        /// </summary>
        float fTimes;

        /// <summary>
        /// Each model holds one stream's slots, and the IsStorm array after it is indexed the same
        /// way; a true entry pauses that one slot.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model01 = new G1_BossBlt_4_L_BltModel(G1_BossBlt_4_R.BNum);
        public bool[] IsStorm01 = new bool[G1_BossBlt_4_R.BNum];

        public G1_BossBlt_4_L_BltModel model02 = new G1_BossBlt_4_L_BltModel(G1_BossBlt_4_R.BNum);
        public bool[] IsStorm02 = new bool[G1_BossBlt_4_R.BNum];

        public G1_BossBlt_4_L_BltModel model03 = new G1_BossBlt_4_L_BltModel(G1_BossBlt_4_R.BNum);
        public bool[] IsStorm03 = new bool[G1_BossBlt_4_R.BNum];

        public G1_BossBlt_4_L_BltModel model04 = new G1_BossBlt_4_L_BltModel(G1_BossBlt_4_R.BNum);
        public bool[] IsStorm04 = new bool[G1_BossBlt_4_R.BNum];

        public G1_BossBlt_4_L_BltModel model05 = new G1_BossBlt_4_L_BltModel(G1_BossBlt_4_R.BNum);
        public bool[] IsStorm05 = new bool[G1_BossBlt_4_R.BNum];

        public G1_BossBlt_4_L_BltModel model06 = new G1_BossBlt_4_L_BltModel(G1_BossBlt_4_R.BNum);
        public bool[] IsStorm06 = new bool[G1_BossBlt_4_R.BNum];

        public G1_BossBlt_4_L_BltModel model07 = new G1_BossBlt_4_L_BltModel(G1_BossBlt_4_R.BNum);
        public bool[] IsStorm07 = new bool[G1_BossBlt_4_R.BNum];

        public G1_BossBlt_4_L_BltModel model08 = new G1_BossBlt_4_L_BltModel(G1_BossBlt_4_R.BNum);
        public bool[] IsStorm08 = new bool[G1_BossBlt_4_R.BNum];

        public G1_BossBlt_4_L_BltModel model09 = new G1_BossBlt_4_L_BltModel(G1_BossBlt_4_R.BNum);
        public bool[] IsStorm09 = new bool[G1_BossBlt_4_R.BNum];

        public G1_BossBlt_4_L_BltModel model10 = new G1_BossBlt_4_L_BltModel(G1_BossBlt_4_R.BNum);
        public bool[] IsStorm10 = new bool[G1_BossBlt_4_R.BNum];

        public G1_BossBlt_4_L_BltModel model11 = new G1_BossBlt_4_L_BltModel(G1_BossBlt_4_R.BNum);
        public bool[] IsStorm11 = new bool[G1_BossBlt_4_R.BNum];

        public G1_BossBlt_4_L_BltModel model12 = new G1_BossBlt_4_L_BltModel(G1_BossBlt_4_R.BNum);
        public bool[] IsStorm12 = new bool[G1_BossBlt_4_R.BNum];

        public G1_BossBlt_4_L_BltModel model13 = new G1_BossBlt_4_L_BltModel(G1_BossBlt_4_R.BNum);
        public bool[] IsStorm13 = new bool[G1_BossBlt_4_R.BNum];

        public G1_BossBlt_4_L_BltModel model14 = new G1_BossBlt_4_L_BltModel(G1_BossBlt_4_R.BNum);
        public bool[] IsStorm14 = new bool[G1_BossBlt_4_R.BNum];

        public G1_BossBlt_4_L_BltModel model15 = new G1_BossBlt_4_L_BltModel(G1_BossBlt_4_R.BNum);
        public bool[] IsStorm15 = new bool[G1_BossBlt_4_R.BNum];

        /// <summary>
        /// Slots per stream and the length of every model and IsStorm array, so it also sets how
        /// long each stream keeps releasing bullets.
        /// </summary>
        const int BNum = 30;

        const float itv = 0.22f;//发射时间间隔

        /// <summary>
        /// Base amount the direction counter drops per RoTimeCheck call, before scaling by
        /// GameConfig.ItvPlus / HelperSystem.Res.W.
        /// </summary>
        const float roSpd = 130f;

        /// <summary>
        /// This field initializer reads HelperSystem.Res.W once, when the instance is built, so a
        /// later change to Res.W does not alter this instance's speed.
        /// </summary>
        float spd = 750f * HelperSystem.Res.W;//子弹飞行速度

        public void Init()
        {
            fTimes = 0;
            // Starting direction indexes. Within each group of three streams they are 10 apart,
            // and the five groups start 100 apart, so the fifteen launch angles form five
            // clusters.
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
            for (int i = 0; i < BNum; i++)//初始化数据
            {
                // 9999 is the unfired marker MovBlt checks. Only X needs resetting, because a
                // launch overwrites the whole position and also rewrites fRo and intRo for that
                // slot.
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
            // The new arrays start all false, so every slot is active again. Because the arrays
            // are replaced rather than cleared, an array reference taken before Init no longer
            // affects these bullets.
            this.IsStorm01 = new bool[BNum];
            this.IsStorm02 = new bool[BNum];
            this.IsStorm03 = new bool[BNum];
            this.IsStorm04 = new bool[BNum];
            this.IsStorm05 = new bool[BNum];
            this.IsStorm06 = new bool[BNum];
            this.IsStorm07 = new bool[BNum];
            this.IsStorm08 = new bool[BNum];
            this.IsStorm09 = new bool[BNum];
            this.IsStorm10 = new bool[BNum];
            this.IsStorm11 = new bool[BNum];
            this.IsStorm12 = new bool[BNum];
            this.IsStorm13 = new bool[BNum];
            this.IsStorm14 = new bool[BNum];
            this.IsStorm15 = new bool[BNum];
        }
        
        /// <summary>
        /// Per-frame update and draw with the timer driven by measured elapsed time. Init must have
        /// run first so every slot carries the unfired marker.
        /// </summary>
        public void Draw_Eny(Vector2 _p, bool _isHp0)
        {
            // The timer gains elapsed time times 10. When _isHp0 is true it freezes: no new slots
            // release, but bullets already released keep moving.
            if (!_isHp0) fTimes += HelperSystem.MovTimeHlp.TElps * 10;

            for (int i = 0; i < BNum; i++)
            {
                // Slots release in index order. With fTimes = 0.5, slots 0, 1 and 2 pass (0.5 > 0,
                // 0.22, 0.44) and slot 3 fails (0.5 < 0.66). Slot 0 needs fTimes strictly above 0,
                // so nothing shows until the timer first moves.
                if (fTimes > i * itv)
                {
                    // A stream's counter turns once for each of its slots moved in a frame. With n
                    // live, unpaused slots in a stream, its counter drops n times per frame.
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
                    // Every later slot has a larger threshold, so the first slot not yet released
                    // ends this frame's work.
                    return;
                }
            }
        }
        /// <summary>
        /// Same work as Draw_Eny, except the timer step comes from the fixed ItvPlus / Res.W rather
        /// than measured elapsed time.
        /// </summary>
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            // With ItvPlus / Res.W at 0.016, the timer gains 0.16 per frame, so a new slot per
            // stream releases roughly every 1.4 frames (0.22 / 0.16).
            if (!_isHp0) fTimes += GameConfig.ItvPlus / HelperSystem.Res.W * 10;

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
                    return;
                }
            }
        }

        /// <summary>
        /// Launches slot i of stream _m if it is still unfired, then moves it one step along its
        /// direction, draws it and tests it for collision. Once launched, a bullet keeps its
        /// direction; only later launches see newer counter values.
        /// </summary>
        private void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
        {
            if (_m.Pos[i].X == 9999)
            {
                _m.Pos[i] = _p;
                // The counter is truncated to an int index. The draw angle is the negated sum of
                // the c3600 angle at that index and the c0360 angle at index 90.
                _m.fRo[i] = -(HelperSystem.Cir.c3600.ro[(int)_m.fRoTimes] + HelperSystem.Cir.c0360.ro[90]);
                // Stores the direction index per slot, so the movement lines below read the
                // direction fixed at launch, not the stream's current counter.
                _m.intRo[i] = (int)_m.fRoTimes;
            }
            // Each call advances the bullet by its direction components times ItvPlus times spd; a
            // slot skipped because of its IsStorm flag stays where it is.
            _m.Pos[i].X += HelperSystem.Cir.c3600.x[_m.intRo[i]] * GameConfig.ItvPlus * spd;
            _m.Pos[i].Y += HelperSystem.Cir.c3600.y[_m.intRo[i]] * GameConfig.ItvPlus * spd;

            // Drawing and the collision test both use the position after this frame's move.
            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_m.Pos[i]);
        }

        /// <summary>
        /// Turns one stream's direction counter downward by a fixed step and wraps it at zero.
        /// </summary>
        private void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            // With ItvPlus / Res.W at 0.016, the step is 0.016 * 130 = 2.08.
            _m.fRoTimes -= GameConfig.ItvPlus / HelperSystem.Res.W * roSpd;
            // The remainder below zero is discarded: 1.0 minus a step of 2.08 gives 3599, not
            // 3597.92. As long as the counter starts in 0..3599, as every Init value does, it
            // stays there.
            if (_m.fRoTimes < 0) _m.fRoTimes = 3599;
        }
    }
}
