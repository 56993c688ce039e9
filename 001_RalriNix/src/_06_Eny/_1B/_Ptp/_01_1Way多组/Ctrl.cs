/*
 * Runs a five-group aimed bullet pattern held in one Blt and decides when it ends. Each Draw call
 * first handles death or life. After death, the first frame sweeps bullets near the enemy into
 * storm.StormPos, and later frames play the gem effects while two countdowns run. While alive, it
 * watches the last bullet of group 4. A bomb defense field sweeps bullets near the player into
 * storm.BombPos, and either countdown reaching its limit sets IsOver. Init must run before the
 * first Draw, because Blt's group arrays are only created there.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._04_PtpHlp_Blt;
using System.Collections.Generic;

namespace RalriNix._06_Eny._1B._Ptp._01_1Way多组
{
    /// <summary>
    /// Runs the five-group aimed pattern. On enemy death or a bomb, it turns bullets near a point
    /// into gems.
    /// </summary>
    public class Ctrl : BltBase, IBlt
    {
        /// <summary>
        /// The group arrays and IsStorm flags are public on Blt, so the sweeps and the end check
        /// below read and set them directly.
        /// </summary>
        Blt blt = new Blt();

        #region Init --------------------------
        /// <summary>
        /// Init is also the only way back from IsOver. BaseInit resets the shared death state, and
        /// blt.Init recreates every group and IsStorm array, so all gem flags start cleared.
        /// </summary>
        public void Init()
        {
            base.BaseInit();

            blt.Init();
        }
        #endregion

        #region Draw --------------------------
        #region Draw
        /// <summary>
        /// Blt.Draw dereferences blt0.Length, so calling this before Init throws once it reaches
        /// the blt.Draw step.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once IsOver is set, this pattern does nothing more until Init is called again.
            if (IsOver) return;

            if (_isHp0)
            {
                // Bullets are collected only on the first death frame. IsLoadPos then makes later
                // frames only play the gem effect.
                if (!storm.IsLoadPos)
                {
                    // The sweep centres on the enemy's position at the moment of death, with
                    // Game1.Storm_Small as the distance limit.
                    Draw_Hp0_StormColl(
                        _enyPos, Game1.Storm_Small, storm.StormPos);

                    // The break effect shares the same position list as the storm effect.
                    breakFA.ListPos = storm.StormPos;

                    storm.IsLoadPos = true;
                }
                else
                {
                    // After the storm countdown reaches its limit, the effects stop drawing, and
                    // the same frame sets IsOver at the end of Draw.
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // The two death counters run up to their limits. Reaching either limit ends the
                // pattern below.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += MovTimeHlp.TElps;

                // Each counter grows by the frame's elapsed time only while below its limit.
                // Neither counter moves while the enemy is alive, so only death can trigger the
                // two IsOver checks below.
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else
            {
                // While the enemy is alive, the pattern ends when the last bullet of the last
                // group leaves the screen.
                Draw_NoHp0_IsLastOutScreen();
            }

            //========================================

            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(
                    Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            //========================================

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            // Bullets are drawn just above only while the bullet countdown is under its limit, so
            // the frame where it reaches the limit draws none and ends the pattern.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            // The two checks are independent, so the pattern ends as soon as either countdown has
            // finished.
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        #endregion

        #region Draw_Hp0_StormColl 当boss.hp=0时,以storm碰transborad
        /// <summary>
        /// Each bullet within _dist of _pos is added to _listP, hidden, and scores one gem.
        /// </summary>
        private void Draw_Hp0_StormColl(
            Vector2 _pos,
            float _dist,
            List<Vector2> _listP)
        {
            #region safty
            // blt is assigned at construction, so this guard returns only if it has been cleared.
            if (blt == null) return;
            #endregion

            // Groups are swept in order 0 to 4, so _listP receives hits in group order, then by
            // index within each group.
            Draw_Hp0_StormColl_0(_pos, _dist, _listP);
            Draw_Hp0_StormColl_1(_pos, _dist, _listP);
            Draw_Hp0_StormColl_2(_pos, _dist, _listP);
            Draw_Hp0_StormColl_3(_pos, _dist, _listP);
            Draw_Hp0_StormColl_4(_pos, _dist, _listP);
        }

        /// <summary>
        /// The X == 9999 check skips bullets whose position is still unset. A bullet that is
        /// already hidden is skipped on a later sweep.
        /// </summary>
        private void Draw_Hp0_StormColl_0(
        Vector2 _pos,
        float _dist,
        List<Vector2> _listP)
        {
            // A group array is null only before the first Init.
            if (blt.blt0 != null)
            {
                for (int i = 0; i < blt.blt0.Length; i++)
                {
                    // A slot stays null until Blt.Draw has passed that bullet's due time, so
                    // bullets not yet fired are never swept.
                    if (blt.blt0[i] != null)
                    {
                        Vector2 vTemp = blt.blt0[i].RealPos;

                        if (vTemp.X != 9999)
                        {
                            distX = MathHelper.Distance(blt.blt0[i].RealPos.X, _pos.X);
                            distY = MathHelper.Distance(blt.blt0[i].RealPos.Y, _pos.Y);

                            // Checking IsStorm0 first means each bullet scores at most one gem per
                            // Init. That holds even when the death sweep and the bomb sweep both
                            // reach it and write to different lists.
                            if (!blt.IsStorm0[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                // Vector2 is a struct, so the list keeps the position as it was at
                                // sweep time, even if the bullet object keeps changing.
                                _listP.Add(blt.blt0[i].RealPos);
                                blt.IsStorm0[i] = true;
                                Game1.score.AddGem(1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as group 0, applied to blt1 and IsStorm1.
        /// </summary>
        private void Draw_Hp0_StormColl_1(
        Vector2 _pos,
        float _dist,
        List<Vector2> _listP)
        {
            if (blt.blt1 != null)
            {
                for (int i = 0; i < blt.blt1.Length; i++)
                {
                    if (blt.blt1[i] != null)
                    {
                        Vector2 vTemp = blt.blt1[i].RealPos;

                        if (vTemp.X != 9999)
                        {
                            distX = MathHelper.Distance(blt.blt1[i].RealPos.X, _pos.X);
                            distY = MathHelper.Distance(blt.blt1[i].RealPos.Y, _pos.Y);

                            if (!blt.IsStorm1[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.blt1[i].RealPos);
                                blt.IsStorm1[i] = true;
                                Game1.score.AddGem(1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as group 0, applied to blt2 and IsStorm2.
        /// </summary>
        private void Draw_Hp0_StormColl_2(
        Vector2 _pos,
        float _dist,
        List<Vector2> _listP)
        {
            if (blt.blt2 != null)
            {
                for (int i = 0; i < blt.blt2.Length; i++)
                {
                    if (blt.blt2[i] != null)
                    {
                        Vector2 vTemp = blt.blt2[i].RealPos;

                        if (vTemp.X != 9999)
                        {
                            distX = MathHelper.Distance(blt.blt2[i].RealPos.X, _pos.X);
                            distY = MathHelper.Distance(blt.blt2[i].RealPos.Y, _pos.Y);

                            if (!blt.IsStorm2[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.blt2[i].RealPos);
                                blt.IsStorm2[i] = true;
                                Game1.score.AddGem(1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as group 0, applied to blt3 and IsStorm3.
        /// </summary>
        private void Draw_Hp0_StormColl_3(
        Vector2 _pos,
        float _dist,
        List<Vector2> _listP)
        {
            if (blt.blt3 != null)
            {
                for (int i = 0; i < blt.blt3.Length; i++)
                {
                    if (blt.blt3[i] != null)
                    {
                        Vector2 vTemp = blt.blt3[i].RealPos;

                        if (vTemp.X != 9999)
                        {
                            distX = MathHelper.Distance(blt.blt3[i].RealPos.X, _pos.X);
                            distY = MathHelper.Distance(blt.blt3[i].RealPos.Y, _pos.Y);

                            if (!blt.IsStorm3[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.blt3[i].RealPos);
                                blt.IsStorm3[i] = true;
                                Game1.score.AddGem(1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as group 0, applied to blt4 and IsStorm4.
        /// </summary>
        private void Draw_Hp0_StormColl_4(
        Vector2 _pos,
        float _dist,
        List<Vector2> _listP)
        {
            if (blt.blt4 != null)
            {
                for (int i = 0; i < blt.blt4.Length; i++)
                {
                    if (blt.blt4[i] != null)
                    {
                        Vector2 vTemp = blt.blt4[i].RealPos;

                        if (vTemp.X != 9999)
                        {
                            distX = MathHelper.Distance(blt.blt4[i].RealPos.X, _pos.X);
                            distY = MathHelper.Distance(blt.blt4[i].RealPos.Y, _pos.Y);

                            if (!blt.IsStorm4[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.blt4[i].RealPos);
                                blt.IsStorm4[i] = true;
                                Game1.score.AddGem(1);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Draw_NoHp0_IsLastOutScreen 当boss.hp>0时,最后一颗子弹出屏后本弹幕结束
        /// <summary>
        /// Reading blt4[9] as the last bullet depends on group 4 being the last to be created.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt != null)
            {
                if (blt.blt4 != null)  //当最后一个子弹组建立时
                {
                    // The last slot fills late. With the default intervals, group 0's last bullet
                    // appears after about 0.09 s. Each later group then needs about 0.14 + 0.09 =
                    // 0.23 s, so blt4[9] exists only about 0.09 + 4 × 0.23 ≈ 1.01 s after the
                    // start. Until then, IsOver is left untouched.
                    if (blt.blt4[blt.blt4.Length - 1] != null)
                    {
                        Vector2 vTemp = blt.blt4[blt.blt4.Length - 1].RealPos;

                        if (vTemp.X != 9999)
                        {
                            V2Temp = blt.blt4[blt.blt4.Length - 1].RealPos;

                            // IsOver takes whatever Chk200 returns on every frame. Once it returns
                            // true, the early return in Draw keeps the pattern over until the next
                            // Init.
                            IsOver = ChkLastOutScreen.Chk200(V2Temp);
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
