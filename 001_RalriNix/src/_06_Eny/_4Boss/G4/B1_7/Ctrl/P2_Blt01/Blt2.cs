/*
 * Controls a boss bullet pattern held as an array of groups, each carrying six bullet lists named
 * list0 to list5, and walks that structure for storm and bomb hits. While HP remains, Draw only
 * checks whether the last bullet of the last group's list5 has left the screen. At HP zero it
 * gathers nearby bullets into storm.StormPos once and passes that list to breakFA. It then draws
 * the storm while the two inherited countdowns advance. A defence-field start gathers bullets near
 * the player into storm.BombPos, and each bullet's IsStorm flag keeps it out of both lists after
 * its first hit.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl.P2_Blt01
{
    public class Blt2 : BltBase, IBlt
    {
        public Blt.P2_Blt01.Blt2 blt = new Blt.P2_Blt01.Blt2();
        /// <summary>
        /// Scratch indexes used only while locating the last bullet for the off-screen test.
        /// </summary>
        private int tmpX, tmpY;

        public Blt2() { }

        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) { return; }
            if (_isHp0)
            {
                // ストームを出すためのV2位置設定を１回だけする
                // このとき、ストームの当たり判定を行う
                //（当たったブロックのV2位置を配列に格納しておく）
                if (!storm.IsLoadPos)
                {
                    // Gathering uses the enemy position and Storm_Big, and happens on one frame
                    // only because IsLoadPos is set right after.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);

                    // 当たり判定で取得した格納済みのV2位置をそのまま
                    // 登山破壊列操作クラスに引き渡す
                    breakFA.ListPos = storm.StormPos;

                    // ストームを出すためのV2位置設定が終わると、以降は
                    // ストームを出すためのV2位置設定を無視する
                    storm.IsLoadPos = true;
                }
                else
                {
                    // The storm is drawn only on frames after the gathering frame and before the
                    // storm countdown finishes.
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        // ストーム中なら、ストーム描画
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // ストーム＋インターバルの合計時間DeadCountを消化する
                // 内部でTElpsする
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    // Both counters stop at their first value at or past the limit. For example,
                    // 58 plus a TElps of 4 gives 62 against a limit of 60, and no further
                    // additions follow.
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                // _isHp0が0の間は、弾の画面外チェックまでを行う
                Draw_NoHp0_IsLastOutScreen();
            }

            // ブレイバーの防御フィールド張り終わり時間
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            // ブロックの描画
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            // Either finished countdown sets IsOver, so the earlier of the two ends bullets and
            // storm together.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// ストーム処理中に、ブロック当たり判定を行う。
        /// 当たり判定で取得したV2位置を格納しておく。
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.list == null) return;

            // Within each group, the lists are checked in the fixed order list0 to list5, so
            // positions enter _listP in that order.
            for (int i0 = 0; i0 < blt.list.Length; i0++)
            {
                Draw_Hp0_StormColl_Sub(ref blt.list[i0].list0, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[i0].list1, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[i0].list2, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[i0].list3, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[i0].list4, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[i0].list5, _pos, _dist, _listP);
            }
        }

        /// <summary>
        /// データが無い場所は計算できないのでそうならないようスルーする
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(
            ref List<Blt.P2_Blt01.Blt2备份Blt2备份_Model> _list,
            Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // A null list is skipped as a whole, while an empty one simply runs no iterations.
            if (_list != null)
            {
                for (int i1 = 0; i1 < _list.Count; i1++)
                {
                    // データ無し
                    if (_list[i1].P.X == 9999f) continue;

                    // Per-axis absolute gaps: a bullet at (120, 40) against a position of (100,
                    // 70) gives 20 and 30, which IsInStorm then judges against _dist.
                    distX = MathHelper.Distance(_list[i1].P.X, _pos.X);
                    distY = MathHelper.Distance(_list[i1].P.Y, _pos.Y);
                    if (!_list[i1].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        // A bullet already flagged is skipped, so repeated bomb checks add it only
                        // once.
                        _listP.Add(_list[i1].P);
                        _list[i1].IsStorm = true;
                    }
                }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            if ((blt == null) || (blt.list == null)) return;
            // If the last group slot is null, there is nothing to test yet, so the off-screen
            // check is skipped for this frame.
            if (blt.list[blt.list.Length - 1] == null) return;
            // Example: with 3 groups and a list5 holding 5 bullets, the tested bullet is
            // list[2].list5[4].
            tmpX = blt.list.Length - 1;
            tmpY = blt.list[tmpX].list5.Count - 1;
            V2Temp = blt.list[tmpX].list5[tmpY].P;
            IsLastChk(V2Temp);
        }
    }
}
