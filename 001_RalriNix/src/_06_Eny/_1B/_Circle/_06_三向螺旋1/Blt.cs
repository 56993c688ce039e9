#region using
//*******************************************************
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
//*******************************************************
#endregion
namespace RalriNix._06_Eny._1B._Circle._06_三向螺旋1
{
    //*******************************************************
    public class Blt
    {
        /// <summary>
        /// Bullets per arm. Init sizes all twelve per-arm arrays from this value, and Draw loops up
        /// to it, so set it before Init.
        /// </summary>
        public int BNum=32;
        OTT ott = new OTT(1);



        /// <summary>
        /// Step scale: each frame a bullet moves by its direction table entry times SpdPrm times
        /// Cfg.ItvPlus on each axis.
        /// </summary>
        float SpdPrm =284.4f;

        /// <summary>
        /// Spawn clock. It advances only while the enemy is not at zero HP, so after that no new
        /// bullets spawn, but bullets already out keep flying.
        /// </summary>
        private float fTimes;
        /// <summary>
        /// Spacing between bullet slots on fTimes: slot i is released once fTimes exceeds i * 0.19,
        /// so slot 3 is released after 0.57.
        /// </summary>
        const float itv = 0.19f;

        /// <summary>
        /// Rate at which the three RoTimes angles advance. It is multiplied by MovTimeHlp.TElps
        /// each frame.
        /// </summary>
        const int RoSpdPrm = 3700;
        /// <summary>
        /// Arm 1 positions. X == 9999 marks a slot not yet spawned; that slot is launched from the
        /// enemy on its first active frame.
        /// </summary>
        public Vector2[] Pos1;
        /// <summary>
        /// Set by Ctrl when a storm catches the bullet. A flagged bullet is no longer moved, drawn
        /// or hit-tested.
        /// </summary>
        public bool[] IsStorm1;
        /// <summary>
        /// Draw rotation, fixed at spawn from the arm angle at that moment.
        /// </summary>
        private float[] Ro1;
        /// <summary>
        /// Arm angle index captured at spawn. It fixes the bullet's travel direction for the rest
        /// of its life.
        /// </summary>
        private int[] intRo1;

        /// <summary>
        /// Current angle of arm 1. It is kept in 0..3599 so that its whole part can index the
        /// Cir.c3600 tables.
        /// </summary>
        private float RoTimes1;

        /// <summary>
        /// Arm 2 mirrors arm 1 field for field; only its starting angle differs.
        /// </summary>
        public Vector2[] Pos2;
        public bool[] IsStorm2;
        private float[] Ro2;
        private int[] intRo2;
        private float RoTimes2;
        
        /// <summary>
        /// Arm 3 mirrors arm 1 field for field; only its starting angle differs.
        /// </summary>
        public Vector2[] Pos3;
        public bool[] IsStorm3;
        private float[] Ro3;
        private int[] intRo3;
        private float RoTimes3;

        //------------------------------------------------------
        public void Init()
        {
            // Resets the gate that Draw consults before doing anything else.
            ott.Init();

            fTimes = 0;
            RoTimes1 = 0;
            // The arms start 1200 index steps apart, a third of the 0..3599 range. They all
            // advance by the same amount each frame, so they stay evenly spread.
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
            
            // Every slot starts at the sentinel X so that MovBlt treats it as unspawned. Y stays 0
            // until it is overwritten at spawn.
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
            // When ott.Update returns false, the whole frame is skipped: there is no spawning, no
            // rotation, no movement and no drawing.
            if (!ott.Update(Cfg.ItvPlus)) return;

            // The expression evaluates left to right as (Cfg.ItvPlus / Res.W) * 10.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W*10;

            // Angles advance before any spawn, so a bullet released this frame takes the updated
            // angle.
            UpdateBlt();
            for (int i = 0; i < BNum; i++)
            {
                // Slots open in index order. The first closed slot means every later slot is
                // closed too, so the loop stops there.
                if (fTimes > i*itv)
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
            // Example: with TElps 0.016 the angle grows by 59.2 per frame. Crossing 3599 resets it
            // to 0 instead of carrying the overshoot forward.
            RoTimes1 += MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes1 > 3599) RoTimes1 = 0;

            RoTimes2 += MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes2 > 3599) RoTimes2 = 0;

