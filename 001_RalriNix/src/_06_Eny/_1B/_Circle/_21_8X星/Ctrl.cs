/*
 * Drives the eight-lane pattern through one Draw call per frame. While the enemy lives, it moves
 * the bullets and ends the pattern based on the last group. After zero HP, it collects bullets
 * near the enemy into storm.StormPos as gems, then plays the storm and breakFA effects. Two timers
 * count up after zero HP: one stops the bullets and one stops the storm, and either one reaching
 * its limit ends the pattern. A bomb defense field clears bullets around the player into
 * storm.BombPos, whatever the HP.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._1B._Circle._21_8X星
{
    public class Ctrl : BltBase, IBlt
    {
        #region 成员
        Blt blt;
        /// <summary>
        /// Holds the last group's lane 1 position for the end check.
        /// </summary>
        Vector2 v2Tmp;
        #endregion 成员

        public Ctrl()
        {
            blt = new Blt();
        }

        /// <summary>
        /// For Level.Next
        /// </summary>
        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once IsOver is set, Draw returns at once on every later call.
            if (IsOver) return;

            if (_isHp0)
            {
                // The enemy-centered clear runs only on the first zero-HP frame. Later frames just
                // draw the storm and breakFA while the storm timer runs.
                if (!storm.IsLoadPos)
                {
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
                // Each timer adds MovTimeHlp.TElps per frame and stops growing at its limit.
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
            // The bomb check uses the player's position and a separate list, so it can clear
            // bullets even while the enemy lives.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);


            // Bullets keep moving and drawing after zero HP until the bullet timer reaches its
            // limit.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;

            // Whichever timer reaches its limit first ends the pattern.
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;

        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.Pos1 == null) return;
            for (int i = 0; i < blt.Pos1.Length; i++)
            {
                // Pos1 alone decides whether the group is placed, because Blt sets all eight lanes
                // together.
                if (blt.Pos1[i].X == 9999) continue;
                distX = MathHelper.Distance(blt.Pos1[i].X, _pos.X);
                distY = MathHelper.Distance(blt.Pos1[i].Y, _pos.Y);
                // A lane that is already flagged is never collected again, so each bullet gives at
                // most one gem and one list entry.
                if (!blt.IsStorm1[i] && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt.Pos1[i]); blt.IsStorm1[i] = true; Game1.score.AddGem(1); }

                distX = MathHelper.Distance(blt.Pos2[i].X, _pos.X);
                distY = MathHelper.Distance(blt.Pos2[i].Y, _pos.Y);
                if (!blt.IsStorm2[i] && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt.Pos2[i]); blt.IsStorm2[i] = true; Game1.score.AddGem(1); }

                distX = MathHelper.Distance(blt.Pos3[i].X, _pos.X);
                distY = MathHelper.Distance(blt.Pos3[i].Y, _pos.Y);
                if (!blt.IsStorm3[i] && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt.Pos3[i]); blt.IsStorm3[i] = true; Game1.score.AddGem(1); }

                distX = MathHelper.Distance(blt.Pos4[i].X, _pos.X);
                distY = MathHelper.Distance(blt.Pos4[i].Y, _pos.Y);
                if (!blt.IsStorm4[i] && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt.Pos4[i]); blt.IsStorm4[i] = true; Game1.score.AddGem(1); }

                distX = MathHelper.Distance(blt.Pos5[i].X, _pos.X);
                distY = MathHelper.Distance(blt.Pos5[i].Y, _pos.Y);
                if (!blt.IsStorm5[i] && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt.Pos5[i]); blt.IsStorm5[i] = true; Game1.score.AddGem(1); }

                distX = MathHelper.Distance(blt.Pos6[i].X, _pos.X);
                distY = MathHelper.Distance(blt.Pos6[i].Y, _pos.Y);
                if (!blt.IsStorm6[i] && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt.Pos6[i]); blt.IsStorm6[i] = true; Game1.score.AddGem(1); }

                distX = MathHelper.Distance(blt.Pos7[i].X, _pos.X);
                distY = MathHelper.Distance(blt.Pos7[i].Y, _pos.Y);
                if (!blt.IsStorm7[i] && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt.Pos7[i]); blt.IsStorm7[i] = true; Game1.score.AddGem(1); }

                distX = MathHelper.Distance(blt.Pos8[i].X, _pos.X);
                distY = MathHelper.Distance(blt.Pos8[i].Y, _pos.Y);
                if (!blt.IsStorm8[i] && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt.Pos8[i]); blt.IsStorm8[i] = true; Game1.score.AddGem(1); }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt.Pos1 == null) return;
            // The last group's lane 1 reads 9999 until that group launches, so the end check waits
            // for the final group.
            v2Tmp = blt.Pos1[blt.Pos1.Length - 1];
            if (v2Tmp.X == 9999) return;
            base.IsOver = ChkLastOutScreen.Chk500(v2Tmp);
        }
    }
}
