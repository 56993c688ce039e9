/*
 * Per-frame controller for one blt object, driven by Draw. While the enemy lives, it passes the
 * last V2Pos entry to IsLastChk. Once _isHp0 is true, it collects nearby V2Pos entries into
 * storm.StormPos once, then draws storm and breakFA while two elapsed-time counters run to their
 * limits. During a defense field it also collects entries near Game1.Braver.PReal into
 * storm.BombPos, and IsOver latches when either counter is done.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt3;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P1_Blt3
{
    /// <summary>
    /// Blt_01
    /// </summary>
    public class Blt1_1 : BltBase, IBlt
    {
        public BltMov007 blt = new BltMov007();

        public Blt1_1() { }

   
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
                // Only the first hp0 frame builds StormPos and sets IsLoadPos, so storm and
                // breakFA are first drawn on the next frame, not on the frame the list is built.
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
                // Each counter grows by TElps per hp0 frame until it reaches its limit; e.g. with
                // limit 3 and TElps 1 it reads 1, 2, 3 and then holds.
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
            // Tested after the counters advance, so on the frame the blt counter hits its limit
            // blt.Draw is skipped and IsOver is set just below.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);
            #endregion


            #region 弾終了 ＆ ストーム終了 終了
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
            #endregion
        }


        /// <summary>
        /// Adds each V2Pos entry whose X is not 9999, whose IsStorm flag is false and which
        /// IsInStorm accepts for its per-axis distances from _pos with _dist. Setting the flag
        /// means the enemy-centred call and the PReal-centred call never add the same entry twice.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (this.blt == null) return;
            if (this.blt.V2Pos == null) return;


            //枠分
            for (int i = 0; i < this.blt.V2Pos.GetLength(0); i++)
            {
                for (int k = 0; k < this.blt.V2Pos.GetLength(1); k++)
                {
                    var pos = this.blt.V2Pos[i, k];
 
 
                    //弾があれ違い描画なら
                    if (this.blt.V2Pos[i, k].X != 9999)
                    {
                        distX = MathHelper.Distance(this.blt.V2Pos[i, k].X, _pos.X);
                        distY = MathHelper.Distance(this.blt.V2Pos[i, k].Y, _pos.Y);

                        if (!this.blt.IsStorm[i, k] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(this.blt.V2Pos[i, k]);

                            this.blt.IsStorm[i, k] = true;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Checks only the entry in the last row and last column of V2Pos.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (this.blt == null) return;
            if (this.blt.V2Pos == null) return;


            V2Temp = this.blt.V2Pos[
                this.blt.V2Pos.GetLength(0) - 1,
                this.blt.V2Pos.GetLength(1) - 1];


            IsLastChk(V2Temp);
        }
    }
}
