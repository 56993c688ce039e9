/*
 * Runs Blt's seven-burst orb pattern after a 0.1-second delay, and ends it when its last orb
 * leaves the screen or when a death timer runs out. Each frame Draw first handles HP zero (one
 * capture of orbs near the enemy, then the storm and break effect) or the off-screen check. It
 * then captures orbs near the player while the bomb field is active, draws the orbs, and tests
 * both end timers. A capture sets Blt.IsStorm for that orb, and Blt then stops moving, drawing and
 * colliding it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using AldeRen;

namespace RalriNix._06_Eny._1B._Circle._08_蝴蝶圆球随机散射
{
    public class Ctrl : BltBase, IBlt
    {
        /// <summary>
        /// One Blt lives as long as the controller. Init resets its positions, flags and path, but
        /// the per-group spin rates chosen in Blt's constructor carry over.
        /// </summary>
        Blt blt = new Blt();

        float fDelay = 0;
        float fDelayLmt = 0.1f;
        public Ctrl()
        {
        }
        public void Init()
        {
            BaseInit();
            fDelay = 0;
            // Clearing Blt's path here means the next run aims again at wherever the player stands
            // when its first burst begins.
            blt.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            // The pattern waits 0.1 seconds before it does anything, including storm and bomb
            // capture.
            if (fDelay < fDelayLmt)
            {
                fDelay += MovTimeHlp.TElps;
            }
            else
            {
                if (_isHp0)
                {
                    if (!storm.IsLoadPos)
                    {
                        // The capture is centred on the enemy and uses Game1.Storm_Small as the
                        // per-axis distance.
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

                    // This timer only advances while HP is zero. When it reaches its limit,
                    // blt.Draw below stops and IsOver is set.
                    if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                    {
                        isHp0_BltDeadCount += MovTimeHlp.TElps;
                    }
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        isHp0_StormDeadCount += MovTimeHlp.TElps;
                    }
                }
                else
                {
                    Draw_NoHp0_IsLastOutScreen();
                }

                // This check runs in both HP states, but only after the start delay. Orbs taken
                // here go to BombPos instead of StormPos.
                if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                    Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);


                // With _isHp0 true, Blt stops advancing its burst clock, so no new burst starts.
                // Orbs already fired keep flying until this timer stops drawing them.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                    blt.Draw(_enyPos, _isHp0);

                if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                    IsOver = true;
                if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                    IsOver = true;
            }
        }

        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.BPos == null) return;

            // Each orb's X and Y distance from _pos is tested separately. A captured orb adds its
            // position to _listP, sets its IsStorm flag so it is skipped next time, and adds one
            // gem.
            for (int i = 0; i < blt.BPos.GetLength(0); i++)
            {
                for (int j = 0; j < blt.BPos.GetLength(1); j++)
                {
                    // Unspawned bullets still at 9999 are skipped so they are never taken as gems.
                    if (blt.BPos[i, j].X != 9999)
                    {
                        distX = MathHelper.Distance(blt.BPos[i, j].X, _pos.X);
                        distY = MathHelper.Distance(blt.BPos[i, j].Y, _pos.Y);
                        if (!blt.IsStorm[i, j] && IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.BPos[i, j]);
                            blt.IsStorm[i, j] = true;

                            Game1.score.AddGem(1);
                        }
                    }
                }
            }
        }
        void Draw_NoHp0_IsLastOutScreen()
        {
            // Only the last bullet of the last group is checked; X of 0 means the struct was never
            // set and 9999 means not yet spawned.
            V2Temp = blt.BPos[blt.BPos.GetLength(0) - 1, blt.BPos.GetLength(1) - 1];
            // The last group spawns once Blt's clock passes 3.6 (0.6 × 6). From then on, Chk150
            // decides IsOver each frame.
            if (V2Temp.X != 0 && V2Temp.X != 9999)
                IsOver = ChkLastOutScreen.Chk150(V2Temp);
        }
    }
}
