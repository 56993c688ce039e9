/*
 * Combines fans from the Blt wrapper into two enemy patterns, Ctrl and Ctrl1, each run by one Init
 * and then one Draw per frame. Draw first checks whether the pattern should end, then lets a
 * zero-HP enemy or an active defense field bomb turn nearby bullets into gems, and only then moves
 * and draws the fans. Bullets caught in a frame are therefore already flagged before their fan
 * updates, so they stop at once. The storm and break effects, both death timers and IsOver belong
 * to BltBase and are shared by all fans of one controller. Init must run before the first Draw
 * because it parks every bullet at X = 9999 and zeroes each fan's launch clock.
 */
namespace RalriNix._06_Eny._1B._组合._02_
{
    using RalriNix._04_PtpHlp_Blt;
    using AldeRen;
    using Microsoft.Xna.Framework;
    using System.Collections.Generic;

    using static RalriNix.Game1;
    using static AldeRen.Cir;
    using static AldeRen.Res;

    /// <summary>
    /// Ten fans of ten bullets: four pairs five angle indices apart, plus the fans at 0 and 350.
    /// </summary>
    public class Ctrl : BltBase, IBlt
    {
        public const float fSoundDelayLmt = 0.2f;
        /// <summary>
        /// Init replaces this starting value with 0.025, so 0.15 only holds before the first Init.
        /// </summary>
        public float fSoundDelay = 0.15f;

        /// <summary>
        /// Shared by every fan here and by the collection loop, which indexes hlp[c] for c below
        /// count in each fan.
        /// </summary>
        const int count = 10;

        /// <summary>
        /// Fan c of a Blt uses angle index start + c, so blt1 reads 35 to 44 and blt1_1 reads 40 to
        /// 49, and the pair shares indices 40 to 44.
        /// </summary>
        Blt blt1 = new Blt(35, count);
        Blt blt1_1 = new Blt(40, count);

        /// <summary>
        /// Same pairing: blt2 reads 80 to 89 and blt2_1 reads 85 to 94.
        /// </summary>
        Blt blt2 = new Blt(80, count);
        Blt blt2_1 = new Blt(85, count);

        /// <summary>
        /// blt3 reads 260 to 269 and blt3_1 reads 265 to 274.
        /// </summary>
        Blt blt3 = new Blt(260, count);
        Blt blt3_1 = new Blt(265, count);

        /// <summary>
        /// blt4 reads 305 to 314 and blt4_1 reads 310 to 319.
        /// </summary>
        Blt blt4 = new Blt(305, count);
        Blt blt4_1 = new Blt(310, count);

        /// <summary>
        /// With 350 and count 10 this fan reads angle indices 350 to 359.
        /// </summary>
        Blt blt5 = new Blt(0, count);
        /// <summary>
        /// Reads indices 350 to 359, the highest index any fan in this file uses.
        /// </summary>
        Blt blt6 = new Blt(350, count);

