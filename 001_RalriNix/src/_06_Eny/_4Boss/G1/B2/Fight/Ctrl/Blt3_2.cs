/*
 * Runs a BltMov022_Old pattern through the shared boss Draw flow: an off-screen end test while
 * alive, a one-time storm collection with two death timers once HP is zero, and bomb collection
 * around the player. Positions live in three one-dimensional arrays, Pos1, Pos2 and Pos3. Each is
 * paired with its own IsStorm1, IsStorm2 or IsStorm3 flag array, and all are walked together by
 * index.
 */
using System.Collections.Generic;
using RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt.Blt3;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Ctrl
{
    public class Blt3_2 : BltBase, IBlt
    {
        BltMov022_Old blt = new BltMov022_Old();

        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        /// <summary>
        /// Each zero-HP frame advances both death timers; the first one to reach its limit sets
        /// IsOver.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            if (_isHp0)
            {
                #region storm
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big2, storm.StormPos);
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
                #endregion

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

            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            // Bomb collection runs before drawing, so bullets collected this frame are still drawn
            // this frame.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// All three position arrays are null-checked before the loop. The loop runs to BNum rather
        /// than to array lengths, so every Pos and IsStorm array needs at least BNum entries. With
        /// BNum 10, up to 30 bullets are examined per call.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.Pos1 == null) return;
            if (blt.Pos2 == null) return;
            if (blt.Pos3 == null) return;

            for (int i = 0; i < blt.BNum; i++)
            {
                #region substance
                // Entries whose X equals 9999f are skipped; flags set here are never cleared in
                // this class, so each bullet adds one gem at most across all calls.
                if (blt.Pos1[i].X != 9999f)
                {
                    distX = MathHelper.Distance(blt.Pos1[i].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos1[i].Y, _pos.Y);
                    if (!blt.IsStorm1[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos1[i]);
                        blt.IsStorm1[i] = true;
                        Game1.score.AddGem(1);
                    }
                }

                if (blt.Pos2[i].X != 9999f)
                {
                    distX = MathHelper.Distance(blt.Pos2[i].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos2[i].Y, _pos.Y);
                    if (!blt.IsStorm2[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos2[i]);
                        blt.IsStorm2[i] = true;
                        Game1.score.AddGem(1);
                    }
                }

                if (blt.Pos3[i].X != 9999f)
                {
                    distX = MathHelper.Distance(blt.Pos3[i].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos3[i].Y, _pos.Y);
                    if (!blt.IsStorm3[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos3[i]);
                        blt.IsStorm3[i] = true;
                        Game1.score.AddGem(1);
                    }
                }
                #endregion substance
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Only the last element of Pos1 decides the end, e.g. index 9 when Pos1 holds 10; Pos2
            // and Pos3 do not affect it.
            V2Temp = blt.Pos1[blt.Pos1.Length - 1];
            IsOver = AldeRen.ChkLastOutScreen.Chk350(V2Temp);
        }
    }
}
