/*
 * Per-frame controller that runs two blt objects side by side, blt1 of type G1_BossBlt_4_L and
 * blt2 of type G1_BossBlt_4_R. Each holds fifteen models, model01 to model15, with matching
 * IsStorm01 to IsStorm15 flag arrays. Both objects are initialised and drawn in left-then-right
 * order. Draw handles the hp0 collection into storm.StormPos, the storm and breakFA countdown, the
 * defense-field collection into storm.BombPos and the IsOver latch. The alive-state check looks
 * only at blt1.model01's last position.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt3;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P1_Blt3
{
    /// <summary>
    /// Blt_04_LR
    /// </summary>
    public class Blt2 : BltBase, IBlt
    {
        public G1_BossBlt_4_L blt1 = new G1_BossBlt_4_L();
        public G1_BossBlt_4_R blt2 = new G1_BossBlt_4_R();


        public Blt2() { }


      
        public void Init()
        {
            BaseInit();

            //-----------------------------

            blt1.Init();
            blt2.Init();
        }



        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;


            if (_isHp0)
            {
                #region 装弾
                // Only the first hp0 frame collects. Afterwards IsLoadPos routes every call to the
                // drawing branch, which stops once the storm counter reaches its limit.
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
                // Counters advance only on hp0 frames and stop once at or past their limits; e.g.
                // limit 3 with TElps 1 reads 1, 2, 3 and then holds.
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
            // Both objects draw under the same blt counter, so they stop on the same frame.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                blt1.Draw_Boss(_enyPos, _isHp0);
                blt2.Draw_Boss(_enyPos, _isHp0);
            }
            #endregion


            #region 弾終了 ＆ ストーム終了 終了
            // Either limit alone is enough to latch IsOver.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
            #endregion
        }

        /// <summary>
        /// The index range comes from blt1.model01.Pos.Length and is used for all thirty models, so
        /// every model's Pos and flag array must be at least that long; only model01 of each side
        /// is null-checked. For each i it tests the fifteen left models, then the fifteen right
        /// ones. With a length of 2 the list order is left model01[0] to model15[0], right
        /// model01[0] to model15[0], then the same for index 1.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (this.blt1 == null) return;
            if (this.blt1.model01.Pos == null) return;

            if (this.blt2 == null) return;
            if (this.blt2.model01.Pos == null) return;


            for (int i = 0; i < this.blt1.model01.Pos.Length; i++)
            {
                var pos = this.blt1.model01.Pos[i];


                //左
                Draw_Hp0_StormColl_Sub(blt1, blt1.model01, _pos, blt1.IsStorm01, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model02, _pos, blt1.IsStorm02, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model03, _pos, blt1.IsStorm03, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model04, _pos, blt1.IsStorm04, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model05, _pos, blt1.IsStorm05, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model06, _pos, blt1.IsStorm06, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model07, _pos, blt1.IsStorm07, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model08, _pos, blt1.IsStorm08, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model09, _pos, blt1.IsStorm09, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model10, _pos, blt1.IsStorm10, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model11, _pos, blt1.IsStorm11, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model12, _pos, blt1.IsStorm12, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model13, _pos, blt1.IsStorm13, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model14, _pos, blt1.IsStorm14, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model15, _pos, blt1.IsStorm15, i, _listP, _dist);



                pos = this.blt2.model01.Pos[i];


                //右
                Draw_Hp0_StormColl_Sub(blt2, blt2.model01, _pos, blt2.IsStorm01, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model02, _pos, blt2.IsStorm02, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model03, _pos, blt2.IsStorm03, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model04, _pos, blt2.IsStorm04, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model05, _pos, blt2.IsStorm05, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model06, _pos, blt2.IsStorm06, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model07, _pos, blt2.IsStorm07, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model08, _pos, blt2.IsStorm08, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model09, _pos, blt2.IsStorm09, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model10, _pos, blt2.IsStorm10, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model11, _pos, blt2.IsStorm11, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model12, _pos, blt2.IsStorm12, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model13, _pos, blt2.IsStorm13, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model14, _pos, blt2.IsStorm14, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model15, _pos, blt2.IsStorm15, i, _listP, _dist);
            }
        }

        /// <summary>
        /// Tests one model at index i. An X of 9999 skips it; otherwise it is added when its flag
        /// is false and IsInStorm accepts its distances from _pos, and the flag then blocks it from
        /// any later collection. The _blt argument selects this overload.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(G1_BossBlt_4_L _blt,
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
        /// Same body as the overload above; this one is chosen by a G1_BossBlt_4_R argument, while
        /// the model is still taken as G1_BossBlt_4_L_BltModel.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(G1_BossBlt_4_R _blt,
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
        /// Only blt1.model01's last position decides the alive-state check; blt2 is not consulted.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = this.blt1.model01.Pos[this.blt1.model01.Pos.Length - 1];

            IsLastChk(V2Temp);
        }
    }
}