        public Ctrl()
        {
        }
        /// <summary>
        /// Fans are built once with the controller, so calling Init again reuses the same bullets
        /// and only resets their state.
        /// </summary>
        public void Init()
        {
            BaseInit();

            // Overrides the field initializer on every Init.
            fSoundDelay = 0.025f;

            blt1.Init();
            blt1_1.Init();

            blt2.Init();
            blt2_1.Init();

            blt3.Init();
            blt3_1.Init();

            blt4.Init();
            blt4_1.Init();

            blt5.Init();
            blt6.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once IsOver is set, nothing here runs again, including the storm effect and bomb
            // collection.
            if (IsOver) return;

            if (_isHp0)
            {
                if (!storm.IsLoadPos)
                {
                    // Runs on only one frame, because IsLoadPos is set straight after. Later
                    // frames only play the effects for the positions gathered here.
                    Draw_Hp0_StormColl(_enyPos, Storm_Small, storm.StormPos);
                    // The break effect is given the same list object, so it draws at exactly the
                    // positions the storm collected.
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

                // Both timers advance only while the enemy has zero HP and stop at their limits.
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
                // While the enemy is alive, the end of the pattern depends only on where blt1's
                // first bullet is.
                Draw_NoHp0_IsLastOutScreen();
            }

            // Bomb catches are appended to BombPos rather than StormPos, and this runs on every
            // frame the field is active, whether the enemy is alive or not.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Braver.PReal, Storm_Small, storm.BombPos);

            // Fans stop drawing and colliding once the bullet death timer reaches its limit, even
            // if the storm timer is still running.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                // Each fan advances its own clock only while _isHp0 is false, so after death
                // unlaunched bullets stay parked and launched ones keep flying.
                blt1.Draw(_enyPos, _isHp0);
                blt1_1.Draw(_enyPos, _isHp0);

                blt2.Draw(_enyPos, _isHp0);
                blt2_1.Draw(_enyPos, _isHp0);

                blt3.Draw(_enyPos, _isHp0);
                blt3_1.Draw(_enyPos, _isHp0);

                blt4.Draw(_enyPos, _isHp0);
                blt4_1.Draw(_enyPos, _isHp0);

                blt5.Draw(_enyPos, _isHp0);
                blt6.Draw(_enyPos, _isHp0);
            }

            // Either limit ends the pattern for good; the next Draw returns at the first check.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        #region 

        /// <summary>
        /// Only blt1's parked bullets are skipped here. The other fans are still tested at X =
        /// 9999, which a bomb near that position could reach.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _enyPos, float _dist, List<Vector2> _listP)
        {
            if (blt1 == null) return;

            // One pass handles bullet c of every fan together, so each iteration can add up to ten
            // gems.
            for (int c = 0; c < count; c++)
            {
                // This continue skips the rest of the iteration, so bullet c of every other fan is
                // also left unchecked while blt1's bullet c is parked. All fans share the same
                // delays, so bullet c launches in every fan once their clocks pass the same point.
                if (blt1.baseClass.hlp[c].Pos.X == 9999f) continue;

                distX = MathHelper.Distance(blt1.baseClass.hlp[c].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt1.baseClass.hlp[c].Pos.Y, _enyPos.Y);
                // The IsStorm check stops a bullet from being counted twice when a later death or
                // bomb frame finds it again.
                if (!blt1.baseClass.hlp[c].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt1.baseClass.hlp[c].Pos);
                    // A flagged bullet is skipped by BltMov023_Base.Draw from then on, so it no
                    // longer moves, draws or collides.
                    blt1.baseClass.hlp[c].IsStorm = true;
                    // One gem is scored for each bullet caught, once per bullet.
                    score.AddGem(1);
                }

                distX = MathHelper.Distance(blt1_1.baseClass.hlp[c].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt1_1.baseClass.hlp[c].Pos.Y, _enyPos.Y);
                if (!blt1_1.baseClass.hlp[c].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt1_1.baseClass.hlp[c].Pos);
                    blt1_1.baseClass.hlp[c].IsStorm = true;
                    score.AddGem(1);
                }

                #region

                distX = MathHelper.Distance(blt2.baseClass.hlp[c].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt2.baseClass.hlp[c].Pos.Y, _enyPos.Y);
                if (!blt2.baseClass.hlp[c].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt2.baseClass.hlp[c].Pos);
                    blt2.baseClass.hlp[c].IsStorm = true;
                    score.AddGem(1);
                }

                distX = MathHelper.Distance(blt2_1.baseClass.hlp[c].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt2_1.baseClass.hlp[c].Pos.Y, _enyPos.Y);
                if (!blt2_1.baseClass.hlp[c].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt2_1.baseClass.hlp[c].Pos);
                    blt2_1.baseClass.hlp[c].IsStorm = true;
                    score.AddGem(1);
                }

                #endregion

                #region

