#region using
//*******************************************************
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
//*******************************************************
#endregion
namespace RalriNix._06_Eny._1B._Circle._06_三向螺旋2
{
    //*******************************************************
    public class Blt
    {
        /// <summary>
        /// 75 bullets per arm. Init sizes the twelve per-arm arrays from this value, and both Draw
        /// and Ctrl loop up to it, so set it before Init.
        /// </summary>
        public int BNum = 75;
        /// <summary>
        /// Step scale: each frame a bullet moves by its direction table entry times SpdPrm times
        /// Cfg.ItvPlus on each axis.
        /// </summary>
        float SpdPrm =360f;

        /// <summary>
        /// Spawn clock. It is frozen while the enemy is at zero HP, so no new slots open, but
        /// bullets already out keep moving.
        /// </summary>
        private float fTimes;
        /// <summary>
        /// Slot i is released once fTimes exceeds i * 0.19, so slot 74 needs fTimes above 14.06.
        /// </summary>
        const float Itv = 0.19f;

        /// <summary>
        /// Rate at which the three RoTimes angles advance. It is multiplied by MovTimeHlp.TElps
        /// each frame.
        /// </summary>
        const int RoSpdPrm = 3700;
        /// <summary>
        /// Internal so that Ctrl in this namespace can read the positions and flag caught bullets.
        /// X == 9999 marks an unspawned slot.
        /// </summary>
        internal Vector2[] Pos1;
        internal bool[] IsStorm1;
        private float[] Ro1;
        /// <summary>
        /// Direction index fixed at spawn; it keeps the bullet on a straight line.
        /// </summary>
        private int[] intRo1;

        /// <summary>
        /// Arm 1 angle, kept in 0..3599 so that its whole part can index the Cir.c3600 tables.
        /// </summary>
        private float RoTimes1;

        /// <summary>
        /// Arm 2 mirrors arm 1; only its starting angle differs.
        /// </summary>
        internal Vector2[] Pos2;
        internal bool[] IsStorm2;
        private float[] Ro2;
        private int[] intRo2;
        private float RoTimes2;
        
        /// <summary>
        /// Arm 3 mirrors arm 1; only its starting angle differs.
        /// </summary>
        internal Vector2[] Pos3;
        internal bool[] IsStorm3;
        private float[] Ro3;
        private int[] intRo3;
        private float RoTimes3;

        //------------------------------------------------------
        public void Init()
        {
            fTimes = 0;
            RoTimes1 = 0;
            // The arms start 1200 steps apart, a third of the range. They advance equally each
            // frame, so they stay evenly spaced.
            RoTimes2 = 1200;
            RoTimes3 = 2400;
            
            Pos1=new Vector2[BNum];
            IsStorm1 = new bool[BNum];
            Ro1= new float[BNum];
            intRo1 = new int[BNum];

            Pos2 = new Vector2[BNum];
            IsStorm2 = new bool[BNum];
            Ro2 = new float[BNum];
            intRo2 = new int[BNum];

            Pos3 = new Vector2[BNum];
            IsStorm3 = new bool[BNum];
            Ro3 = new float[BNum];
            intRo3 = new int[BNum];
            
            // The sentinel X makes each MovBlt spawn the slot from the enemy on its first active
            // frame.
            for (int d = 0; d < BNum; d++)
            {
                Pos1[d].X = 9999f;
                Pos2[d].X = 9999f;
                Pos3[d].X = 9999f;
            }
        }

        //------------------------------------------------------
        public void Draw(Vector2 _pos,bool _isHp0)
        {
            // There is no gate before this, so every call advances angles and moves bullets. The
            // clock step is (ItvPlus / W) * 10.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W*10;

            // Angles update before spawning, so a new bullet takes this frame's angle.
            UpdateBlt();
            for (int i = 0; i < BNum; i++)
            {
                // Slots open in index order, so the first closed slot ends the loop.
                if (fTimes > i*Itv)
                {
                    MovBlt1(i, _pos);
                    MovBlt2(i, _pos);
                    MovBlt3(i, _pos);
                }
                else return;
            }
        }

        private void UpdateBlt()
        {
            // Example: with TElps 0.016 this adds 59.2 per frame. Going past 3599 resets to 0 and
            // drops the overshoot.
            RoTimes1 += MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes1 > 3599) RoTimes1 = 0;

            RoTimes2 += MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes2 > 3599) RoTimes2 = 0;

