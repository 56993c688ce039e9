/*
 * Runs one boss bullet pattern held in a BltMov007 and changes what each Draw call does once the
 * enemy's HP reaches zero. While the enemy lives, the last bullet in the grid goes to IsLastChk.
 * After HP zero, the first call gathers nearby bullets into storm.StormPos, and later calls draw
 * storm and breakFA while two elapsed-time counters grow. Init must run before Draw, and IsOver
 * stops all later work.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P1_Blt3;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl.P1_Blt3
{
    public class Blt1_1 : BltBase, IBlt
    {
        public BltMov007 blt = new BltMov007();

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
                // Collection happens only on the first HP-zero frame. breakFA.ListPos is given the
                // same list object as storm.StormPos, so both work from the bullets gathered here.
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
                // A counter stops growing once it reaches its limit, so it can pass the limit by
                // at most one TElps. For example, with a limit of 1.0 and a TElps of 0.4, it reads
                // 0.4, then 0.8, then 1.2.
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
            // A bomb defense field gathers bullets around the player's position into
            // storm.BombPos, separately from the HP-zero list.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                blt.Draw(_enyPos, _isHp0);
            }
            // Either counter reaching its limit ends the pattern, and the IsOver guard at the top
            // of Draw then skips every later call.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.V2Pos == null) return;
            for (int j = 0; j < blt.V2Pos.GetLength(0); j++)
            {
                for (int i = 0; i < blt.V2Pos.GetLength(1); i++)
                {
                    // Cells whose X equals 9999f are skipped. The HP-zero pass and the bomb pass
                    // share the same IsStorm flags, so each bullet is added once, to at most one
                    // list.
                    if (blt.V2Pos[j, i].X == 9999f)
                    {
                        continue;
                    }
                    distX = MathHelper.Distance(blt.V2Pos[j, i].X, _pos.X);
                    distY = MathHelper.Distance(blt.V2Pos[j, i].Y, _pos.Y);
                    if (!blt.IsStorm[j, i] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.V2Pos[j, i]);
                        blt.IsStorm[j, i] = true;
                    }
                }
            }
        }

        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.V2Pos == null) return;
            // The element in the last row and last column is the one passed to IsLastChk.
            V2Temp = blt.V2Pos[blt.V2Pos.GetLength(0) - 1, blt.V2Pos.GetLength(1) - 1];
            IsLastChk(V2Temp);
        }
    }    
}
