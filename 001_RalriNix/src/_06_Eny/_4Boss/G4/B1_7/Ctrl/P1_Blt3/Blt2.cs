/*
 * Drives a pair of boss Blt objects, G1_BossBlt_4_L in blt1 and G1_BossBlt_4_R in blt2, whose
 * models 01 to 15 are each scanned with a matching IsStorm array. Draw follows the Hp0 sequence
 * shared with the sibling controllers: a one-time gathering of positions near the enemy into
 * storm.StormPos, then storm and breakFA drawing. Meanwhile, bomb-time gathering around
 * Game1.Braver.PReal fills storm.BombPos. Before Hp0, the end test looks only at blt1.model01.
 * Both objects are drawn through Draw_Boss until the Blt counter reaches its limit, and IsOver
 * stops everything once either counter does.
 */
using RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt3;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl.P1_Blt3
{
    public class Blt2 : BltBase, IBlt
    {
        /// <summary>
        /// blt1 also supplies the scan's loop length and the off-screen check; blt2 is only drawn
        /// and scanned.
        /// </summary>
        public G1_BossBlt_4_L blt1 = new G1_BossBlt_4_L();
        public G1_BossBlt_4_R blt2 = new G1_BossBlt_4_R();

        public Blt2()
        {

        }

        public void Init()
        {
            BaseInit();

            blt1.Init();
            blt2.Init();

        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            //エフェクト終了（ヒットで死亡or生存時間の終わり）。弾が死んだときにエフェクトも死んでよいので、ボスBlt側で弾の死亡判定を参照する必要がある。
            if (IsOver)
                return;

            // When _isHp0 is true, the first call only gathers. Storm and breakFA draw from the
            // next call on, for as long as the storm counter stays below its limit.
            if (_isHp0)
            {
                //当たり判定だけ
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();

                        breakFA.Draw();
                    }

                }
                //死亡カウントの設定
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                {
                    // Each Hp0 call adds TElps to both counters until each hits its limit. Because
                    // IsOver is tested after the Draw_Boss calls, the call that reaches the Blt
                    // limit skips drawing, and the next call returns at once.
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                //死亡カウントの設定
                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                //自身の座標が画面外に行ったら終了（後方から発射）
                Draw_NoHp0_IsLastOutScreen();
            }

            // Also runs before Hp0. Positions caught here get their IsStorm flag set and are then
            // left out of the Hp0 gathering.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) == true)
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
            {
                // Both objects receive the same enemy position and Hp0 state on each call.
                blt1.Draw_Boss(_enyPos, _isHp0);
                blt2.Draw_Boss(_enyPos, _isHp0);
            }


            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt)
                IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }

        /// <summary>
        /// ブャバーとの当たり判定用
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Only model01 of each object is null-checked. The loop then indexes all thirty
            // scanned models of both objects with i up to blt1.model01.Pos.Length, so each of them
            // and its IsStorm array needs at least that many entries.
            if (blt1 == null)
                return;
            if (blt1.model01.Pos == null)
                return;
            if (blt2 == null)
                return;
            if (blt2.model01.Pos == null)
                return;


            // Additions are index-major: for each i, blt1 models 01 to 15 come before blt2 models
            // 01 to 15. If blt1.model03 hits at index 0 and blt1.model01 at index 1, the list
            // holds model03[0] before model01[1].
            for (int i = 0; i < blt1.model01.Pos.Length; i++)
            {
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
        /// Adds _model.Pos[i] to _listP only when X is not 9999, its IsStorm flag is false, and
        /// IsOutScr.IsInStorm accepts the per-axis distances for _dist. The flag is then set, so
        /// later calls pass the entry over.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(G1_BossBlt_4_L _blt, G1_BossBlt_4_L_BltModel _model, Vector2 _pos, bool[] _IsStorm, int i, List<Vector2> _listP, float _dist)
        {
            if (_model.Pos[i].X != 9999)
            {
                distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
                distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);
                if (!_IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_model.Pos[i]);
                    _IsStorm[i] = true;
                }
            }
        }
        /// <summary>
        /// Same test as the overload above. C# picks this one for blt2 because its first argument
        /// is a G1_BossBlt_4_R, while the model type is still G1_BossBlt_4_L_BltModel.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(G1_BossBlt_4_R _blt, G1_BossBlt_4_L_BltModel _model, Vector2 _pos, bool[] _IsStorm, int i, List<Vector2> _listP, float _dist)
        {
            if (_model.Pos[i].X != 9999)
            {
                distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
                distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);
                if (!_IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_model.Pos[i]);
                    _IsStorm[i] = true;
                }
            }
        }


        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Takes the last entry of blt1.model01.Pos; with 10 entries that is Pos[9].
            V2Temp = blt1.model01.Pos[blt1.model01.Pos.Length - 1];
            IsLastChk(V2Temp);
        }

    }
}