            RoTimes3 += MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes3 > 3599) RoTimes3 = 0;
        }

        /// <summary>
        /// Moves one arm-1 bullet. On its first active frame it spawns at _pos; after that it steps
        /// along its fixed direction, is drawn, and its position goes to
        /// Game1.coll._04x04_ForBraver. Caught bullets are left untouched.
        /// </summary>
        private void MovBlt1(int i, Vector2 _pos)
        {
            if (!IsStorm1[i])
            {
                if (Pos1[i].X == 9999f)
                {
                    Pos1[i] = _pos;
                    // The direction index and the draw rotation both come from the truncated arm
                    // angle; for example, RoTimes1 59.2 gives index 59.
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
        /// Same as MovBlt1, but for arm 2's arrays and angle.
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
        /// Same as MovBlt1, but for arm 3's arrays and angle.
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
        /// The single bullet pattern this Ctrl drives. Its arrays exist only after Init.
        /// </summary>
        Blt blt1 = new Blt();
        public Ctrl()
        {
        }//method

        //------------------------------------------------------
        public void Init()
        {
            BaseInit();
            blt1.Init();
        }

        //------------------------------------------------------
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            //------------------------------
            if (_isHp0)
            {
                // On the first zero-HP frame, bullets within Game1.Storm_Big2 of the enemy are
                // collected into storm.StormPos and the list is handed to breakFA. IsLoadPos makes
                // this a one-time step; on later frames the storm and breakFA are drawn until the
                // storm counter reaches its limit.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big2, storm.StormPos);
                  
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                //----------------------------------
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    // Both counters run only after HP reaches zero and stop at their limits.
                    // Whichever limit is reached first ends the pattern at the bottom of Draw.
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
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                // During the zero-HP phase, bullets keep moving until the bullet counter runs out.
                // Collection above runs first, so bullets caught this frame are not drawn.
                blt1.Draw(_enyPos, _isHp0);
            }
            //---------------C.LmtMap---------------------
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Checks every spawned, uncaught bullet in all three arms against _pos. Each bullet inside
        /// the storm test for _dist is added to _listP, flagged so that Blt ignores it from then
        /// on, and scores one gem. Used both for the zero-HP sweep around the enemy and for the
        /// bomb field around the player.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt1 == null) return;

            // Each arm is null-checked separately, so a Blt that was never initialised yields
            // nothing.
            if (blt1.Pos1 != null)
                for(int jj=0;jj<blt1.Pos1.Length;jj++)
                {
                    if (blt1.Pos1[jj].X != 9999f && !blt1.IsStorm1[jj])
                    {
                        // The X and Y distances are passed separately to IsOutScr.IsInStorm, which
                        // decides with _dist whether the bullet counts.
                        distX = MathHelper.Distance(blt1.Pos1[jj].X, _pos.X);
                        distY = MathHelper.Distance(blt1.Pos1[jj].Y, _pos.Y);
                        if (IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt1.Pos1[jj]);
                            blt1.IsStorm1[jj] = true;
                            Game1.score.AddGem(1);
                        }
                    }
                }

            if (blt1.Pos2 != null)
                for (int jj = 0; jj < blt1.Pos2.Length; jj++)
                {
                    if (blt1.Pos2[jj].X != 9999f && !blt1.IsStorm2[jj])
                    {
                        distX = MathHelper.Distance(blt1.Pos2[jj].X, _pos.X);
                        distY = MathHelper.Distance(blt1.Pos2[jj].Y, _pos.Y);
                        if (IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt1.Pos2[jj]);
                            blt1.IsStorm2[jj] = true;
                            Game1.score.AddGem(1);
                        }
                    }
                }

            if (blt1.Pos3 != null)
                for (int jj = 0; jj < blt1.Pos3.Length; jj++)
                {
                    if (blt1.Pos3[jj].X != 9999f && !blt1.IsStorm3[jj])
                    {
                        distX = MathHelper.Distance(blt1.Pos3[jj].X, _pos.X);
                        distY = MathHelper.Distance(blt1.Pos3[jj].Y, _pos.Y);
                        if (IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt1.Pos3[jj]);
                            blt1.IsStorm3[jj] = true;
                            Game1.score.AddGem(1);
                        }
                    }
                }
        }

        /// <summary>
        /// Only arm 1's last slot is checked, because it is the last bullet of that arm to spawn.
        /// While it is still unspawned (X 9999), IsOver is left as it is; once spawned, IsOver
        /// takes Chk350's verdict on its position.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt1 == null) return;
            if (blt1.Pos1 == null) return;

            V2Temp = blt1.Pos1[blt1.Pos1.Length-1];
            if (V2Temp.X !=9999f)
            {
                IsOver = ChkLastOutScreen.Chk350(V2Temp);
            }
        }
    }//class
    //*******************************************************
}//namespace
