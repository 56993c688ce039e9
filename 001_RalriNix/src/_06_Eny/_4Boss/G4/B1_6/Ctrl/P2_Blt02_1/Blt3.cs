/*
 * Defines the right-to-left controllers of the second pattern. Blt2_RToL handles a single bullet
 * through blt.m[0] and Blt2_RToLs handles a set of groups through blt.list[e].m[i]. Both take X
 * and Y speeds in the constructor and hand them to the pattern. Draw then follows the same order
 * as in the other controllers: the zero-HP sweep and storm drawing or the last-bullet check, the
 * bomb sweep near the player, pattern drawing while its timer is under the limit, and the two
 * checks that set IsOver.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

using RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl.P2_Blt02_1
{
    public class Blt2_RToL : BltBase, IBlt
    {
        public global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1.Blt2_RToL blt;
        public Blt2_RToL(float _spdX, float _spdY)
        {
            blt = new global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1.Blt2_RToL(_spdX, _spdY);
        }

        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                if (!storm.IsLoadPos)
                {
                    // The enemy position given to Draw is the sweep centre here, and the collected
                    // list is also handed to breakFA as its ListPos.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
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
                Draw_NoHp0_IsLastOutScreen();
            }

            // The player's Bomb.IsBegin and Cfg.eBombType decide, through IsBeginDefenseField,
            // whether this sweep runs in the current frame.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            // Skipped in the frame where the bullet timer reaches its limit, because the counter
            // was advanced earlier in this same call.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Returns early on a missing pattern, array or first entry, so a single-bullet pattern
            // that has not filled m[0] adds nothing.
            if (blt == null) return;
            if (blt.m == null) return;
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;

            distX = MathHelper.Distance(blt.m[0].p.X, _pos.X);
            distY = MathHelper.Distance(blt.m[0].p.Y, _pos.Y);
            // IsStorm is set right after the add, so a later bomb or zero-HP sweep finds the entry
            // flagged and leaves it out.
            if (!blt.m[0].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.m[0].p);
                blt.m[0].IsStorm = true;
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.m == null) return;
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;

            // Reached only when m[0] is present and its X is not 9999f.
            IsLastChk(blt.m[0].p);
        }
    }
    public class Blt2_RToLs : BltBase, IBlt
    {
        public global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1.Blt2_RToLs blt;
        /// <summary>
        /// Hold the indices of the last group and the last entry within it between the two lines
        /// that compute them.
        /// </summary>
        int tmpX, tmpY;
        public Blt2_RToLs(float _spdX, float _spdY)
        {
            blt = new global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1.Blt2_RToLs(_spdX, _spdY);
        }

        public void Init()
        {
            BaseInit();

            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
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
                Draw_NoHp0_IsLastOutScreen();
            }

            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.list == null) return;

            // Loops over groups and then entries; distances are computed only for entries whose X
            // is not 9999f.
            for (int e = 0; e < blt.list.Length; e++)
            {
                for (int i = 0; i < blt.list[e].m.Length; i++)
                    if (blt.list[e].m[i].p.X != 9999f)
                    {
                        distX = MathHelper.Distance(blt.list[e].m[i].p.X, _pos.X);
                        distY = MathHelper.Distance(blt.list[e].m[i].p.Y, _pos.Y);
                        // With distances already measured per axis, an entry is added only if it
                        // is unflagged and IsInStorm accepts it for this _dist: Storm_Big for the
                        // enemy sweep or Storm_Small for the bomb sweep.
                        if (!blt.list[e].m[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.list[e].m[i].p);
                            blt.list[e].m[i].IsStorm = true;
                        }
                    }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.list == null) return;

            // If list has four groups and the last one holds six entries, tmpX is 3 and tmpY is 5,
            // and that entry's position goes to IsLastChk when present.
            tmpX = blt.list.Length - 1;
            tmpY = blt.list[tmpX].m.Length - 1;
            if (blt.list[tmpX].m[tmpY] == null) return;
            if (blt.list[tmpX].m[tmpY].p.X == 9999f) return;

            IsLastChk(blt.list[tmpX].m[tmpY].p);
        }
    }
}
