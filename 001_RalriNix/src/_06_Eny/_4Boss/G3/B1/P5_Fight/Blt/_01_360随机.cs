/*
 * Eight emitters circle the screen centre, and each one releases up to 3000 diamond bullets that
 * fly off in random directions. Draw is called once per frame. It first updates IsLast and IsOver,
 * then for each emitter calls DrawA to move and draw the emitter and DrawBlt to release, move and
 * draw its bullets. Init must run before Draw because it allocates RealPos and IsStorm. An X of
 * 9999 in RealPos marks a bullet that has not been released yet.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Blt
{
    public class _01_360随机
    {
        const int ACount = 8;
        const int BCount = 3000;

        float[] AArray;
        Vector2[] APos;
        _043_FA.Ptc._2.FACtrlPtcType2[] ptcCtrl;
        public Vector2[,] RealPos;
        public bool[,] IsStorm;
        private bool[] isCanDraw;
        private bool[] isBeginDrawBlt;
        /// <summary>
        /// Radius of the emitters' circle, computed once from the screen width. A width of 1050
        /// would give 300.
        /// </summary>
        static float ARPrm = AldeRen.Res.ScrW / 3.5f;

        const int ASpd = 1000;
        float[,] fBltTimes;

        const float BSpdPrmMin = 42;
        const float BSpdPrmMax = 42;
        /// <summary>
        /// Clock gap between releases: bullet j leaves once fBltTimes[i, 0] reaches 3·j, so bullet
        /// 10 waits until the clock reaches 30.
        /// </summary>
        static float BItv = 3;

        /// <summary>
        /// Each bullet's direction, as an index into the c0360 tables. It is drawn at random in
        /// Init and kept for the bullet's whole flight.
        /// </summary>
        int[,] RanBRo;

        private _00_Hlp.Effect2D.Ptc.Ptc2D_Laser[] APtc2D;

        float[,] BSpd = new float[ACount, BCount];

        public bool IsLast;
        public bool IsOver;

        public _01_360随机()
        {
            APos = new Vector2[ACount];
            ptcCtrl = new _043_FA.Ptc._2.FACtrlPtcType2[ACount];
            for (int i = 0; i < ACount; i++)
                ptcCtrl[i] = new _043_FA.Ptc._2.FACtrlPtcType2();

            AArray = new float[ACount];
            fBltTimes = new float[ACount, BCount];
            isCanDraw = new bool[ACount];
            isBeginDrawBlt = new bool[ACount];

            RanBRo = new int[ACount, BCount];
        }

        public void Init()
        {
            this.IsLast = false; this.IsOver = false;

            for (int i = 0; i < ACount; i++)
            {
                AArray[i] = 0; APos[i] = Vector2.Zero;
                ptcCtrl[i].Init();

                for (int j = 0; j < BCount; j++)
                {
                    fBltTimes[i, j] = 0;
                    BSpd[i, j] = AldeRen.RanHlp.Flt(BSpdPrmMin, BSpdPrmMax);
                }
            }


            isCanDraw[0] = true;
            for (int i = 1; i < ACount; i++)
                isCanDraw[i] = false;

            for (int i = 0; i < ACount; i++)
                isBeginDrawBlt[i] = false;

            // Init creates new arrays each time, so a reference to RealPos or IsStorm taken before
            // this call still points at the old contents.
            RealPos = new Vector2[ACount, BCount];
            IsStorm = new bool[ACount, BCount];
            for (int i = 0; i < RealPos.GetLength(0); i++)
            {
                for (int j = 0; j < RealPos.GetLength(1); j++)
                    RealPos[i, j].X = 9999;
            }

            for (int i = 0; i < RanBRo.GetLength(0); i++)
            {
                for (int j = 0; j < RanBRo.GetLength(1); j++)
                    RanBRo[i, j] = AldeRen.RanHlp.Int(359);
            }

            APtc2D = new _00_Hlp.Effect2D.Ptc.Ptc2D_Laser[ACount];
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            // Both flags depend only on the last emitter's last bullet, and they are checked
            // before this frame's movement.
            chkIsLast(); chkIsOver();

            for (int i = 0; i < ACount; i++)
            {
                DrawA(i, _isHp0);

                if (isBeginDrawBlt[i])
                {


                    // Releases follow bullet 0's clock, which only DrawBlt advances. Bullets with
                    // IsStorm set are not moved, drawn or checked for collision.
                    for (int j = 0; j < BCount; j++) if (fBltTimes[i, 0] >= j * BItv)
                            if (isCanDraw[i])
                                if (!IsStorm[i, j])
                                    DrawBlt(i, j, _isHp0);


                }
            }
        }

        private void DrawA(int i,bool _isHp0)
        {
            // While HP is zero the emitters freeze and are not drawn. Bullets already released
            // keep moving in DrawBlt, but the release clock stops.
            if (_isHp0) return;
            if (isCanDraw[i])
            {
                // The emitter's spot on the circle comes from the 3600-step table, scaled by ARPrm
                // and centred on the screen. The sprite angle is offset by table entry 900, a
                // quarter of the way through the table.
                APos[i] = AldeRen.Cir.c3600.cir[(int)AArray[i]] * ARPrm + AldeRen.Res.ScrCenter;
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, APos[i], -AldeRen.Cir.c3600.ro[(int)AArray[i]] + AldeRen.Cir.c3600.ro[900]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, APos[i], Cfg.ArrowPtcScalePrm, 2);

                ptcCtrl[i].Draw(APos[i]);

                AArray[i] += AldeRen.MovTimeHlp.TElps * ASpd;
                if (AArray[i] >= 3600) AArray[i] = 0;

                if (!isBeginDrawBlt[i]) if (AArray[i] > 0) isBeginDrawBlt[i] = true;
            }
            else
            {
                // Emitter i joins once emitter 0 reaches step 450·i, one eighth of the circle per
                // emitter. For example, emitter 3 joins at 1350 and starts from step 0, so it
                // trails emitter 0 by about 1350 steps from then on.
                if (AArray[0] >= 450f * i)
                {
                    isCanDraw[i] = true;
                }
            }
        }

        private void DrawBlt(int _ANum, int _BNum, bool _isHp0)
        {
            // On a bullet's first draw it starts from wherever its emitter is in this frame.
            if (RealPos[_ANum, _BNum].X == 9999)
            {
                RealPos[_ANum, _BNum] = APos[_ANum];
            }
            RealPos[_ANum, _BNum].X += AldeRen.Cir.c0360.x[RanBRo[_ANum, _BNum]] * BSpd[_ANum, _BNum] * Cfg.ItvPlus;
            RealPos[_ANum, _BNum].Y += AldeRen.Cir.c0360.y[RanBRo[_ANum, _BNum]] * BSpd[_ANum, _BNum] * Cfg.ItvPlus;

            Game1.Ctt.c.draw菱形红(RealPos[_ANum, _BNum], -AldeRen.Cir.c0360.ro[RanBRo[_ANum, _BNum]] - AldeRen.Cir.c0360.ro[90], Game1.sbBltA);

            if (!_isHp0)
                fBltTimes[_ANum, _BNum] += AldeRen.MovTimeHlp.TElps* BSpd[_ANum, _BNum];

            Game1.coll._04x04_ForBraver(RealPos[_ANum, _BNum]);
        }

        /// <summary>
        /// IsLast becomes true once the last emitter has released its last bullet.
        /// </summary>
        private void chkIsLast()
        { if (!IsLast) if (RealPos[ACount - 1, BCount - 1].X != 9999) IsLast = true; }

        /// <summary>
        /// IsOver stops all further Draw work until Init. It needs that same last bullet to be
        /// released and then off screen according to Chk030.
        /// </summary>
        private void chkIsOver()
        {
            if (!IsOver)
                if (RealPos[ACount - 1, BCount - 1].X != 9999)
                    if (AldeRen.IsOutScr.Chk030(RealPos[ACount - 1, BCount - 1]))
                        IsOver = true;
        }
    }
}
