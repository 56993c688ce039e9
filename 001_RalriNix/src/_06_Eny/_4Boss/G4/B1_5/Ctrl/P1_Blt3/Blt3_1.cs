/*
 * Per-frame controller for a single G1_BossBlt_5_L object holding thirty-nine models, model01 to
 * model39, each with its own IsStorm flag array and all typed as G1_BossBlt_4_L_BltModel. Draw
 * takes the same path each frame. On hp0 there is a one-time collection of nearby model positions
 * into storm.StormPos, then storm and breakFA drawing under a countdown. While alive there is a
 * check of model01's last position instead. During a defense field it collects around
 * Game1.Braver.PReal into storm.BombPos, then runs blt1.Draw_Boss under the blt counter and
 * finally the IsOver latch.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt3;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P1_Blt3
{
    /// <summary>
    /// Blt_05_LR
    /// </summary>
    public class Blt3_1 : BltBase, IBlt
    {
        /// <summary>
        /// The only blt object here; both collection loops and the alive-state check read its
        /// models.
        /// </summary>
        public G1_BossBlt_5_L blt1 = new G1_BossBlt_5_L();


        public Blt3_1() { }


        public void Init()
        {
            BaseInit();

            //-----------------------------

            blt1.Init();
        }



        /// <summary>
        /// Returns at once after IsOver latches, so no drawing or counting happens afterwards.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;


            if (_isHp0)
            {
                #region 装弾
                // First hp0 frame only: StormPos is filled, passed to breakFA.ListPos and
                // IsLoadPos is set, so storm drawing begins on the next frame.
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
                // Counters advance only on hp0 frames and stop once at their limits; e.g. limit 4
                // with TElps 1 takes four frames.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                #endregion
            }


            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }


            #region 防御フィールドだ
            // Runs on alive and hp0 frames alike, and the shared flags keep any position already
            // in StormPos out of BombPos.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            #endregion
            

			#region 弾発射
			// Checked after the counters move, so on the frame the blt counter hits its limit
			// Draw_Boss is skipped and IsOver is set below.
			if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
			{
                blt1.Draw_Boss(_enyPos, _isHp0);
			}
            #endregion


            #region 弾終了 ＆ ストーム終了 終了
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
            #endregion
        }

        /// <summary>
        /// The index range comes from model01.Pos.Length and is applied to all thirty-nine models,
        /// so each of their Pos and flag arrays must be at least that long; only model01 is
        /// null-checked. For each i the models are tested in order 01 to 39. With a length of 3, up
        /// to 117 positions are examined per call and the list grows index by index.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (this.blt1 == null) return;
            if (this.blt1.model01.Pos == null) return;


            for (int i = 0; i < this.blt1.model01.Pos.Length; i++)
            {
                var pos = this.blt1.model01.Pos[i];


                //左
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model01, _pos, this.blt1.IsStorm01, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model02, _pos, this.blt1.IsStorm02, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model03, _pos, this.blt1.IsStorm03, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model04, _pos, this.blt1.IsStorm04, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model05, _pos, this.blt1.IsStorm05, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model06, _pos, this.blt1.IsStorm06, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model07, _pos, this.blt1.IsStorm07, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model08, _pos, this.blt1.IsStorm08, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model09, _pos, this.blt1.IsStorm09, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model10, _pos, this.blt1.IsStorm10, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model11, _pos, this.blt1.IsStorm11, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model12, _pos, this.blt1.IsStorm12, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model13, _pos, this.blt1.IsStorm13, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model14, _pos, this.blt1.IsStorm14, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model15, _pos, this.blt1.IsStorm15, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model16, _pos, this.blt1.IsStorm16, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model17, _pos, this.blt1.IsStorm17, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model18, _pos, this.blt1.IsStorm18, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model19, _pos, this.blt1.IsStorm19, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model20, _pos, this.blt1.IsStorm20, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model21, _pos, this.blt1.IsStorm21, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model22, _pos, this.blt1.IsStorm22, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model23, _pos, this.blt1.IsStorm23, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model24, _pos, this.blt1.IsStorm24, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model25, _pos, this.blt1.IsStorm25, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model26, _pos, this.blt1.IsStorm26, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model27, _pos, this.blt1.IsStorm27, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model28, _pos, this.blt1.IsStorm28, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model29, _pos, this.blt1.IsStorm29, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model30, _pos, this.blt1.IsStorm30, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model31, _pos, this.blt1.IsStorm31, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model32, _pos, this.blt1.IsStorm32, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model33, _pos, this.blt1.IsStorm33, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model34, _pos, this.blt1.IsStorm34, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model35, _pos, this.blt1.IsStorm35, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model36, _pos, this.blt1.IsStorm36, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model37, _pos, this.blt1.IsStorm37, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model38, _pos, this.blt1.IsStorm38, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model39, _pos, this.blt1.IsStorm39, i, _listP, _dist);
            }
        }

        /// <summary>
        /// Skips a position whose X is 9999. Otherwise it adds the position when its flag is false
        /// and IsInStorm accepts its per-axis distances from _pos with _dist, then sets the flag so
        /// later calls never add it again.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(G1_BossBlt_5_L _blt,
            G1_BossBlt_4_L_BltModel _model, Vector2 _pos, bool[] _IsStorm, int i, List<Vector2> _listP, float _dist)
        {
            #region 弾があれ違い描画なら
            if (_model.Pos[i].X != 9999)
            {
                distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
                distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);

                if (!_IsStorm[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_model.Pos[i]);
                    _IsStorm[i] = true;
                }
            }
            #endregion
        }


        /// <summary>
        /// Only model01's last position is checked; the other thirty-eight models are not.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = this.blt1.model01.Pos[this.blt1.model01.Pos.Length - 1];

            IsLastChk(V2Temp);
        }
    }
}
