/*
 * Runs the ring pattern's life cycle through one Draw call per frame. While the enemy lives, it
 * moves the bullets and watches the last slot to decide when the pattern ends. Once HP is zero, it
 * turns bullets near the enemy into storm gems, plays the storm effects and counts up two timers.
 * When either timer reaches its limit, IsOver is set. Init resets both the base state and the
 * bullets, and it must come before Draw.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._1B._Circle._20_奇偶360_2
{
    public class Ctrl : BltBase, IBlt
    {
        #region 成员
        Blt blt;
        /// <summary>
        /// Indices of the last ring and its last slot. They are recomputed each frame into these
        /// fields.
        /// </summary>
        int tmpI, tmpJ;
        #endregion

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
            if (IsOver) return;

            if (_isHp0)
            {
                // On the first zero-HP frame, every bullet near the enemy is collected into
                // storm.StormPos once and that list is given to breakFA. Later frames only draw
                // the storm and breakFA.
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
                // Each timer grows by MovTimeHlp.TElps per frame until it reaches its limit.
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
            // While a bomb's defense field is active, bullets around the player are also cleared
            // into storm.BombPos, at any HP.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);


            // Bullets keep moving and drawing after zero HP until the bullet timer reaches its
            // limit.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;

        }

        /// <summary>
        /// Scans the placed slots of the used half of each ring that are not yet cleared. Each hit
        /// gives a gem and sets its storm flag.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.Pos == null) return;
            for (int i = 0; i < blt.Pos.GetLength(0); i++)
            {
                for (int j = 0; j < blt.Pos.GetLength(1); j++)
                {
                    if (blt.Pos[i, j].X == 9999 || blt.IsStorm[i, j]) continue;
                    // Only slots whose parity matches the ring are ever moved. Ring 3 keeps slot 5
                    // and skips slot 4, which stays still at its spawn point.
                    if (i % 2 != j % 2) continue;
                    distX = MathHelper.Distance(blt.Pos[i, j].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos[i, j].Y, _pos.Y);
                    if (IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt.Pos[i, j]); blt.IsStorm[i, j] = true; Game1.score.AddGem(1); }
                }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt.Pos == null) return;
            tmpI = blt.Pos.GetLength(0) - 1;
            tmpJ = blt.Pos.GetLength(1) - 1;
            // The last slot stays 9999 until the last ring is placed, so the end check waits for
            // that final launch.
            if (blt.Pos[tmpI, tmpJ].X == 9999) return;
            base.IsOver = ChkLastOutScreen.Chk500(blt.Pos[tmpI, tmpJ]);
        }
    }
}
