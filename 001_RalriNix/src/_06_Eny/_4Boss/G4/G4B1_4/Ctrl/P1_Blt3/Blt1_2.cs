/*
 * Controls a boss bullet pattern held in a BltMov022_Old, whose bullets are kept in three parallel
 * position arrays. The HP-zero and bomb handling match the other controllers in this folder: a
 * one-time gather into storm.StormPos, then timed drawing of storm and breakFA until either
 * counter reaches its limit and IsOver is set. While the enemy lives, only the last entry of Pos1
 * is checked. The same IsStorm flags serve both kinds of gathering, so a bullet taken by one pass
 * is skipped by the other.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P1_Blt3;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl.P1_Blt3
{
    public class Blt1_2 : BltBase, IBlt
    {
        /// <summary>
        /// Unlike the other controllers here, this pattern field is private, so only Init and Draw
        /// reach it from outside.
        /// </summary>
        BltMov022_Old blt = new BltMov022_Old();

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
                    // Positions near _enyPos, measured against Game1.Storm_Big, are gathered once.
                    // IsLoadPos then routes every later HP-zero frame to the drawing branch.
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
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            // Bullets stop drawing on the same frame the bullet counter reaches its limit, because
            // the counter is raised before this check.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.Pos1 == null) return;
            if (blt.Pos2 == null) return;
            if (blt.Pos3 == null) return;
            // Pos1, Pos2, Pos3 and IsStorm1 through IsStorm3 are read at the same index j up to
            // BNum, so each array must hold at least BNum entries.
            for (int j = 0; j < blt.BNum; j++)
            {
                // Each of the three tracks is tested on its own, so one index j can add up to
                // three positions to _listP in a single pass. Entries whose X is 9999f are
                // skipped.
                if (blt.Pos1[j].X != 9999f)
                {
                    distX = MathHelper.Distance(blt.Pos1[j].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos1[j].Y, _pos.Y);
                    // A track's flag is checked before the distance test, so a bullet that is
                    // already flagged is never added again, even if it stays in range.
                    if (!blt.IsStorm1[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos1[j]);
                        blt.IsStorm1[j] = true;
                    }
                }
                if (blt.Pos2[j].X != 9999f)
                {
                    distX = MathHelper.Distance(blt.Pos2[j].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos2[j].Y, _pos.Y);
                    if (!blt.IsStorm2[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos2[j]);
                        blt.IsStorm2[j] = true;
                    }
                }
                if (blt.Pos3[j].X != 9999f)
                {
                    distX = MathHelper.Distance(blt.Pos3[j].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos3[j].Y, _pos.Y);
                    if (!blt.IsStorm3[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos3[j]);
                        blt.IsStorm3[j] = true;
                    }
                }
            }
        }

        void Draw_NoHp0_IsLastOutScreen()
        {
            // The final Pos1 entry is the only one tested while the enemy lives. Pos2 and Pos3
            // play no part in IsLastChk.
            V2Temp = blt.Pos1[blt.Pos1.Length - 1];
            IsLastChk(V2Temp);
        }
    }    
}
