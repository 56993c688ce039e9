#region using
//*******************************************************
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
//*******************************************************
#endregion
namespace RalriNix._06_Eny._1B._Circle._07_蝴蝶3
{
    //*******************************************************
    public class Blt
    {
        /// <summary>
        /// Spawn clock. It advances by Cfg.ItvPlus / Res.W per frame, with no factor of 10, and
        /// stops at zero HP.
        /// </summary>
        private float fTimes;
        /// <summary>
        /// Group i starts once fTimes exceeds i * 0.04, so the last group, 9, starts after 0.36.
        /// </summary>
        const float itv = 0.04f;

        /// <summary>
        /// Number of bullet groups; these are the rows of Pos1 and IsStorm1.
        /// </summary>
        const int BGC = 10;
        /// <summary>
        /// Bullets per group. Bullet j always uses entry j of the Cir.c0090 tables, so indices run
        /// 0..88.
        /// </summary>
        const int BC360 = 89;

        /// <summary>
        /// Range of the random spawn offset, applied to each axis before scaling by Res.V2.
        /// </summary>
        const float Pos1_Amend_Min = -20f;
        const float Pos1_Amend_Max = 20f;
        const int spd_Min = 170;
        const int spd_Max = 230;

        /// <summary>
        /// Speed per column, shared by every group: bullet j has the same speed in each group.
        /// </summary>
        int[] spd = new int[BC360];

        /// <summary>
        /// Spawn offset per column, shared by every group.
        /// </summary>
        private Vector2[] Pos1_Amend = new Vector2[BC360];

        public Vector2[,] Pos1 = new Vector2[BGC, BC360];

        public bool[,] IsStorm1 = new bool[BGC, BC360];

        //------------------------------------------------------
        public Blt()
        {
            // These values are drawn once per Blt instance and Init does not redraw them, so every
            // run of this Ctrl repeats the same spread.
            for (int i = 0; i < BC360; i++)
             {
                    Pos1_Amend[i] = new Vector2(RanHlp.Flt(Pos1_Amend_Min, Pos1_Amend_Max),
                        RanHlp.Flt(Pos1_Amend_Min, Pos1_Amend_Max)) * Res.V2;
                    spd[i] = RanHlp.Int(spd_Min, spd_Max);
            }
        }
        //------------------------------------------------------
        public void Init()
        {
            fTimes = 0;
            // New flags on each Init, so bullets caught in an earlier run fly again.
            IsStorm1 = new bool[BGC, BC360];

            for (int i = 0; i < BGC; i++)
            {
                // Both coordinates are set to the sentinel, but only X is tested for it.
                for (int j = 0; j < BC360; j++) Pos1[i, j] = new Vector2(9999f, 9999f);
            }
        }

        //------------------------------------------------------
        public void Draw(Vector2 _enyPos,bool _isHp0)
        {
            if(!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            // Unlike the spiral patterns, this loop does not stop at the first closed group; it
            // tests every group on each frame.
            for (int i = 0; i < BGC; i++)
            if (fTimes > i * itv)
            {
                for (int j = 0; j < BC360; j++)
                    if (!IsStorm1[i, j])
                    {
                        if(Pos1[i,j].X== 9999f)
                        {
                            // The spawn point is the enemy position on the group's first active
                            // frame plus the column offset, so all bullets of a group leave
                            // together.
                            Pos1[i, j] = _enyPos + Pos1_Amend[j];
                        }

                        // Example: with spd[j] 200 and ItvPlus 0.016, a bullet moves 3.2 times its
                        // table entry on each axis per frame.
                        Pos1[i, j].X += Cir.c0090.x[j] * Cfg.ItvPlus* spd[j];
                        Pos1[i, j].Y += Cir.c0090.y[j] * Cfg.ItvPlus* spd[j];

                        // Rotation comes from the column's table angle. These bullets are drawn
                        // with sbBltNM rather than sbBltA.
                        Game1.Ctt.c.draw菱形紫(Pos1[i, j], -Cir.c0090.ro[j]+ Cir.c0360.ro[90], Game1.sbBltNM);

                        Game1.coll._04x04_ForBraver(Pos1[i, j]);
                    }
            }
            return;
        }
    }//class
    //*******************************************************

    //*******************************************************
    public class Ctrl : BltBase, IBlt
    {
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
                if (!storm.IsLoadPos)
                {
                    // The zero-HP sweep uses Game1.Storm_Small around the enemy, then hands
                    // storm.StormPos to breakFA once.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                  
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
                    // Both counters advance only after HP reaches zero and stop at their limits.
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                // While the enemy is alive, the end of the pattern is judged from the last bullet
                // of the last group.
                Draw_NoHp0_IsLastOutScreen();
            }
            //-------------------------------------------
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            //------------------------------
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            //---------------C.LmtMap---------------------
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Walks every group and column. A bullet counts once it is spawned, uncaught and inside
        /// the storm test; it is then listed, flagged and scored with one gem.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.Pos1 == null)return;

            int c = 0;
            while (c < blt.Pos1.GetLength(0))
            {
                int r = 0;
                while (r < blt.Pos1.GetLength(1))
                {
                    if (blt.Pos1[c, r].X != 9999f)
                    {
                        distX = MathHelper.Distance(blt.Pos1[c, r].X, _pos.X);
                        distY = MathHelper.Distance(blt.Pos1[c, r].Y, _pos.Y);
                        if (!blt.IsStorm1[c, r] && IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.Pos1[c, r]);
                            blt.IsStorm1[c, r] = true;
                            Game1.score.AddGem(1);
                        }
                    }
                    r++;
                }
                c++;
            }
        }

        void Draw_NoHp0_IsLastOutScreen()
        {
            // Checks only [9, 88], the last bullet of the last group to start. Its X stays 9999
            // until then, and IsOver takes Chk200's result on whatever position it holds.
            V2Temp = blt.Pos1[blt.Pos1.GetLength(0) - 1, blt.Pos1.GetLength(1) - 1];
            IsOver = ChkLastOutScreen.Chk200(V2Temp);
        }
    }//class
    //*******************************************************
}//namespace