            RoTimes3 += MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes3 > 3599) RoTimes3 = 0;
        }

        /// <summary>
        /// Spawns the slot at _pos on its first active frame, then steps it along its stored
        /// direction, draws it and passes it to the player collision check. Flagged bullets are
        /// skipped.
        /// </summary>
        private void MovBlt1(int i, Vector2 _pos)
        {
            if (!IsStorm1[i])
            {
                if (Pos1[i].X == 9999f)
                {
                    Pos1[i] = _pos;
                    // The rotation and the direction index both come from the truncated angle;
                    // 1259.2 gives index 1259.
                    Ro1[i] = -(Cir.c3600.ro[(int)RoTimes1] + Cir.c0360.ro[90]);
                    intRo1[i] = (int)RoTimes1;
                }
                Pos1[i].X += Cir.c3600.x[intRo1[i]] * SpdPrm * Cfg.ItvPlus;
                Pos1[i].Y += Cir.c3600.y[intRo1[i]] * SpdPrm * Cfg.ItvPlus;
                Game1.Ctt.c.draw菱形紫(Pos1[i], Ro1[i], Game1.sbBltA);

                Game1.coll._04x04_ForBraver(Pos1[i]);
            }
        }

        /// <summary>
        /// Same as MovBlt1, but for arm 2.
        /// </summary>
        private void MovBlt2(int i, Vector2 _pos)
        {
            if (!IsStorm2[i])
            {
                if (Pos2[i].X == 9999f)
                {
                    Pos2[i] = _pos;
                    Ro2[i] = -(Cir.c3600.ro[(int)RoTimes2] + Cir.c0360.ro[90]);
                    intRo2[i] = (int)RoTimes2;
                }
                Pos2[i].X += Cir.c3600.x[intRo2[i]] * SpdPrm * Cfg.ItvPlus;
                Pos2[i].Y += Cir.c3600.y[intRo2[i]] * SpdPrm * Cfg.ItvPlus;
                Game1.Ctt.c.draw菱形紫(Pos2[i], Ro2[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos2[i]);
            }
        }

        /// <summary>
        /// Same as MovBlt1, but for arm 3.
        /// </summary>
        private void MovBlt3(int i, Vector2 _pos)
        {
            if (!IsStorm3[i])
            {
                if (Pos3[i].X == 9999f)
                {
                    Pos3[i] = _pos;
                    Ro3[i] = -(Cir.c3600.ro[(int)RoTimes3] + Cir.c0360.ro[90]);
                    intRo3[i] = (int)RoTimes3;
                }
                Pos3[i].X += Cir.c3600.x[intRo3[i]] * SpdPrm * Cfg.ItvPlus;
                Pos3[i].Y += Cir.c3600.y[intRo3[i]] * SpdPrm * Cfg.ItvPlus;
                Game1.Ctt.c.draw菱形紫(Pos3[i], Ro3[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos3[i]);
            }
        }
    }//class
    //*******************************************************
    //*******************************************************
    public class Ctrl : BltBase, IBlt
    {
        /// <summary>
        /// The bullet pattern this Ctrl owns. Its arrays are allocated only by Init.
        /// </summary>
        Blt blt = new Blt();
        public Ctrl()
        {
        }//method

        //------------------------------------------------------
        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        //------------------------------------------------------
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            //------------------------------
            if (_isHp0)
            {
                // On the first zero-HP frame, bullets within Game1.Storm_Small of the enemy go
                // into storm.StormPos, which is then given to breakFA. IsLoadPos keeps this from
                // repeating.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                  
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    // After the sweep, the storm and breakFA are drawn until the storm counter
                    // reaches its limit.
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                //----------------------------------
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    // Counters advance only in the zero-HP phase and stop at their limits.
                    // Reaching either limit sets IsOver below.
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                // While the enemy is alive, the end of the pattern is judged from the last arm-1
                // slot.
                Draw_NoHp0_IsLastOutScreen();
            }
            //-------------------------------------------
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            //------------------------------
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            //---------------C.LmtMap---------------------
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;

            // Once IsOver is set, the check at the top of Draw stops all further work.
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Sweeps for bullets near _pos. It needs all three arms allocated, because one loop walks
        /// index jj across them, and it returns without collecting if any arm is null.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.Pos1 == null)return;
            if (blt.Pos2 == null)return;
            if (blt.Pos3 == null)return;

            // The bound is blt.BNum, so the loop matches the array lengths only while BNum is
            // unchanged after Init.
            for (int jj = 0; jj < blt.BNum; jj++)
            {
                if (blt.Pos1[jj].X != 9999f && !blt.IsStorm1[jj])
                {
                    distX = MathHelper.Distance(blt.Pos1[jj].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos1[jj].Y, _pos.Y);
                    // Each counted bullet is listed, flagged so that Blt stops moving and drawing
                    // it, and scores one gem; later sweeps skip it.
                    if (IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos1[jj]);
                        blt.IsStorm1[jj] = true;
                        Game1.score.AddGem(1);
                    }
                }
                if (blt.Pos2[jj].X != 9999f && !blt.IsStorm2[jj])
                {
                    distX = MathHelper.Distance(blt.Pos2[jj].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos2[jj].Y, _pos.Y);
                    if (IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos2[jj]);
                        blt.IsStorm2[jj] = true;
                        Game1.score.AddGem(1);
                    }
                }
                if (blt.Pos3[jj].X != 9999f && !blt.IsStorm3[jj])
                {
                    distX = MathHelper.Distance(blt.Pos3[jj].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos3[jj].Y, _pos.Y);
                    if (IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos3[jj]);
                        blt.IsStorm3[jj] = true;
                        Game1.score.AddGem(1);
                    }
                }
            }
        }

        /// <summary>
        /// Reads arm 1's last slot without a sentinel test. Until that slot spawns, its X is 9999,
        /// and IsOver takes Chk350's result on that position every alive frame.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = blt.Pos1[blt.Pos1.Length-1];
            IsOver = ChkLastOutScreen.Chk350(V2Temp);
        }
    }//class
    //*******************************************************
}//namespace
