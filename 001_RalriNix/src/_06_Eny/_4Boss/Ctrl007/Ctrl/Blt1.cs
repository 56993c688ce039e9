/*
 * Runs one boss barrage as seven waves, each made of one up, one left and one right pattern, and
 * turns nearby bullets into storms. Wave 0 draws from the start. Wave k+1 begins once wave k's up
 * pattern reports IsLastSend, and its left and right patterns share that gate. On the first
 * zero-HP frame, every bullet near the boss goes into the storm list and is flagged IsStorm, so
 * the patterns stop drawing it; later frames animate storm and breakFA. Two timers then run, and
 * whichever reaches its limit first ends the barrage.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using RalriNix._06_Eny._4Boss.Ctrl007.Blt;

namespace RalriNix._06_Eny._4Boss.Ctrl007.Ctrl
{
    public class Blt1 : BltBase, IBlt
    {
        //------------------------------------------
        public void Init()
        {
            // Resets the shared state, then replaces every pattern with a new instance. No
            // position or storm flag survives from a previous run.
            BaseInit();
            for (int i = 0; i < grpNum; i++)
            {
                up[i] = new BossBltMov2_1_Up();
                up[i].Init();

                left[i] = new BossBltMov2_2_L_Type2();
                left[i].Init();

                right[i] = new BossBltMov2_2_R_Type2();
                right[i].Init();
            }            
        }
        /// <summary>
        /// Seven waves. The arrays are filled only in Init, so Draw must not run before Init or the
        /// wave entries are null.
        /// </summary>
        private const int grpNum = 7;
        BossBltMov2_1_Up []up = new BossBltMov2_1_Up[grpNum];
        BossBltMov2_2_L_Type2[] left = new BossBltMov2_2_L_Type2[grpNum];
        BossBltMov2_2_R_Type2[] right = new BossBltMov2_2_R_Type2[grpNum];

        //------------------------------------------
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                // IsLoadPos makes collection a one-time step. The first zero-HP frame gathers
                // bullets within Game1.Storm_Small of the boss, and later frames only animate.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);

                    // breakFA is given the same list instance the storm just filled, so both work
                    // on the collected positions.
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

                // Both timers advance by MovTimeHlp.TElps only until they reach their limits. The
                // bullet timer gates bullet drawing, the storm timer gates storm drawing.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            // When Braver's bomb starts a defense field, bullets near Braver are collected the
            // same way into storm.BombPos, whether or not the boss is alive.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            // The bullet timer only advances at zero HP, so while the boss lives, bullets keep
            // drawing.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                Draw_Blt(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;  //子弹死亡计时到达上限时,结束.

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;  //闪电死亡计时到达上限时,结束.
        }

        //------------------------------------------
        private void Draw_Blt(Vector2 _enyPos, bool _isHp0)
        {
            // Wave 0 is drawn unconditionally. For i = 0 to 5, wave i+1 is drawn only once
            // up[i].IsLastSend is true; for example, wave 3 needs up[2] to have spawned its final
            // bullet. IsLastSend stays true once set, because only Init clears it.
            up[0].Draw(_enyPos, _isHp0);
            left[0].Draw(_enyPos, _isHp0);
            right[0].Draw(_enyPos, _isHp0);

            for (int i = 0; i < grpNum - 1; i++)
            {
                if (up[i].IsLastSend)
                {
                    up[i + 1].Draw(_enyPos, _isHp0);
                    left[i + 1].Draw(_enyPos, _isHp0);
                    right[i + 1].Draw(_enyPos, _isHp0);
                }
            }
        }
        /// <summary>
        /// Used by both the zero-HP and bomb paths. Each spawned, unflagged bullet of every wave
        /// that IsOutScr.IsInStorm places within _dist of _pos, judged on the axis distances, is
        /// appended to _listP and flagged IsStorm.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (up == null) return;
            if (left == null) return;
            if (right == null) return;

            for (int i = 0; i < grpNum; i++)
            {
                Draw_Hp0_StormColl_Sub1(i, _pos, _dist, _listP);  //up[i]

                Draw_Hp0_StormColl_Sub2(i, _pos, _dist, _listP);  //left[i],right[i]
            }
        }
        private void Draw_Hp0_StormColl_Sub1(int i, Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (up[i] == null) return;
            if (up[i].Pos == null) return; 

            // GetLength(0) and GetLength(1) walk all 8 × 75 bullets of the up pattern.
            for (int j = 0; j < up[i].Pos.GetLength(0); j++)
            {
                for (int k = 0; k < up[i].Pos.GetLength(1); k++)
                {
                    //上方.
                    Vector2 v2 = up[i].Pos[j, k];
                    // Unspawned bullets, marked by X = 9999, are skipped.
                    if (up[i].Pos[j, k].X != 9999f)
                    {
                        distX = MathHelper.Distance(up[i].Pos[j, k].X, _pos.X);
                        distY = MathHelper.Distance(up[i].Pos[j, k].Y, _pos.Y);

                        // Testing IsStorm first stops a bullet that is already collected from
                        // being added again on a later frame or by the bomb path.
                        if (!up[i].IsStorm[j, k] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(up[i].Pos[j, k]);

                            up[i].IsStorm[j, k] = true;    
                        }                        
                    }
                }
            }
        }
        private void Draw_Hp0_StormColl_Sub2(int i, Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (left[i] == null) return;

            // One index walks the same slot, 150 in all, across all five streams of both the left
            // and the right pattern.
            for (int j = 0; j < left[i].class1.v2Pos.Length; j++)
            {
                //左BOSS攻击
                Vector2 v2 = left[i].class1.v2Pos[j];
                // The block runs only when left class1 slot j has spawned. The other nine streams
                // at slot j are checked inside it.
                if (left[i].class1.v2Pos[j].X != 9999f)
                {
                    distX = MathHelper.Distance(left[i].class1.v2Pos[j].X, _pos.X);
                    distY = MathHelper.Distance(left[i].class1.v2Pos[j].Y, _pos.Y);
                    if (!left[i].class1.IsStorm[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(left[i].class1.v2Pos[j]);

                        left[i].class1.IsStorm[j] = true;
                    }                    

                    //右BOSS攻击
                    distX = MathHelper.Distance(right[i].class1.v2Pos[j].X, _pos.X);
                    distY = MathHelper.Distance(right[i].class1.v2Pos[j].Y, _pos.Y);
                    if (!right[i].class1.IsStorm[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(right[i].class1.v2Pos[j]);

                        right[i].class1.IsStorm[j] = true;
                    }




                    // The same distance test and flagging repeat for class2 through class5, left
                    // pattern then right.
                    distX = MathHelper.Distance(left[i].class2.v2Pos[j].X, _pos.X);
                    distY = MathHelper.Distance(left[i].class2.v2Pos[j].Y, _pos.Y);
                    if (!left[i].class2.IsStorm[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(left[i].class2.v2Pos[j]);

                        left[i].class2.IsStorm[j] = true;
                    }

                    //右BOSS攻击
                    distX = MathHelper.Distance(right[i].class2.v2Pos[j].X, _pos.X);
                    distY = MathHelper.Distance(right[i].class2.v2Pos[j].Y, _pos.Y);
                    if (!right[i].class2.IsStorm[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(right[i].class2.v2Pos[j]);

                        right[i].class2.IsStorm[j] = true;
                    }

                    distX = MathHelper.Distance(left[i].class3.v2Pos[j].X, _pos.X);
                    distY = MathHelper.Distance(left[i].class3.v2Pos[j].Y, _pos.Y);
                    if (!left[i].class3.IsStorm[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(left[i].class3.v2Pos[j]);

                        left[i].class3.IsStorm[j] = true;
                    }
                    
                    //右BOSS攻击
                    distX = MathHelper.Distance(right[i].class3.v2Pos[j].X, _pos.X);
                    distY = MathHelper.Distance(right[i].class3.v2Pos[j].Y, _pos.Y);
                    if (!right[i].class3.IsStorm[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(right[i].class3.v2Pos[j]);

                        right[i].class3.IsStorm[j] = true;
                    }




                    distX = MathHelper.Distance(left[i].class4.v2Pos[j].X, _pos.X);
                    distY = MathHelper.Distance(left[i].class4.v2Pos[j].Y, _pos.Y);
                    if (!left[i].class4.IsStorm[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(left[i].class4.v2Pos[j]);

                        left[i].class4.IsStorm[j] = true;
                    }

                    //右BOSS攻击
                    distX = MathHelper.Distance(right[i].class4.v2Pos[j].X, _pos.X);
                    distY = MathHelper.Distance(right[i].class4.v2Pos[j].Y, _pos.Y);
                    if (!right[i].class4.IsStorm[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(right[i].class4.v2Pos[j]);

                        right[i].class4.IsStorm[j] = true;
                    }




                    distX = MathHelper.Distance(left[i].class5.v2Pos[j].X, _pos.X);
                    distY = MathHelper.Distance(left[i].class5.v2Pos[j].Y, _pos.Y);
                    if (!left[i].class5.IsStorm[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(left[i].class5.v2Pos[j]);

                        left[i].class5.IsStorm[j] = true;
                    }
                    
                    //右BOSS攻击
                    distX = MathHelper.Distance(right[i].class5.v2Pos[j].X, _pos.X);
                    distY = MathHelper.Distance(right[i].class5.v2Pos[j].Y, _pos.Y);
                    if (!right[i].class5.IsStorm[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(right[i].class5.v2Pos[j]);

                        right[i].class5.IsStorm[j] = true;
                    }
                }
            }
        }

        //------------------------------------------
        private void Draw_NoHp0_IsLastOutScreen()
        {
        }
    }
}
