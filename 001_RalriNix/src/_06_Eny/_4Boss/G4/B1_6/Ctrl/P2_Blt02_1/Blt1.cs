/*
 * Holds two controllers for a right-to-left bullet pattern. Blt1_RToL wraps a single bullet and
 * Blt1_RToLs wraps an array of groups of bullets. Both pass the two speeds given to their
 * constructor straight to the pattern they create. Each Draw call follows the same order: zero-HP
 * handling or the last-bullet check, then the bomb sweep, then drawing the pattern while its timer
 * is below the limit, then the two limit checks that set IsOver. Init calls BaseInit before
 * blt.Init.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

using RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl.P2_Blt02_1
{
    public class Blt1_RToL : BltBase, IBlt
    {
        /// <summary>
        /// Created in the constructor rather than at declaration because the pattern needs the
        /// speeds passed in.
        /// </summary>
        public global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1.Blt1_RToL blt;
        public Blt1_RToL(float _spdX, float _spdY)
        {
            blt = new global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1.Blt1_RToL(_spdX, _spdY);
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
                    // Storm_Big around the enemy is used for the zero-HP sweep, while the bomb
                    // sweep below uses Storm_Small around the player's PReal.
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

            // Either timer alone ends the controller; once IsOver is true, the next Draw returns
            // at its first line, so nothing is drawn or counted again.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Only m[0] is examined, so this controller adds at most one position per sweep. It
            // does so only if that entry is present, its X is not 9999f and it has not been
            // flagged before.
            if (blt == null) return;
            if (blt.m == null) return;
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;

            distX = MathHelper.Distance(blt.m[0].p.X, _pos.X);
            distY = MathHelper.Distance(blt.m[0].p.Y, _pos.Y);
            if (!blt.m[0].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.m[0].p);
                blt.m[0].IsStorm = true;
            }
        }

        /// <summary>
        /// Guarded the same way as the sweep, so IsLastChk is not called when m[0] is missing or
        /// its X equals 9999f.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.m == null) return;
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;

            IsLastChk(blt.m[0].p);
        }
    }
    public class Blt1_RToLs : BltBase, IBlt
    {
        public global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1.Blt1_RToLs blt;
        /// <summary>
        /// Scratch indices for the last group and its last entry.
        /// </summary>
        int tmpX, tmpY;
        public Blt1_RToLs(float _spdX, float _spdY)
        {
            blt = new global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1.Blt1_RToLs(_spdX, _spdY);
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

            // Visits each group's m array from the first entry on, appending matching positions to
            // _listP in that order and setting IsStorm so later sweeps skip them.
            for (int e = 0; e < blt.list.Length; e++)
            {
                for (int i = 0; i < blt.list[e].m.Length; i++)
                    if (blt.list[e].m[i].p.X != 9999f)
                    {
                        distX = MathHelper.Distance(blt.list[e].m[i].p.X, _pos.X);
                        distY = MathHelper.Distance(blt.list[e].m[i].p.Y, _pos.Y);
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

            // Targets the final entry of the final group; with three groups of five bullets, this
            // is list[2].m[4].
            tmpX = blt.list.Length - 1;
            tmpY = blt.list[tmpX].m.Length - 1;
            if (blt.list[tmpX].m[tmpY] == null) return;
            if (blt.list[tmpX].m[tmpY].p.X == 9999f) return;

            IsLastChk(blt.list[tmpX].m[tmpY].p);
        }
    }
}
