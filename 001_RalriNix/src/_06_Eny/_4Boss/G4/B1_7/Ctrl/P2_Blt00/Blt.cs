/*
 * Drives a boss bullet pattern whose bullets sit in a two-dimensional position grid, and changes
 * behaviour each frame on the enemy's HP-zero flag. While HP remains, it only tests the grid's
 * last cell against the screen. Once HP reaches zero, it gathers the bullets near the enemy into
 * the storm list a single time and hands that list to breakFA. It then plays the storm while two
 * inherited countdowns run out. A bomb's defence field gathers bullets into a second list through
 * the same helper.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl.P2_Blt00
{
    public class Blt : BltBase, IBlt
    {
        /// <summary>
        /// The global:: path is needed here. Inside this class the bare name Blt resolves to the
        /// class itself, so Blt.P2_Blt00.Blt would be looked up as a member of this class instead
        /// of the inner pattern type.
        /// </summary>
        public global::RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P2_Blt00.Blt blt = new global::RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P2_Blt00.Blt();

        public Blt() { }

        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) { return; }

            // _isHp0が正なら、弾は無くなり、ストームだけが残る
            if (_isHp0)
            {
                // ストームを出すためのV2位置設定を１回だけする
                // このとき、ストームの当たり判定を行う
                //（当たったブロックのV2位置を配列に格納しておく）
                if (!storm.IsLoadPos)
                {
                    // On the first HP-zero frame, positions are only gathered; storm.Draw first
                    // runs on the following frame.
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
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        // あとはストームを出すだけを行う
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // ストーム＋インターバルの合計時間DeadCountを消化する
                // 内部でTElpsする
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    // Each counter grows only while below its limit, so it stops at the first
                    // value at or past it. For example, 95 with a TElps of 10 becomes 105 and is
                    // then left alone.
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

            // はじめにDeadCountで分岐してあげる
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            // Either countdown finishing ends the whole controller, so the shorter of the two
            // limits decides when bullets and storm both stop.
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
            if (blt.V2Pos == null) return;

            // Scans every cell row by row. A hit is recorded only if the bullet is not flagged
            // yet, and the flag means neither the HP-zero pass nor a later bomb pass can record it
            // again.
            for (int i0 = 0; i0 < blt.V2Pos.GetLength(0); i0++)
            {
                for (int i1 = 0; i1 < blt.V2Pos.GetLength(1); i1++)
                {
                    // データ無し
                    if (blt.V2Pos != null)
                    {
                        if (blt.V2Pos[i0, i1].X == 9999f) continue;
                    }

                    // These are absolute per-axis gaps: a bullet at X 300 against X 280 gives 20.
                    // IsInStorm weighs them against the radius passed in.
                    distX = MathHelper.Distance(blt.V2Pos[i0, i1].X, _pos.X);
                    distY = MathHelper.Distance(blt.V2Pos[i0, i1].Y, _pos.Y);
                    if (!blt.IsStorm[i0, i1] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.V2Pos[i0, i1]);
                        blt.IsStorm[i0, i1] = true;
                    }
                }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            // The cell with the last row and last column index is the one tested; for a 4 by 8
            // grid that is V2Pos[3, 7].
            V2Temp = blt.V2Pos[blt.V2Pos.GetLength(0) - 1, blt.V2Pos.GetLength(1) - 1];
            IsLastChk(V2Temp);
        }
    }
}
