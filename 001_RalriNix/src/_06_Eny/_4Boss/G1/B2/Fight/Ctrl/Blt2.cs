/*
 * Wraps one BltMov02 pattern in the same per-frame life cycle as the other BltBase controllers.
 * Init resets base state and the pattern. While the boss lives, Draw ends the pattern when its
 * last bullet slot leaves the screen. Once HP is zero, Draw turns nearby bullets into storm
 * positions and gems and plays the storm and break effects until a timer sets IsOver. The
 * pattern's bullets live in three-dimensional RealPos and IsStorm arrays of matching shape, and
 * slots whose X is 9999 are passed over.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Ctrl
{
    #region 型1
    public class Blt2 : BltBase,IBlt
    {
        private BltMov02 blt = new BltMov02();

        public Blt2()
        {
        }

        public void Init()
        {
            BaseInit();

            blt.Init();
        }
        /// <summary>
        /// Runs in the same order as the other controllers: one HP-zero sweep, timers advancing on
        /// HP-zero frames, a bomb sweep on any frame, and drawing until the bullet timer reaches
        /// its limit.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        { 
            if (IsOver) return;

            #region _isHp0
            if (_isHp0)
            {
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
            #endregion

            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            #region isHp0_BltDeadCount
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            #endregion

            #region IsOver
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;

            #endregion

        }
        /// <summary>
        /// Visits every [a, b, c] slot of RealPos and reads IsStorm with the same indices, so both
        /// arrays must have the same dimensions. Slots with X of 9999 are skipped. Any other slot
        /// that is not yet flagged and is within _dist is recorded in _listP, flagged and worth one
        /// gem, so repeated calls never count a bullet twice.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.RealPos == null) return;
            for (int a = 0; a < blt.RealPos.GetLength(0); a++)
            {
                Vector2 vA = blt.RealPos[a, 0, 0];
                for (int b = 0; b < blt.RealPos.GetLength(1); b++)
                    for (int c = 0; c < blt.RealPos.GetLength(2); c++)
                    {
                        if (blt.RealPos[a, b, c].X != 9999)
                        {
                            #region Up1
                            distX = MathHelper.Distance(blt.RealPos[a, b, c].X, _pos.X);
                            distY = MathHelper.Distance(blt.RealPos[a, b, c].Y, _pos.Y);

                            if (!blt.IsStorm[a, b, c] && IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.RealPos[a, b, c]);
                                blt.IsStorm[a, b, c] = true;
                                Game1.score.AddGem(1);
                            }
                            #endregion

                        }
                    }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.RealPos == null) return;
            // Treats the slot with the highest index in every dimension as the last bullet. If its
            // X is 9999, IsOver keeps its current value; otherwise Chk300 decides it.
            V2Temp = blt.RealPos[blt.RealPos.GetLength(0) - 1, blt.RealPos.GetLength(1) - 1, blt.RealPos.GetLength(2) - 1];
            if (V2Temp.X == 9999) return;
            IsOver = ChkLastOutScreen.Chk300(V2Temp);
        }

    }
    #endregion
}
