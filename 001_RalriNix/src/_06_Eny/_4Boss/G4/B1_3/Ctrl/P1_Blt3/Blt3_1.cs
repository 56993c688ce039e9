/*
 * Boss bullet controller for one pattern, blt1, whose sweep covers thirty-nine models, each with a
 * Pos array and a matching IsStorm flag array. Draw runs the same per-frame sequence as the other
 * controllers here. On the first HP-zero frame, bullets near the boss are gathered into StormPos
 * for the storm and break effects. Bullets within the bomb's defense field around the player go
 * into BombPos, and IsOver is set when either timer ends.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl.P1_Blt3
{
    public class Blt3_1 : BltBase, IBlt
    {

        /// <summary>
        /// The single pattern this controller owns; Init sets it up and Draw draws it.
        /// </summary>
        public Blt.P1_Blt3.G1_BossBlt_5_L blt1 = new Blt.P1_Blt3.G1_BossBlt_5_L();

        public void Init()
        {
            // BaseInit runs first so the shared storm, effect and timer state is set before the
            // pattern.
            BaseInit();

            blt1.Init();
        }

        //------------------------------------------------------------------------------------------
        // 描画
        //------------------------------------------------------------------------------------------
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // After either timer reaches its limit, every later call returns here at once.
            if (IsOver) return;

            if (_isHp0)
            {
                // StormPos is filled only on the first HP-zero frame, because IsLoadPos is set
                // right after. The storm and break effects read that one list from then on.
                if (storm.IsLoadPos == false)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    // 嵐演出
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // ガードフィールドの寿命
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                // The timers stop growing once at their limits; IsOver is set in this same call
                // when one is reached.
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            // The player-centred sweep uses Storm_Small and appends to BombPos, skipping any
            // bullet already flagged.
            if (MovTimeHlp.IsBeginDefenseField(
                Game1.Braver.Bomb.IsBegin,
                Cfg.eBombType))
                Draw_Hp0_StormColl(
                    Game1.Braver.PReal,
                    Game1.Storm_Small,
                    storm.BombPos);

            // Bullets draw only while the bullet timer is below its limit.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                blt1.Draw_Boss(_enyPos, _isHp0);
            }

            // --------------------------------------
            // 抹消処理
            // --------------------------------------
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        //------------------------------------------------------------------------------------------
        // 画像ごと描画方法
        //------------------------------------------------------------------------------------------
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // The loop bound is model01's Pos length, so models 02 through 39 need Pos and flag
            // arrays at least that long. For a bound of 12, indexes 0 to 11 are read in all
            // thirty-nine models.
            if (blt1 == null) return;
            if (blt1.model01.Pos == null) return;
            
            // --------------------------------------
            // 特定距離に入った弾を削除
            // --------------------------------------
            for (int i = 0; i < blt1.model01.Pos.Length; i++)
            {
                // For each index, the models are tested in order 01 to 39, so _listP is grouped by
                // index first and then by model.
                Vector2 pos = blt1.model01.Pos[i];

                // ↙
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

                Draw_Hp0_StormColl_Sub(blt1, blt1.model16, _pos, blt1.IsStorm16, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model17, _pos, blt1.IsStorm17, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model18, _pos, blt1.IsStorm18, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model19, _pos, blt1.IsStorm19, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model20, _pos, blt1.IsStorm20, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model21, _pos, blt1.IsStorm21, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model22, _pos, blt1.IsStorm22, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model23, _pos, blt1.IsStorm23, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model24, _pos, blt1.IsStorm24, i, _listP, _dist);

                Draw_Hp0_StormColl_Sub(blt1, blt1.model25, _pos, blt1.IsStorm25, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model26, _pos, blt1.IsStorm26, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model27, _pos, blt1.IsStorm27, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model28, _pos, blt1.IsStorm28, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model29, _pos, blt1.IsStorm29, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model30, _pos, blt1.IsStorm30, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model31, _pos, blt1.IsStorm31, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model32, _pos, blt1.IsStorm32, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model33, _pos, blt1.IsStorm33, i, _listP, _dist);

                Draw_Hp0_StormColl_Sub(blt1, blt1.model34, _pos, blt1.IsStorm34, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model35, _pos, blt1.IsStorm35, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model36, _pos, blt1.IsStorm36, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model37, _pos, blt1.IsStorm37, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model38, _pos, blt1.IsStorm38, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model39, _pos, blt1.IsStorm39, i, _listP, _dist);
            }
        }
        /// <summary>
        /// Tests one bullet and skips it when its X is 9999. Otherwise it is caught once IsInStorm
        /// accepts the absolute X and Y gaps against _dist. A caught bullet is appended and flagged
        /// in place, so it is never caught again.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(
            Blt.P1_Blt3.G1_BossBlt_5_L _blt, Blt.P1_Blt3.G1_BossBlt_4_L_BltModel _model,
            Vector2 _pos, bool[] _IsStorm, int i, List<Vector2> _listP, float _dist)
        {
            // すでに出ているか
            if (!(_model.Pos[i].X == 9999))
            {
                // 距離を記憶
                distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
                distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);
                if (!_IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    // 指定した距離に入っていた場合はリストに記憶
                    _listP.Add(_model.Pos[i]);
                    _IsStorm[i] = true;
                }
            }
        }
        /// <summary>
        /// Only model01's last slot is checked; for example, a Pos length of 12 checks Pos[11].
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = blt1.model01.Pos[blt1.model01.Pos.Length - 1];
            IsLastChk(V2Temp);
        }
    }
}
