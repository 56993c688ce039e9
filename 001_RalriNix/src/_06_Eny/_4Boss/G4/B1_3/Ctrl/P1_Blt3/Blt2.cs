/*
 * Boss bullet controller for two patterns, blt1 and blt2, swept over fifteen models each, where
 * every model has a Pos array and a matching IsStorm flag array. Draw follows the same per-frame
 * sequence as the other controllers here. On the first HP-zero frame, bullets near the boss go
 * into StormPos, which breakFA then shares, and the storm effects play while two timers run. A
 * bomb's defense field sweeps bullets near the player into BombPos, bullets draw until the bullet
 * timer ends, and IsOver is set when either timer ends.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl.P1_Blt3
{
    public class Blt2 : BltBase, IBlt
    {

        /// <summary>
        /// Both patterns are set up together in Init and drawn together in Draw.
        /// </summary>
        public Blt.P1_Blt3.G1_BossBlt_4_L blt1 = new Blt.P1_Blt3.G1_BossBlt_4_L();
        public Blt.P1_Blt3.G1_BossBlt_4_R blt2 = new Blt.P1_Blt3.G1_BossBlt_4_R();

        public void Init()
        {
            // BaseInit runs first so the shared storm, effect and timer state is set before either
            // pattern.
            BaseInit();

            blt1.Init();
            blt2.Init();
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
                // The gather runs once, guarded by IsLoadPos, and breakFA receives the same list
                // object, so the effects start on the following frame.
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
                // Each timer grows only while below its limit, so it passes the limit by less than
                // one TElps step.
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            // This runs even while HP remains. Bullets already flagged by the boss sweep are not
            // added to BombPos again.
            if (MovTimeHlp.IsBeginDefenseField(
                Game1.Braver.Bomb.IsBegin,
                Cfg.eBombType))
                Draw_Hp0_StormColl(
                    Game1.Braver.PReal,
                    Game1.Storm_Small,
                    storm.BombPos);

            // Both patterns share the bullet timer, so they stop drawing on the same frame.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                blt1.Draw_Boss(_enyPos, _isHp0);
                blt2.Draw_Boss(_enyPos, _isHp0);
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
            // The loop bound comes from blt1.model01.Pos alone, so every other model of both
            // patterns needs a non-null Pos and flag array at least that long. For a bound of 20,
            // indexes 0 to 19 are read in all thirty models.
            if (blt1 == null) return;
            if (blt1.model01.Pos == null) return;
            if (blt2 == null) return;
            if (blt2.model01.Pos == null) return;

            // --------------------------------------
            // 特定距離に入った弾を削除
            // --------------------------------------
            for (int i = 0; i < blt1.model01.Pos.Length; i++)
            {
                // For each index, blt1's fifteen models are tested before blt2's, so _listP is
                // ordered by index first. Every caught bullet at index 0 comes before any at index
                // 1.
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


                Vector2 pos2 = blt2.model01.Pos[i];
                // ↘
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
        /// Tests one bullet, _model.Pos[i], and skips it when its X is 9999. Otherwise it is caught
        /// when its flag is still false and IsInStorm accepts the absolute X and Y gaps against
        /// _dist. A caught bullet is appended and its flag is set in place, so _IsStorm must be the
        /// array paired with _model.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(
            Blt.P1_Blt3.G1_BossBlt_4_L _blt, Blt.P1_Blt3.G1_BossBlt_4_L_BltModel _model,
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
        /// Overload chosen when the pattern is blt2's type; it does the same test, and its model is
        /// also a G1_BossBlt_4_L_BltModel.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(
            Blt.P1_Blt3.G1_BossBlt_4_R _blt, Blt.P1_Blt3.G1_BossBlt_4_L_BltModel _model,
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
        /// Only blt1.model01's last slot is checked; for example, a Pos length of 20 checks
        /// Pos[19].
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = blt1.model01.Pos[blt1.model01.Pos.Length - 1];
            IsLastChk(V2Temp);
        }
    }
}
