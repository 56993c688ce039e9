/*
 * Fires a boss bullet pattern from fifteen models of 30 bullets each, and every draw call both
 * moves and draws the bullets. A shared clock, fTimes, releases bullet i once it passes i * itv.
 * On its first update a bullet copies the emitter position and freezes its model's current angle
 * cursor, fRoTimes, as its heading. After each live bullet update, RoTimeCheck moves that model's
 * cursor upward and wraps it, so later bullets leave at turned angles. Init must run before the
 * first draw call, because only Init sets the 9999 markers that trigger spawning.
 */
using AldeRen;

using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P1_Blt3
{
    public class G1_BossBlt_4_L
    {
        /// <summary>
        /// Release clock shared by all fifteen models; bullet i is live once it exceeds i * itv,
        /// e.g. bullet 5 after 1.1.
        /// </summary>
        public float fTimes;

        /// <summary>
        /// Bullets per model; it sizes every Pos, fRo, intRo and IsStorm array, both at
        /// construction and in Init.
        /// </summary>
        const int BNum = 30;
        /// <summary>
        /// Clock gap between successive bullets of a model; with 30 bullets the last one is
        /// released once fTimes passes 29 * 0.22 = 6.38.
        /// </summary>
        const float itv = 0.22f;

        /// <summary>
        /// Rate at which RoTimeCheck moves a model's cursor, per unit of Cfg.ItvPlus / Res.W.
        /// </summary>
        const float roSpd = 130f;
        public void Init()
        {
            // With the clock back at 0, the next draw call releases only bullet 0.
            fTimes = 0;

            // Starting cursors come in groups of three 10 apart, with groups 100 apart; each is
            // used as an index into the Cir.c3600 tables, so it must stay within 0..3599.
            model01.fRoTimes = 2199;
            model02.fRoTimes = 2189;
            model03.fRoTimes = 2179;

            model04.fRoTimes = 2099;
            model05.fRoTimes = 2089;
            model06.fRoTimes = 2079;

            model07.fRoTimes = 1999;
            model08.fRoTimes = 1989;
            model09.fRoTimes = 1979;

            model10.fRoTimes = 1899;
            model11.fRoTimes = 1889;
            model12.fRoTimes = 1879;

            model13.fRoTimes = 1799;
            model14.fRoTimes = 1789;
            model15.fRoTimes = 1779;

            // An X of 9999 marks a bullet as not yet spawned, so on its next update MovBlt places
            // it at the emitter and captures its heading.
            for (int i = 0; i < BNum; i++)
            {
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

            // New arrays reset every storm flag to false; any code still holding the old arrays no
            // longer affects this object.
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
        /// MovBlt multiplies this by Cfg.ItvPlus and a table component to get each call's step
        /// length.
        /// </summary>
        float spd = 750 * Res.W; //스피드 조절 편함

        /// <summary>
        /// Each model owns 30 bullets and its own angle cursor, and is paired with the IsStorm
        /// array of the same number, indexed by bullet.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model01 = new G1_BossBlt_4_L_BltModel(BNum);
        /// <summary>
        /// A true entry skips moving and drawing that bullet, and also skips the cursor turn its
        /// update would cause.
        /// </summary>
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

        /// <summary>
        /// Advances the release clock, then updates every released bullet, going through all
        /// fifteen models for each bullet index. _p matters only to bullets that spawn during this
        /// call; bullets already in flight ignore it.
        /// </summary>
        public void Draw_Eny(Vector2 _p, bool _isHp0, bool _isOver)
        {
            // Worked example: if Cfg.ItvPlus / Res.W is 0.01, the clock gains 0.1 per call, so a
            // new bullet index becomes due about every 2.2 calls (0.22 / 0.1).
            fTimes += Cfg.ItvPlus / Res.W * 10;
            // Thresholds i * itv rise with i, so once one bullet is not yet due, none after it
            // are; the else branch returns instead of scanning the rest.
            for (int i = 0; i < BNum; i++)
            {
                if (fTimes > i * itv)
                {
                    // RoTimeCheck runs once per live bullet, so a model's cursor turns faster as
                    // more of its bullets are released. With k live bullets it advances k *
                    // Cfg.ItvPlus / Res.W * 130 per call, and bullet i spawns at the cursor left
                    // by earlier updates in this same call.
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
                else return;
            }
        }

        /// <summary>
        /// Same update as Draw_Eny, except the clock advances only while _isHp0 is false; after
        /// that no more bullets are released, but those already out keep moving, drawing and
        /// turning their models' cursors.
        /// </summary>
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            if (!_isHp0)fTimes += Cfg.ItvPlus / Res.W * 10;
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
                else return;
            }
        }
        /// <summary>
        /// Moves one bullet one step, then passes it to drawing and to Game1.coll._04x04_ForBraver.
        /// Its heading comes from intRo, which is fixed at spawn, so the bullet flies in a straight
        /// line.
        /// </summary>
        void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
        {
            // First update after Init: place the bullet at the emitter and freeze the model's
            // current cursor as its heading.
            if (_m.Pos[i].X == 9999)
            {
                _m.Pos[i] = _p;

                // Sprite rotation is the negated sum of the cursor's Cir.c3600 ro entry and the
                // fixed c0360 entry at index 90; the (int) cast truncates the cursor, e.g. 2199.7
                // reads entry 2199.
                _m.fRo[i] = -(Cir.c3600.ro[(int)_m.fRoTimes] + Cir.c0360.ro[90]);
                // Truncated the same way, so heading and sprite rotation use the same table index.
                _m.intRo[i] = (int)_m.fRoTimes;
            }

            // Each axis moves by its table component times Cfg.ItvPlus times spd, i.e. times 750 *
            // Res.W * Cfg.ItvPlus.
            _m.Pos[i].X += Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
            _m.Pos[i].Y += Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;
            // Drawing and the collision call both receive the position after this call's step.
            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_m.Pos[i]);
        }
        /// <summary>
        /// Moves a model's cursor upward by Cfg.ItvPlus / Res.W * roSpd and wraps it so it stays
        /// within 0..3599 for the Cir.c3600 lookups.
        /// </summary>
        void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            _m.fRoTimes += Cfg.ItvPlus / Res.W * roSpd;
            // Overshoot is dropped rather than carried: e.g. 3598 + 5 = 3603 resets to 0, not 3.
            if (_m.fRoTimes > 3599)
                _m.fRoTimes = 0;
        }
    }
}
