/*
 * Drives a bullet pattern with five bullets per side in each group for one enemy, using counters,
 * storm lists and effects held in BltBase. While the enemy lives, the pattern ends once Chk500
 * accepts the last group's first-left bullet. From the first HP-zero frame, bullets near the enemy
 * are swept into the storm list once; then the storm and break effects play, and the pattern ends
 * when either HP-zero counter reaches its limit. Sweeps are split into left, right and middle
 * helpers, each testing the five bullets of one side of a group and flagging those it catches in
 * the Blt's IsStorm arrays.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Ptp._12_左5排右5排中5排
{
    public class Ctrl : BltBase, IBlt
    {
        /// <summary>
        /// Public, so code outside this class can reach the bullets' positions and flags.
        /// </summary>
        public Blt blt = new Blt();

        public Ctrl() {}

        public void Init()
        {
            BaseInit();
            // 500 scales each bullet's per-frame step, and 0.02 is the timer gap between
            // successive group releases.
            blt.Init(500f, 0.02f);
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            // The two counters advance by TElps only on HP-zero frames, each stopping at its
            // limit; the first to reach it ends the pattern.
            if (_isHp0)
            {
                // The sweep near the enemy runs once, on the first HP-zero frame, which draws no
                // effects; later frames draw storm and breakFA until the storm counter reaches its
                // limit.
                if (storm.IsLoadPos == false)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    // The break effect is given the very list the sweep filled.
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
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) { isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps; }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) { isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps; }
            }
            else { Draw_NoHp0_IsLastOutScreen(); }

            // This sweep centres on the player's position and fills BombPos instead of StormPos,
            // and it runs whether or not HP is zero.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            // The bullets keep being drawn until the bullet counter reaches its limit, and only
            // HP-zero frames advance that counter.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            // Both checks run every frame, but while the enemy lives the counters do not move, so
            // only Draw_NoHp0_IsLastOutScreen can end the pattern then.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Loops over groups using the first-left array's length and tests each placed group left,
        /// then right, then middle; that order fixes the order in which positions enter _listP.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.listPos_L1 == null) return;

            for (int i = 0; i < blt.listPos_L1.Length; i++)
            {
                // A group whose first-left bullet still holds the sentinel has not been placed, so
                // none of its fifteen bullets are tested.
                if (blt.listPos_L1[i].X == 9999f) continue;
                Draw_Hp0_StormColl_L(i, _pos, _dist, _listP);
                Draw_Hp0_StormColl_R(i, _pos, _dist, _listP);
                Draw_Hp0_StormColl_M(i, _pos, _dist, _listP);
            }
        }

        /// <summary>
        /// Tests the five left bullets of group i against _pos. Each bullet that IsInStorm accepts,
        /// given its axis distances and _dist, is appended to _listP at its current position and
        /// adds one gem. With three of the five in range, three positions and three gems are added.
        /// </summary>
        private void Draw_Hp0_StormColl_L(int i, Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            distX = MathHelper.Distance(blt.listPos_L1[i].X, _pos.X);
            distY = MathHelper.Distance(blt.listPos_L1[i].Y, _pos.Y);
            // A bullet already flagged is skipped, so a later bomb sweep does not add it or pay a
            // gem again.
            if (!blt.IsStorm_L1[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.listPos_L1[i]);
                blt.IsStorm_L1[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(blt.listPos_L2[i].X, _pos.X);
            distY = MathHelper.Distance(blt.listPos_L2[i].Y, _pos.Y);
            if (!blt.IsStorm_L2[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.listPos_L2[i]);
                blt.IsStorm_L2[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(blt.listPos_L3[i].X, _pos.X);
            distY = MathHelper.Distance(blt.listPos_L3[i].Y, _pos.Y);
            if (!blt.IsStorm_L3[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.listPos_L3[i]);
                blt.IsStorm_L3[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(blt.listPos_L4[i].X, _pos.X);
            distY = MathHelper.Distance(blt.listPos_L4[i].Y, _pos.Y);
            if (!blt.IsStorm_L4[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.listPos_L4[i]);
                blt.IsStorm_L4[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(blt.listPos_L5[i].X, _pos.X);
            distY = MathHelper.Distance(blt.listPos_L5[i].Y, _pos.Y);
            if (!blt.IsStorm_L5[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.listPos_L5[i]);
                blt.IsStorm_L5[i] = true;
                Game1.score.AddGem(1);
            }
        }

        /// <summary>
        /// Same test for the five right bullets of group i, run after the left ones so their
        /// positions follow in _listP.
        /// </summary>
        private void Draw_Hp0_StormColl_R(int i, Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            distX = MathHelper.Distance(blt.listPos_R1[i].X, _pos.X);
            distY = MathHelper.Distance(blt.listPos_R1[i].Y, _pos.Y);
            if (!blt.IsStorm_R1[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.listPos_R1[i]);
                blt.IsStorm_R1[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(blt.listPos_R2[i].X, _pos.X);
            distY = MathHelper.Distance(blt.listPos_R2[i].Y, _pos.Y);
            if (!blt.IsStorm_R2[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.listPos_R2[i]);
                blt.IsStorm_R2[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(blt.listPos_R3[i].X, _pos.X);
            distY = MathHelper.Distance(blt.listPos_R3[i].Y, _pos.Y);
            if (!blt.IsStorm_R3[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.listPos_R3[i]);
                blt.IsStorm_R3[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(blt.listPos_R4[i].X, _pos.X);
            distY = MathHelper.Distance(blt.listPos_R4[i].Y, _pos.Y);
            if (!blt.IsStorm_R4[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.listPos_R4[i]);
                blt.IsStorm_R4[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(blt.listPos_R5[i].X, _pos.X);
            distY = MathHelper.Distance(blt.listPos_R5[i].Y, _pos.Y);
            if (!blt.IsStorm_R5[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.listPos_R5[i]);
                blt.IsStorm_R5[i] = true;
                Game1.score.AddGem(1);
            }
        }
        /// <summary>
        /// Same test for the five middle bullets; it runs last for each group, so middle positions
        /// follow the left and right ones in _listP.
        /// </summary>
        private void Draw_Hp0_StormColl_M(int i, Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            distX = MathHelper.Distance(blt.listPos_M1[i].X, _pos.X);
            distY = MathHelper.Distance(blt.listPos_M1[i].Y, _pos.Y);
            if (!blt.IsStorm_M1[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.listPos_M1[i]);
                blt.IsStorm_M1[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(blt.listPos_M2[i].X, _pos.X);
            distY = MathHelper.Distance(blt.listPos_M2[i].Y, _pos.Y);
            if (!blt.IsStorm_M2[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.listPos_M2[i]);
                blt.IsStorm_M2[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(blt.listPos_M3[i].X, _pos.X);
            distY = MathHelper.Distance(blt.listPos_M3[i].Y, _pos.Y);
            if (!blt.IsStorm_M3[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.listPos_M3[i]);
                blt.IsStorm_M3[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(blt.listPos_M4[i].X, _pos.X);
            distY = MathHelper.Distance(blt.listPos_M4[i].Y, _pos.Y);
            if (!blt.IsStorm_M4[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.listPos_M4[i]);
                blt.IsStorm_M4[i] = true;
                Game1.score.AddGem(1);
            }
            distX = MathHelper.Distance(blt.listPos_M5[i].X, _pos.X);
            distY = MathHelper.Distance(blt.listPos_M5[i].Y, _pos.Y);
            if (!blt.IsStorm_M5[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.listPos_M5[i]);
                blt.IsStorm_M5[i] = true;
                Game1.score.AddGem(1);
            }
        }

        /// <summary>
        /// Only the last group's first-left bullet decides the end while the enemy lives. Once
        /// Chk500 returns true, Draw returns at its first line on every later frame.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = blt.listPos_L1[blt.listPos_L1.Length - 1];
            IsOver = AldeRen.ChkLastOutScreen.Chk500(V2Temp);
        }
    }
}
