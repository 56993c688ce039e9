/*
 * Runs the two-per-side bullet pattern for one enemy on top of BltBase state, and decides when the
 * pattern is over. While the enemy lives, the pattern ends once Chk500 accepts the last group's
 * first-left bullet. Once HP hits zero, bullets near the enemy are swept into the storm list a
 * single time; then the storm and break effects play while two counters run to their limits. Swept
 * bullets are flagged in the Blt's IsStorm arrays, which stops Blt from moving them.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Ptp._12_左2排右2排中2排
{
    public class Ctrl : BltBase, IBlt
    {
        Blt blt = new Blt();

        public Ctrl() {}

        public void Init()
        {
            BaseInit();
            // Speed 500, with a 0.02 timer gap between the two group releases.
            blt.Init(500f, 0.02f);
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            // Both counters below advance only on HP-zero frames, and whichever reaches its limit
            // first ends the pattern.
            if (_isHp0)
            {
                // IsLoadPos limits the sweep near the enemy to the first HP-zero frame; that frame
                // draws no storm effect yet.
                if (storm.IsLoadPos == false)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    // The break effect is handed the same list the sweep just filled.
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

            // The player's bomb clears bullets around the player on any frame. Bullets already
            // cleared are skipped.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);


            // On HP-zero frames this call freezes Blt's timer, so only groups already released
            // keep flying, until the bullet counter reaches its limit.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;

        }

        /// <summary>
        /// Tests all six bullets of each placed group against _pos. A live bullet that IsInStorm
        /// accepts, given its axis distances and _dist, has its position appended to _listP, is
        /// flagged, and pays one gem. A group with four bullets in range and two out adds four
        /// positions and four gems.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.listPos_L1 == null) return;

            for (int i = 0; i < blt.listPos_L1.Length; i++)
            {
                // An unplaced group still holds the sentinel, so it is skipped rather than tested.
                if (blt.listPos_L1[i].X == 9999f) continue;
                distX = MathHelper.Distance(blt.listPos_L1[i].X, _pos.X);    //離
                distY = MathHelper.Distance(blt.listPos_L1[i].Y, _pos.Y);
                if (!blt.IsStorm_L1[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt.listPos_L1[i]);
                    blt.IsStorm_L1[i] = true;
                    Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt.listPos_L2[i].X, _pos.X);    //離
                distY = MathHelper.Distance(blt.listPos_L2[i].Y, _pos.Y);
                if (!blt.IsStorm_L2[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt.listPos_L2[i]);
                    blt.IsStorm_L2[i] = true;
                    Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt.listPos_R1[i].X, _pos.X);    //離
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
            }
        }

        /// <summary>
        /// Only the last group's first-left bullet is checked. Once Chk500 returns true, Draw
        /// returns at its first line on every later frame.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = blt.listPos_L1[blt.listPos_L1.Length - 1];
            IsOver = AldeRen.ChkLastOutScreen.Chk500(V2Temp);
        }
    }
}
