/*
 * Fires a three-armed spiral of purple diamond bullets from a moving emitter, and each bullet
 * takes turns flying and standing still. Draw is the per-frame entry point. It advances a release
 * clock, turns the three arm angles through UpdateBlt, and releases one more index every Itv of
 * clock. Each released index goes to MovBlt1, MovBlt2 and MovBlt3, which spawn, move, draw and
 * collision-test one bullet per arm. The Pos and IsStorm arrays are public so the controller can
 * turn bullets into storm points, and Init must run before Draw.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._06_三向螺旋发散停止发散
{
    public class Blt
    {
        /// <summary>
        /// Release clock for indices; it advances only while _isHp0 is false, so no new index is
        /// released after that flag is set.
        /// </summary>
        private float fTimes;
        //个体计数器
        private float[] fTimesGrp;
        /// <summary>
        /// Bounds for each index's own timer. The bullet moves up to 0.2, is stopped until 1.2,
        /// moves until 1.3, is stopped until 2.3, and after that moves for good.
        /// </summary>
        private const float fTimesGrpLmt1 = 0.2f;
        private const float fTimesGrpLmt2 = 1.2f;
        private const float fTimesGrpLmt3 = 1.3f;
        private const float fTimesGrpLmt4 = 2.3f;
        private const float fTimesGrpLmt5 = 2.4f;
        private const float fTiemsGrpLmt6 = 3.4f;

        /// <summary>
        /// Bullets per arm; Init sizes every per-bullet array from it, so changing it after Init
        /// leaves the arrays at the old length.
        /// </summary>
        public int BNum = 75;
        /// <summary>
        /// SpdPrm1 is the speed in the moving phases and SpdPrm2 the speed in the stop phases; at 0
        /// a bullet holds its position.
        /// </summary>
        private float SpdPrm1 = 700f;
        private float SpdPrm2 = 0f;
        //频数
        private const float Itv = 0.19f;
        /// <summary>
        /// Rotation gain: each frame every RoTimes grows by Cfg.ItvPlus / Res.W * 3700.
        /// </summary>
        private const int RoSpdPrm = 3700;
        //出生点
        public Vector2[] Pos1;
        public bool[] IsStorm1;
        /// <summary>
        /// Ro1 is the draw angle and intRo1 the table index frozen at spawn, so a bullet keeps the
        /// arm direction it was fired in.
        /// </summary>
        private float[] Ro1;
        private int[] intRo1;
        private float RoTimes1;
        public Vector2[] Pos2;
        public bool[] IsStorm2;
        private float[] Ro2;
        private int[] intRo2;
        private float RoTimes2;
        public Vector2[] Pos3;
        public bool[] IsStorm3;
        private float[] Ro3;
        private int[] intRo3;
        private float RoTimes3;

        public void Init()
        {
            fTimes = 0f;
            // The arms start 1200 apart in the 0..3599 index cycle, which puts them a third of the
            // cycle from each other.
            RoTimes1 = 0; RoTimes2 = 1200; RoTimes3 = 2400;
            fTimesGrp = new float[BNum];
            Pos1 = new Vector2[BNum];
            IsStorm1 = new bool[BNum];
            Ro1 = new float[BNum];
            intRo1 = new int[BNum];
            Pos2 = new Vector2[BNum];
            IsStorm2 = new bool[BNum];
            Ro2 = new float[BNum];
            intRo2 = new int[BNum];
            Pos3 = new Vector2[BNum];
            IsStorm3 = new bool[BNum];
            Ro3 = new float[BNum];
            intRo3 = new int[BNum];

            // An X of 9999 marks a slot not yet spawned; MovBlt copies the emitter position over
            // it on first use. Only X is tested, so Y keeps its default until then.
            for (int i = 0; i < BNum; i++)
            {
                Pos1[i].X = 9999.0f;
                Pos2[i].X = 9999.0f;
                Pos3[i].X = 9999.0f;
            }
        }

        public void Draw(Vector2 _pos, bool _isHp0)
        {
            // The release clock runs ten times faster than the per-index timers below.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W*10;
            // Arm angles keep turning whether or not an index is released, so each index takes
            // whatever angle its arm has on its spawn frame.
            UpdateBlt();
            for (int i = 0; i < BNum; i++)
            {
                // Index i is due once fTimes passes i * 0.19. The threshold grows with i, so the
                // first index that is not yet due ends the frame with return, and later indices
                // are not visited.
                if (fTimes > i * Itv)
                {
                    // This timer runs regardless of _isHp0, so bullets already out keep cycling
                    // through their move and stop phases.
                    fTimesGrp[i] += Cfg.ItvPlus / Res.W;
                    MovBlt1(i, _pos);
                    MovBlt2(i, _pos);
                    MovBlt3(i, _pos);
                }
                else
                {
                    return;
                }
            }
        }

        private void UpdateBlt()
        {
            RoTimes1 += Cfg.ItvPlus / Res.W * RoSpdPrm;
            // Resetting to 0 once the value passes 3599 keeps (int)RoTimes within 0..3599 for
            // indexing Cir.c3600. For example, 3599.4 stays and indexes 3599, while 3600.2 drops
            // to 0 and its overshoot is lost.
            if (RoTimes1 > 3599) RoTimes1 = 0;
            RoTimes2 += Cfg.ItvPlus / Res.W * RoSpdPrm;
            if (RoTimes2 > 3599) RoTimes2 = 0;
            RoTimes3 += Cfg.ItvPlus / Res.W * RoSpdPrm;
            if (RoTimes3 > 3599) RoTimes3 = 0;
        }

        private void MovBlt1(int i, Vector2 _pos)
        {
            // On the first call for this slot, the bullet is placed at the emitter and the arm's
            // current index is frozen. The draw angle is the negated table angle plus
            // Cir.c0360.ro[90].
            if (Pos1[i].X == 9999.0f)
            {
                Pos1[i] = _pos; Ro1[i] = -(Cir.c3600.ro[(int)RoTimes1] + Cir.c0360.ro[90]);
                intRo1[i] = (int)RoTimes1;
            }
            // A bullet that has become a storm point is no longer moved, drawn or tested for
            // collision.
            if (IsStorm1[i] == false)
            {
                // fTimesGrp[i] is checked against the bounds in order, so exactly one branch runs.
                // The speed goes SpdPrm1, SpdPrm2, SpdPrm1, SpdPrm2, SpdPrm1, each step scaled by
                // the frozen index's x and y entries and Cfg.ItvPlus.
                if (fTimesGrp[i] <= fTimesGrpLmt1)
                {
                    Pos1[i].X += Cir.c3600.x[intRo1[i]] * SpdPrm1 * Cfg.ItvPlus;
                    Pos1[i].Y += Cir.c3600.y[intRo1[i]] * SpdPrm1 * Cfg.ItvPlus;
                }
                else if (fTimesGrpLmt1 < fTimesGrp[i] & fTimesGrp[i] <= fTimesGrpLmt2)
                {
                    Pos1[i].X += Cir.c3600.x[intRo1[i]] * SpdPrm2 * Cfg.ItvPlus;
                    Pos1[i].Y += Cir.c3600.y[intRo1[i]] * SpdPrm2 * Cfg.ItvPlus;
                }
                else if (fTimesGrpLmt2 < fTimesGrp[i] & fTimesGrp[i] <= fTimesGrpLmt3)
                {
                    Pos1[i].X += Cir.c3600.x[intRo1[i]] * SpdPrm1 * Cfg.ItvPlus;
                    Pos1[i].Y += Cir.c3600.y[intRo1[i]] * SpdPrm1 * Cfg.ItvPlus;
                }
                else if (fTimesGrpLmt3 < fTimesGrp[i] & fTimesGrp[i] <= fTimesGrpLmt4)
                {
                    Pos1[i].X += Cir.c3600.x[intRo1[i]] * SpdPrm2 * Cfg.ItvPlus;
                    Pos1[i].Y += Cir.c3600.y[intRo1[i]] * SpdPrm2 * Cfg.ItvPlus;
                }
                else
                {
                    Pos1[i].X += Cir.c3600.x[intRo1[i]] * SpdPrm1 * Cfg.ItvPlus;
                    Pos1[i].Y += Cir.c3600.y[intRo1[i]] * SpdPrm1 * Cfg.ItvPlus;
                }


                // The draw and the collision test both use the position after this frame's step.
                Game1.Ctt.c.draw菱形紫(Pos1[i], Ro1[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos1[i]);
            }
        }
        /// <summary>
        /// Works like MovBlt1 for the second arm, using RoTimes2, Pos2, Ro2, intRo2 and IsStorm2.
        /// </summary>
        private void MovBlt2(int i, Vector2 _pos)
        {
            if (Pos2[i].X == 9999.0f)
            {
                Pos2[i] = _pos; Ro2[i] = -(Cir.c3600.ro[(int)RoTimes2] + Cir.c0360.ro[90]);
                intRo2[i] = (int)RoTimes2;
            }
            if (IsStorm2[i] == false)
            {
                if (fTimesGrp[i] <= fTimesGrpLmt1)
                {
                    Pos2[i].X += Cir.c3600.x[intRo2[i]] * SpdPrm1 * Cfg.ItvPlus;
                    Pos2[i].Y += Cir.c3600.y[intRo2[i]] * SpdPrm1 * Cfg.ItvPlus;
                }
                else if (fTimesGrpLmt1 < fTimesGrp[i] & fTimesGrp[i] <= fTimesGrpLmt2)
                {
                    Pos2[i].X += Cir.c3600.x[intRo2[i]] * SpdPrm2 * Cfg.ItvPlus;
                    Pos2[i].Y += Cir.c3600.y[intRo2[i]] * SpdPrm2 * Cfg.ItvPlus;
                }
                else if (fTimesGrpLmt2 < fTimesGrp[i] & fTimesGrp[i] <= fTimesGrpLmt3)
                {
                    Pos2[i].X += Cir.c3600.x[intRo2[i]] * SpdPrm1 * Cfg.ItvPlus;
                    Pos2[i].Y += Cir.c3600.y[intRo2[i]] * SpdPrm1 * Cfg.ItvPlus;
                }
                else if (fTimesGrpLmt3 < fTimesGrp[i] & fTimesGrp[i] <= fTimesGrpLmt4)
                {
                    Pos2[i].X += Cir.c3600.x[intRo2[i]] * SpdPrm2 * Cfg.ItvPlus;
                    Pos2[i].Y += Cir.c3600.y[intRo2[i]] * SpdPrm2 * Cfg.ItvPlus;
                }
                else
                {
                    Pos2[i].X += Cir.c3600.x[intRo2[i]] * SpdPrm1 * Cfg.ItvPlus;
                    Pos2[i].Y += Cir.c3600.y[intRo2[i]] * SpdPrm1 * Cfg.ItvPlus;
                }


                Game1.Ctt.c.draw菱形紫(Pos2[i], Ro2[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos2[i]);
            }
        }
        /// <summary>
        /// Works like MovBlt1 for the third arm, using RoTimes3, Pos3, Ro3, intRo3 and IsStorm3.
        /// </summary>
        private void MovBlt3(int i, Vector2 _pos)
        {
            if (Pos3[i].X == 9999.0f)
            {
                Pos3[i] = _pos; Ro3[i] = -(Cir.c3600.ro[(int)RoTimes3] + Cir.c0360.ro[90]);
                intRo3[i] = (int)RoTimes3;
            }
            if (IsStorm3[i] == false)
            {
                if (fTimesGrp[i] <= fTimesGrpLmt1)
                {
                    Pos3[i].X += Cir.c3600.x[intRo3[i]] * SpdPrm1 * Cfg.ItvPlus;
                    Pos3[i].Y += Cir.c3600.y[intRo3[i]] * SpdPrm1 * Cfg.ItvPlus;
                }
                else if (fTimesGrpLmt1 < fTimesGrp[i] & fTimesGrp[i] <= fTimesGrpLmt2)
                {
                    Pos3[i].X += Cir.c3600.x[intRo3[i]] * SpdPrm2 * Cfg.ItvPlus;
                    Pos3[i].Y += Cir.c3600.y[intRo3[i]] * SpdPrm2 * Cfg.ItvPlus;
                }
                else if (fTimesGrpLmt2 < fTimesGrp[i] & fTimesGrp[i] <= fTimesGrpLmt3)
                {
                    Pos3[i].X += Cir.c3600.x[intRo3[i]] * SpdPrm1 * Cfg.ItvPlus;
                    Pos3[i].Y += Cir.c3600.y[intRo3[i]] * SpdPrm1 * Cfg.ItvPlus;
                }
                else if (fTimesGrpLmt3 < fTimesGrp[i] & fTimesGrp[i] <= fTimesGrpLmt4)
                {
                    Pos3[i].X += Cir.c3600.x[intRo3[i]] * SpdPrm2 * Cfg.ItvPlus;
                    Pos3[i].Y += Cir.c3600.y[intRo3[i]] * SpdPrm2 * Cfg.ItvPlus;
                }
                else
                {
                    Pos3[i].X += Cir.c3600.x[intRo3[i]] * SpdPrm1 * Cfg.ItvPlus;
                    Pos3[i].Y += Cir.c3600.y[intRo3[i]] * SpdPrm1 * Cfg.ItvPlus;
                }

                Game1.Ctt.c.draw菱形紫(Pos3[i], Ro3[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos3[i]);
            }
        }
    }
}
