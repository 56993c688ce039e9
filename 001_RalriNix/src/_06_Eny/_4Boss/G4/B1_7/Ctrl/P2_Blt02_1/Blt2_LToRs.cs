/*
 * Controls a boss pattern built from two constructor speeds whose bullets are grouped in list,
 * each group owning an m array. While HP remains, Draw tests only the final bullet of the final
 * group against the screen. At HP zero, it gathers bullets within the enemy's storm radius into
 * storm.StormPos once, hands that list to breakFA, and draws the storm as the two inherited
 * countdowns advance. A defence-field start gathers bullets near the player into storm.BombPos. A
 * bullet's IsStorm flag keeps it from appearing in either list more than once.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl.P2_Blt02_1
{
    public class Blt2_LToRs : BltBase, IBlt
    {
        public Blt.P2_Blt02_1.Blt2_LToRs blt;
        /// <summary>
        /// Scratch indexes used only during the last-bullet lookup.
        /// </summary>
        private int tmpX, tmpY;

        public Blt2_LToRs(float _spdX, float _spdY)
        {
            // The speeds pass unchanged to the inner pattern created here.
            blt = new Blt.P2_Blt02_1.Blt2_LToRs(_spdX, _spdY);
        }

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
                    // This runs once per HP-zero sequence, because IsLoadPos is set right after
                    // it.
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
                    // Drawing of the storm and breakFA stops when the storm countdown reaches its
                    // limit, whatever the bullet countdown shows.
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
                    // This counter advances separately from the storm counter, so the two can
                    // finish on different frames.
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

            // Whichever countdown finishes first sets IsOver, and Draw then does nothing on later
            // frames.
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

            // Groups are scanned in array order and their bullets in m order, which fixes the
            // order of entries in _listP.
            for (int i0 = 0; i0 < blt.list.Length; i0++)
            {
                for (int i1 = 0; i1 < blt.list[i0].m.Length; i1++)
                {
                    if (blt.list[i0].m[i1].p.X == 9999f) continue;//データ無し
                    // Per-axis absolute gaps: a bullet at (80, 300) against (110, 260) gives 30
                    // and 40 before the IsInStorm test.
                    distX = MathHelper.Distance(blt.list[i0].m[i1].p.X, _pos.X);
                    distY = MathHelper.Distance(blt.list[i0].m[i1].p.Y, _pos.Y);
                    if (!blt.list[i0].m[i1].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        // A bullet already flagged is skipped, so the bomb check records it only
                        // once.
                        _listP.Add(blt.list[i0].m[i1].p);
                        blt.list[i0].m[i1].IsStorm = true;
                    }
                }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.list == null) return;

            // Example: with 2 groups and a last m array of 7 bullets, the tested bullet is
            // list[1].m[6].
            tmpX = blt.list.Length - 1;
            tmpY = blt.list[tmpX].m.Length - 1;
            // A missing or no-data last bullet skips this frame's check instead of testing a
            // placeholder position.
            if (blt.list[tmpX].m[tmpY] == null) return;
            if (blt.list[tmpX].m[tmpY].p.X == 9999f) return;//データ無し
            IsLastChk(blt.list[tmpX].m[tmpY].p);
        }
    }
}
