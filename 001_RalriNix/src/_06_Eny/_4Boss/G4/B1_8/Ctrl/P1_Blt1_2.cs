/*
 * Drives two boss bullet patterns as controllers that derive from BltBase and implement IBlt, each
 * wrapping bullet movers from the Blt namespace. Init must run before Draw, since it resets the
 * base state and creates or initialises the movers. Each frame, Draw either runs the HP-zero
 * countdown or the off-screen check, then collects bullets near a starting bomb, draws the
 * bullets, and sets IsOver once a counter reaches its limit. Bullet positions inside a radius are
 * appended to the storm's StormPos or BombPos lists, and per-bullet IsStorm flags stop any
 * position from being added twice.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using RalriNix;
namespace RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl      
{
    /// <summary>
    /// Controls grpCount groups, each pairing a BossBltMov1_1 with a BossBltMov1_2 at the same
    /// index; each later group is drawn only after the previous one reports IsLastSend.
    /// </summary>
    public class P1_Blt1 : BltBase,IBlt  
    {
        /// <summary>
        /// The constructor argument overwrites this default; the value sizes both mover arrays and
        /// bounds every loop over them.
        /// </summary>
        int grpCount = 12;
        Blt.P1_Blt1.BossBltMov1_1[] blt1_1;
        Blt.P1_Blt1.BossBltMov1_2[] blt1_2;
        public const float fSoundDelayLmt = 0.2f;
        public float fSoundDelay = 0.15f;

       /// <summary>
       /// Origin shared by all groups in one Draw_Blt call, recomputed from the enemy position on
       /// each call.
       /// </summary>
       Vector2 v2Temp1 = Vector2.Zero;
       Vector2 v2Temp2 = Vector2.Zero;
        /// <summary>
        /// Only allocates the two arrays, whose slots stay null until Init fills them. Draw_Blt
        /// indexes slot 0 directly, so it needs Init to have run and a group count of at least 1.
        /// </summary>
        public P1_Blt1(int _grpCount)  
        {
            grpCount = _grpCount;
         blt1_1 = new Blt.P1_Blt1.BossBltMov1_1[grpCount];
         blt1_2 = new Blt.P1_Blt1.BossBltMov1_2[grpCount];
        }
        /// <summary>
        /// BaseInit comes first, then every slot gets a newly created and initialised mover, so a
        /// second Init replaces all movers instead of reusing them.
        /// </summary>
        public void Init()  
        {
            base.BaseInit(); 

            fSoundDelay = 0.025f;

            for (int c = 0; c < grpCount; c++)  
            {
             blt1_1[c] = new Blt.P1_Blt1.BossBltMov1_1();
             blt1_1[c].Init();
             blt1_2[c] = new Blt.P1_Blt1.BossBltMov1_2();
             blt1_2[c].Init();
            }
        }
        /// <summary>
        /// Returns at once after IsOver is set. With _isHp0 true, the first call collects bullets
        /// within Storm_Big of the enemy into StormPos and gives that list to breakFA. Later calls
        /// draw storm and breakFA until the storm counter reaches its limit. Both counters grow by
        /// the frame's elapsed time while below their limits.
        /// </summary>
        public void Draw(Vector2 _enyPos,bool _isHp0)  
        {
            if (this.IsOver) return;
            if (_isHp0)
            {
                if (!this.storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, this.storm.StormPos);
                    this.breakFA.ListPos = this.storm.StormPos;
                    this.storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                // The two counters run independently; whichever reaches its limit first ends the
                // controller in the checks at the bottom.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else 
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            // Runs whether or not HP is zero. When the bomb's defense field begins, bullets within
            // Storm_Small of the player's PReal go to BombPos. These share the same IsStorm flags,
            // so a bullet taken here is skipped by a later StormPos sweep, and the reverse also
            // holds.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, this.storm.BombPos);
            // Outside the HP-zero path the bullet counter never advances, so bullets keep drawing
            // until the controller ends another way.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                Draw_Blt(_enyPos, _isHp0);
            // Either limit alone sets IsOver, and the early return at the top of Draw then stops
            // all further work for this controller.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        /// <summary>
        /// Group 0 is always drawn, and group c + 1 is drawn only while group c reports IsLastSend,
        /// so the groups chain. Example with grpCount 3: group 1 starts once group 0 sets
        /// IsLastSend, and group 2 once group 1 does. All groups use one origin, 16 * Res.W to the
        /// right of _pos.
        /// </summary>
        void Draw_Blt(Vector2 _pos,bool _isHp0)
        {
         v2Temp1.X = _pos.X + 16f * AldeRen.Res.W;
         v2Temp1.Y = _pos.Y;
         blt1_1[0].Draw(v2Temp1, _isHp0);
         blt1_2[0].Draw(v2Temp1, _isHp0);
            // Bound is grpCount - 1 because each pass reads index c + 1.
            for (int c = 0; c < grpCount - 1; c++)
             {
                 if (blt1_1[c].IsLastSend)
                 {
                     blt1_1[c + 1].Draw(v2Temp1, _isHp0);
                     blt1_2[c + 1].Draw(v2Temp1, _isHp0);
                 }
             }
        }
        /// <summary>
        /// For every group, checks the BossBltMov1_1 positions and then the BossBltMov1_2 positions
        /// against radius _dist around _pos, appending hits to _listP.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt1_1 == null) return;
            if (blt1_2 == null) return;
            
                for (int c = 0; c < grpCount; c++)
                {
                    Draw_Hp0_StormColl_1(c, _pos, _listP, _dist);
                    Draw_Hp0_StormColl_2(c, _pos, _listP, _dist);
                }
        }
        /// <summary>
        /// Each mover holds ten parallel position arrays, v2Pos0 to v2Pos9, with matching IsStorm0
        /// to IsStorm9 flags; the loop length comes from v2Pos0, and index c is read from all ten.
        /// </summary>
        void Draw_Hp0_StormColl_1(int i, Vector2 _pos, List<Vector2> _listP, float _dist)
        {
            if (blt1_1[i] != null) if (blt1_1[i].v2Pos0 != null)
                {
                    for (int c = 0; c < blt1_1[i].v2Pos0.Length; c++)
                    {
                        Vector2 tempPos = blt1_1[i].v2Pos0[c];
                        // Only v2Pos0[c] is tested against 9999. When it passes, all ten positions
                        // at index c are tested; when it fails, none of them are.
                        if (blt1_1[i].v2Pos0[c].X != 9999)
                        {
                            // The per-axis distances go to IsInStorm with the radius. A position
                            // is added only if its flag is still false, and the flag is then set
                            // so that any later sweep skips it.
                            distX = MathHelper.Distance(blt1_1[i].v2Pos0[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos0[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm0[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos0[c]);
                                blt1_1[i].IsStorm0[c] = true;
                            }
                            distX = MathHelper.Distance(blt1_1[i].v2Pos1[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos1[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm1[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos1[c]);
                                blt1_1[i].IsStorm1[c] = true;
                            }
                            distX = MathHelper.Distance(blt1_1[i].v2Pos2[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos2[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm2[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos2[c]);
                                blt1_1[i].IsStorm2[c] = true;
                            }
                            distX = MathHelper.Distance(blt1_1[i].v2Pos3[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos3[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm3[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos3[c]);
                                blt1_1[i].IsStorm3[c] = true;
                            }
                            distX = MathHelper.Distance(blt1_1[i].v2Pos4[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos4[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm4[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos4[c]);
                                blt1_1[i].IsStorm4[c] = true;
                            }
                            distX = MathHelper.Distance(blt1_1[i].v2Pos5[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos5[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm5[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos5[c]);
                                blt1_1[i].IsStorm5[c] = true;
                            }
                            distX = MathHelper.Distance(blt1_1[i].v2Pos6[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos6[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm6[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos6[c]);
                                blt1_1[i].IsStorm6[c] = true;
                            }
                            distX = MathHelper.Distance(blt1_1[i].v2Pos7[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos7[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm7[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos7[c]);
                                blt1_1[i].IsStorm7[c] = true;
                            }
                            distX = MathHelper.Distance(blt1_1[i].v2Pos8[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos8[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm8[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos8[c]);
                                blt1_1[i].IsStorm8[c] = true;
                            }
                            distX = MathHelper.Distance(blt1_1[i].v2Pos9[c].X, _pos.X);
                            distY = MathHelper.Distance(blt1_1[i].v2Pos9[c].Y, _pos.Y);
                            if (!blt1_1[i].IsStorm9[c] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt1_1[i].v2Pos9[c]);
                                blt1_1[i].IsStorm9[c] = true;
                            }
                        }
                    }
                }
        }
        /// <summary>
        /// Applies the same test over the two-dimensional Pos2 grid, with IsStorm indexed by the
        /// same [c, d] pair; entries whose X is 9999 are skipped.
        /// </summary>
        void Draw_Hp0_StormColl_2(int i, Vector2 _pos, List<Vector2> _listP, float _dist)
        {
            if (blt1_2[i] == null) return;
            if (blt1_2[i].Pos2 == null) return;

            for (int c = 0; c < blt1_2[i].Pos2.GetLength(0); c++)
                for (int d = 0; d < blt1_2[i].Pos2.GetLength(1); d++)
                {
                    Vector2 tempPos = blt1_2[i].Pos2[c, d];
                    if (blt1_2[i].Pos2[c, d].X != 9999f)
                    {
                        distX = MathHelper.Distance(blt1_2[i].Pos2[c, d].X, _pos.X);
                        distY = MathHelper.Distance(blt1_2[i].Pos2[c, d].Y, _pos.Y);
                        if (!blt1_2[i].IsStorm[c,d] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt1_2[i].Pos2[c, d]);
                            blt1_2[i].IsStorm[c,d] = true;
                        }
                    }
                }

        }
        
        
        void Draw_NoHp0_IsLastOutScreen()
        {
        }
    }
    /// <summary>
    /// Fires four BltMov012_1 movers from fixed offsets around the enemy and ends either through
    /// the HP-zero countdown or through the off-screen check on blt1's last bullet.
    /// </summary>
    public class P1_Blt2 : BltBase, IBlt
    {
        Blt.P1_Blt2.BltMov012_1 blt1 = new Blt.P1_Blt2.BltMov012_1();
        Blt.P1_Blt2.BltMov012_1 blt2 = new Blt.P1_Blt2.BltMov012_1();
        Blt.P1_Blt2.BltMov012_1 blt3 = new Blt.P1_Blt2.BltMov012_1();
        Blt.P1_Blt2.BltMov012_1 blt4 = new Blt.P1_Blt2.BltMov012_1();
        /// <summary>
        /// Spawn points, recomputed from the enemy position on each frame in which bullets are
        /// drawn.
        /// </summary>
        public Vector2 pos1 = new Vector2();
        public Vector2 pos2 = new Vector2();
        public Vector2 pos3 = new Vector2();
        public Vector2 pos4 = new Vector2();
        public P1_Blt2()
        {
        }
        public void Init()
        {
            base.BaseInit();
            blt1.Init(); blt2.Init(); blt3.Init(); blt4.Init();
        }
        /// <summary>
        /// Uses the same lifecycle as P1_Blt1.Draw; only the bullet drawing step differs.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (this.IsOver) return;
            if (_isHp0)
            {
                if (!this.storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, this.storm.StormPos);
                    this.breakFA.ListPos = this.storm.StormPos;
                    this.storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, this.storm.BombPos);
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                // Offsets scale with Res.W and Res.H. Example with both at 1 and the enemy at
                // (400, 300): pos1 (357, 246), pos2 (474, 246), pos3 (365, 305), pos4 (474, 305),
                // so the two right-hand spawns share an X.
                pos1.X = _enyPos.X - 43f * AldeRen.Res.W; pos1.Y = _enyPos.Y - 54f * AldeRen.Res.H; 
                pos2.X = _enyPos.X + 74f * AldeRen.Res.W; pos2.Y = _enyPos.Y - 54f * AldeRen.Res.H;
                pos3.X = _enyPos.X - 35f * AldeRen.Res.W; pos3.Y = _enyPos.Y + 5f * AldeRen.Res.H;
                pos4.X = _enyPos.X + 74f * AldeRen.Res.W; pos4.Y = _enyPos.Y + 5f * AldeRen.Res.H; 
                blt1.Draw_Boss(pos1, _isHp0);
                blt2.Draw_Boss(pos2, _isHp0);
                blt3.Draw_Boss(pos3, _isHp0);
                blt4.Draw_Boss(pos4, _isHp0);
            }
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        /// <summary>
        /// Uses blt1.BNum as the count for all four movers and reads index c from each one's
        /// RealPos1, so the four are expected to hold the same number of bullets. A mover goes to
        /// the sub-check only when its own RealPos1[c].X is not 9999.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt1 == null) return;
            if (blt1.RealPos1 == null) return;

            for (int c = 0; c < blt1.BNum; c++)
            {
                Vector2 tempPos = blt1.RealPos1[c];
                if (blt1.RealPos1[c].X != 9999f)
                    Draw_Hp0_StormColl_Sub(blt1, _pos, c, _listP, _dist);
                tempPos = blt2.RealPos1[c];
                if (blt2.RealPos1[c].X != 9999f)
                    Draw_Hp0_StormColl_Sub(blt2, _pos, c, _listP, _dist);
                tempPos = blt3.RealPos1[c];
                if (blt3.RealPos1[c].X != 9999f)
                    Draw_Hp0_StormColl_Sub(blt3, _pos, c, _listP, _dist);
                tempPos = blt4.RealPos1[c];
                if (blt4.RealPos1[c].X != 9999f)
                    Draw_Hp0_StormColl_Sub(blt4, _pos, c, _listP, _dist);
            }
        }
        /// <summary>
        /// Tests RealPos1, RealPos2 and RealPos3 at index i against the radius, each with its own
        /// IsStorm flag, so each of the three positions can be added once.
        /// </summary>
        void Draw_Hp0_StormColl_Sub(Blt.P1_Blt2.BltMov012_1 _blt, Vector2 _enyPos, int i, List<Vector2> _listP, float _dist)
        {
                distX = MathHelper.Distance(_blt.RealPos1[i].X, _enyPos.X);
                distY = MathHelper.Distance(_blt.RealPos1[i].Y, _enyPos.Y);
                if (!_blt.IsStorm1[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_blt.RealPos1[i]);
                    _blt.IsStorm1[i] = true;
                }
                distX = MathHelper.Distance(_blt.RealPos2[i].X, _enyPos.X);
                distY = MathHelper.Distance(_blt.RealPos2[i].Y, _enyPos.Y);
                if (!_blt.IsStorm2[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_blt.RealPos2[i]);
                    _blt.IsStorm2[i] = true;
                }
                distX = MathHelper.Distance(_blt.RealPos3[i].X, _enyPos.X);
                distY = MathHelper.Distance(_blt.RealPos3[i].Y, _enyPos.Y);
                if (!_blt.IsStorm3[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_blt.RealPos3[i]);
                    _blt.IsStorm3[i] = true;
                }
        }
        /// <summary>
        /// Assigns IsOver from Chk500 on the last RealPos1 entry of blt1, so only blt1 decides when
        /// the pattern ends off screen. Draw reaches this only while IsOver is false, so the
        /// assignment either leaves it false or ends the controller.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = blt1.RealPos1[blt1.RealPos1.Length - 1];
            IsOver = AldeRen.ChkLastOutScreen.Chk500(V2Temp);
        }
    }
}
