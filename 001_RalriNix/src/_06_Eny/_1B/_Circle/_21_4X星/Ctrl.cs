/*
 * Drives the four-lane pattern through one Draw call per frame. While the enemy lives, it moves
 * the bullets and watches the last group to decide when the pattern ends. After zero HP, it turns
 * bullets near the enemy into storm gems, plays the storm effects and counts up two timers. A bomb
 * defense field clears bullets around the player into a separate list, at any HP. The two
 * constructors choose either the default group count and speed or given values.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._1B._Circle._21_4X星
{
    public class Ctrl : BltBase, IBlt
    {
        #region 成员
        Blt blt;
        Vector2 v2Tmp;
        #endregion

        public Ctrl()
        {
            blt = new Blt();
        }
        /// <summary>
        /// Passes the group count and speed on to Blt. Because the end check watches the last
        /// group, this count also decides when the pattern can end.
        /// </summary>
        public Ctrl(int _bNum, float _bSpd)
        {
            blt = new Blt(_bNum, _bSpd);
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
                // The enemy-centered clear runs once, on the first zero-HP frame. IsLoadPos then
                // keeps later frames to drawing the storm and breakFA.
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
                // Each timer grows by MovTimeHlp.TElps per frame until its limit. Reaching either
                // limit sets IsOver at the end of Draw.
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
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);


            // Bullets keep moving and drawing after zero HP until the bullet timer reaches its
            // limit.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;

        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if(blt == null) return;
            if (blt.Pos1 == null) return;
            for (int i = 0; i < blt.Pos1.Length; i++)
            {
                // A group that is not yet placed is skipped as a whole, since Blt places all four
                // lanes at once.
                if (blt.Pos1[i].X == 9999) continue;
                distX = MathHelper.Distance(blt.Pos1[i].X, _pos.X);
                distY = MathHelper.Distance(blt.Pos1[i].Y, _pos.Y);
                // Each lane is checked on its own. A hit adds the position to the list, sets the
                // flag so the bullet is not collected twice, and adds one gem.
                if (!blt.IsStorm1[i] && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt.Pos1[i]); blt.IsStorm1[i] = true;Game1.score.AddGem(1); }

                distX = MathHelper.Distance(blt.Pos2[i].X, _pos.X);
                distY = MathHelper.Distance(blt.Pos2[i].Y, _pos.Y);
                if (!blt.IsStorm2[i] && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt.Pos2[i]); blt.IsStorm2[i] = true; Game1.score.AddGem(1); }

                distX = MathHelper.Distance(blt.Pos3[i].X, _pos.X);
                distY = MathHelper.Distance(blt.Pos3[i].Y, _pos.Y);
                if (!blt.IsStorm3[i] && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt.Pos3[i]); blt.IsStorm3[i] = true; Game1.score.AddGem(1); }

                distX = MathHelper.Distance(blt.Pos4[i].X, _pos.X);
                distY = MathHelper.Distance(blt.Pos4[i].Y, _pos.Y);
                if (!blt.IsStorm4[i] && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt.Pos4[i]); blt.IsStorm4[i] = true; Game1.score.AddGem(1); }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt.Pos1 == null) return;
            // Only lane 1 of the last group is tested. It reads 9999 until that group is placed,
            // so the end check waits for the last launch.
            v2Tmp = blt.Pos1[blt.Pos1.Length - 1];
            if (v2Tmp.X == 9999) return;
            base.IsOver = ChkLastOutScreen.Chk500(blt.Pos1[blt.Pos1.Length - 1]);
        }
    }
}