                distX = MathHelper.Distance(blt3.baseClass.hlp[c].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt3.baseClass.hlp[c].Pos.Y, _enyPos.Y);
                if (!blt3.baseClass.hlp[c].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt3.baseClass.hlp[c].Pos);
                    blt3.baseClass.hlp[c].IsStorm = true;
                    score.AddGem(1);
                }

                distX = MathHelper.Distance(blt3_1.baseClass.hlp[c].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt3_1.baseClass.hlp[c].Pos.Y, _enyPos.Y);
                if (!blt3_1.baseClass.hlp[c].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt3_1.baseClass.hlp[c].Pos);
                    blt3_1.baseClass.hlp[c].IsStorm = true;
                    score.AddGem(1);
                }

                #endregion

                #region

                distX = MathHelper.Distance(blt4.baseClass.hlp[c].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt4.baseClass.hlp[c].Pos.Y, _enyPos.Y);
                if (!blt4.baseClass.hlp[c].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt4.baseClass.hlp[c].Pos);
                    blt4.baseClass.hlp[c].IsStorm = true;
                    score.AddGem(1);
                }

                distX = MathHelper.Distance(blt4_1.baseClass.hlp[c].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt4_1.baseClass.hlp[c].Pos.Y, _enyPos.Y);
                if (!blt4_1.baseClass.hlp[c].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt4_1.baseClass.hlp[c].Pos);
                    blt4_1.baseClass.hlp[c].IsStorm = true;
                    score.AddGem(1);
                }

                #endregion

                distX = MathHelper.Distance(blt5.baseClass.hlp[c].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt5.baseClass.hlp[c].Pos.Y, _enyPos.Y);
                if (!blt5.baseClass.hlp[c].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt5.baseClass.hlp[c].Pos);
                    blt5.baseClass.hlp[c].IsStorm = true;
                    score.AddGem(1);
                }

                distX = MathHelper.Distance(blt6.baseClass.hlp[c].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt6.baseClass.hlp[c].Pos.Y, _enyPos.Y);
                if (!blt6.baseClass.hlp[c].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt6.baseClass.hlp[c].Pos);
                    blt6.baseClass.hlp[c].IsStorm = true;
                    score.AddGem(1);
                }
            }
        }
        /// <summary>
        /// Ends the pattern once blt1's first bullet passes the Chk500 bound. Bullets in other fans
        /// may still be on screen.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // hlp and its entries are created in the Blt constructor, so these guards only matter
            // if a fan field is replaced.
            if (blt1 == null) return;
            if (blt1.baseClass.hlp == null) return;
            if (blt1.baseClass.hlp[0] == null) return;

            // Bullet 0 has no launch delay and the lowest speed of its fan, 550, while later
            // bullets run up to 1000 for c = 9.
            V2Temp = blt1.baseClass.hlp[0].Pos;
            // Assigns rather than latches: a false result sets IsOver back to false on this frame.
            IsOver = ChkLastOutScreen.Chk500(V2Temp);
        }

        #endregion
    }

    /// <summary>
    /// Two fans of ten bullets at angle indices 0 and 350.
    /// </summary>
    public class Ctrl1 : BltBase, IBlt
    {
        public const float fSoundDelayLmt = 0.2f;
        public float fSoundDelay = 0.15f;

        const int count = 10;

        /// <summary>
        /// blt1 covers indices 0 to 9 and blt2 covers 350 to 359, so the two fans sit on either
        /// side of index 0.
        /// </summary>
        Blt blt1 = new Blt(0, count);
        Blt blt2 = new Blt(350, count);

        public Ctrl1()
        {
        }
        /// <summary>
        /// Same setup as Ctrl.Init for two fans.
        /// </summary>
        public void Init()
        {
            BaseInit();

            fSoundDelay = 0.025f;

            blt1.Init();
            blt2.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                // Collection runs once on the first zero-HP frame, as in Ctrl.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Storm_Small, storm.StormPos);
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
                // As in Ctrl, only blt1's first bullet decides the end of the pattern while the
                // enemy is alive.
                Draw_NoHp0_IsLastOutScreen();
            }

            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Braver.PReal, Storm_Small, storm.BombPos);

            // Only two fans here, so this pattern draws twenty bullets at most.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                blt1.Draw(_enyPos, _isHp0);
                blt2.Draw(_enyPos, _isHp0);
            }

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        #region

        /// <summary>
        /// Same conversion as in Ctrl, but no fan skips parked bullets.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _enyPos, float _dist, List<Vector2> _listP)
        {
            // Only blt1 is null-checked, yet blt2 is read in the same loop; both are set by field
            // initializers.
            if (blt1 == null) return;

            for (int c = 0; c < count; c++)
            {
                // Parked bullets are measured from their X = 9999 position. If one is caught while
                // still parked, it is flagged and will never launch.
                distX = MathHelper.Distance(blt1.baseClass.hlp[c].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt1.baseClass.hlp[c].Pos.Y, _enyPos.Y);
                // Gives the same one-gem-per-bullet result as in Ctrl, so a bullet counts once
                // across death and bomb frames.
                if (!blt1.baseClass.hlp[c].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt1.baseClass.hlp[c].Pos);
                    blt1.baseClass.hlp[c].IsStorm = true;
                    score.AddGem(1);
                }

                distX = MathHelper.Distance(blt2.baseClass.hlp[c].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt2.baseClass.hlp[c].Pos.Y, _enyPos.Y);
                if (!blt2.baseClass.hlp[c].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt2.baseClass.hlp[c].Pos);
                    blt2.baseClass.hlp[c].IsStorm = true;
                    score.AddGem(1);
                }

            }
        }
        /// <summary>
        /// Same end rule as in Ctrl: Chk500 on blt1's first bullet, assigned each frame.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt1 == null) return;
            if (blt1.baseClass.hlp == null) return;
            if (blt1.baseClass.hlp[0] == null) return;

            V2Temp = blt1.baseClass.hlp[0].Pos;
            IsOver = ChkLastOutScreen.Chk500(V2Temp);
        }

        #endregion
    }
}
