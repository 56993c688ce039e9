/*
 * Per-frame controller for a BltMov022_Old object whose positions sit in three parallel arrays,
 * Pos1, Pos2 and Pos3, each with its own IsStorm flag array. Draw runs in a fixed order. On hp0 it
 * collects into storm.StormPos near the enemy once, then draws storm and breakFA while the
 * counters run. While alive it does the last-entry check instead. Then come the collection near
 * Game1.Braver.PReal into storm.BombPos during a defense field, blt.Draw while the blt counter is
 * under its limit, and the IsOver latch.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt3;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P1_Blt3
{
    /// <summary>
    /// Blt_02_L
    /// </summary>
    public class Blt1_2 : BltBase, IBlt
    {
        BltMov022_Old blt = new BltMov022_Old();

        public Blt1_2() { }


        public void Init()
        {
            BaseInit();

            //-----------------------------

            blt.Init();
        }



        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;


            if (_isHp0)
            {
                #region 装弾
                // First hp0 frame only: builds StormPos, hands it to breakFA and sets IsLoadPos,
                // so drawing starts on the following frame.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
					breakFA.ListPos = storm.StormPos;
					storm.IsLoadPos = true;
                }
                #endregion

                #region ストームの描画
                else
                {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
						breakFA.Draw();
                    }
                }
                #endregion


                #region いのちカウント＋
                // A counter only grows while below its limit, so it ends at most one TElps step
                // past it.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }

                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                #endregion
            }



            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }


            #region 防御フィールドだ
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            #endregion

            #region 弾発射
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);
            #endregion


            #region 弾終了 ＆ ストーム終了 終了
            // Whichever counter reaches its limit first ends the object, and Draw then returns at
            // its first line.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
            #endregion
        }

        /// <summary>
        /// Walks i from 0 to BNum - 1 and tests Pos1[i], Pos2[i] and Pos3[i] in that order, so the
        /// list grows index by index; with BNum 2 the order is Pos1[0], Pos2[0], Pos3[0], Pos1[1],
        /// Pos2[1], Pos3[1]. All three arrays and their flag arrays must hold at least BNum
        /// entries.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (this.blt == null) return;
            if (this.blt.Pos1 == null) return;
            if (this.blt.Pos2 == null) return;
            if (this.blt.Pos3 == null) return;


            for (int i = 0; i < this.blt.BNum; i++)
            {
                var pos = this.blt.Pos1[i];

                #region 弾があれ違い描画なら
                // An entry with X equal to 9999 is skipped. Otherwise it is added only if its flag
                // is false and IsInStorm accepts the distances, and the flag then keeps it out of
                // every later collection, the BombPos one included.
                if (this.blt.Pos1[i].X != 9999)
                {
                    distX = MathHelper.Distance(this.blt.Pos1[i].X, _pos.X);
                    distY = MathHelper.Distance(this.blt.Pos1[i].Y, _pos.Y);
                    if (!this.blt.IsStorm1[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(this.blt.Pos1[i]);
                        this.blt.IsStorm1[i] = true;
                    }
                }
                #endregion


                #region 弾があれ違い描画なら
                if (this.blt.Pos2[i].X != 9999)
                {
                    distX = MathHelper.Distance(this.blt.Pos2[i].X, _pos.X);
                    distY = MathHelper.Distance(this.blt.Pos2[i].Y, _pos.Y);
                    if (!this.blt.IsStorm2[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(this.blt.Pos2[i]);
                        this.blt.IsStorm2[i] = true;
                    }
                }
                #endregion


                #region 弾があれ違い描画なら
                if (this.blt.Pos3[i].X != 9999)
                {
                    distX = MathHelper.Distance(this.blt.Pos3[i].X, _pos.X);
                    distY = MathHelper.Distance(this.blt.Pos3[i].Y, _pos.Y);
                    if (!this.blt.IsStorm3[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(this.blt.Pos3[i]);
                        this.blt.IsStorm3[i] = true;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Uses the last entry of Pos1 alone; Pos2 and Pos3 play no part in this check.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = this.blt.Pos1[this.blt.Pos1.Length - 1];

            IsLastChk(V2Temp);
        }
    }
}
