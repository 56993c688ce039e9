/*
 * Controls a boss pattern built from two constructor speeds, inspecting only its single bullet
 * m[0]. While HP remains, Draw checks whether that bullet has left the screen. At HP zero, it
 * tests the bullet against the enemy's storm radius once, gives the resulting list to breakFA, and
 * draws the storm while two inherited countdowns run out. When a defence field starts, the same
 * bullet is tested against the player's position. IsStorm ensures it is recorded in at most one
 * list.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl.P2_Blt02_1
{
    public class Blt2_RToL : BltBase, IBlt
    {
        public Blt.P2_Blt02_1.Blt2_RToL blt;
        public Blt2_RToL(float _spdX, float _spdY)
        {
            // The speeds are forwarded to the inner pattern without change.
            blt = new Blt.P2_Blt02_1.Blt2_RToL(_spdX, _spdY);
        }

        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // After IsOver is set, every later Draw call stops here.
            if (IsOver) { return; }

            // _isHp0が正なら、弾は無くなり、ストームだけが残る
            if (_isHp0)
            {
                // ストームを出すためのV2位置設定を１回だけする
                // このとき、ストームの当たり判定を行う
                //（当たったブロックのV2位置を配列に格納しておく）
                if (!storm.IsLoadPos)
                {
                    // Only m[0] is tested, so the storm list gains at most one position here.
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
                    // The storm is drawn only after the gathering frame and while the storm
                    // countdown is under its limit.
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
                    // Counters hold at the first value at or past their limit. For example, with a
                    // limit of 20 and a TElps of 6, the counter goes 0, 6, 12, 18, 24 and stops.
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

            // The earlier countdown to finish ends the controller for both bullets and storm.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// ストーム処理中に、ブロック当たり判定を行う。
        /// 当たり判定で取得したV2位置を格納しておく。
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Any missing link, or the no-data X on m[0], means nothing is tested and the list
            // stays as it was.
            if (blt == null) return;
            if (blt.m == null) return;
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;//データ無し

            // Absolute per-axis gaps: a bullet at Y 100 against Y 145 gives 45.
            distX = MathHelper.Distance(blt.m[0].p.X, _pos.X);
            distY = MathHelper.Distance(blt.m[0].p.Y, _pos.Y);
            if (!blt.m[0].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                // A bullet already flagged is skipped, so bomb checks on several frames add it
                // only once.
                _listP.Add(blt.m[0].p);
                blt.m[0].IsStorm = true;
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            // These are the same guards as in the collision helper, so IsLastChk only ever gets a
            // real position of m[0].
            if (blt == null) return;
            if (blt.m == null) return;
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;//データ無し
            IsLastChk(blt.m[0].p);
        }
    }
}
