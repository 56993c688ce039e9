/*
 * Runs the HP-zero storm sequence and the two countdowns for this pattern in the same order as its
 * sibling controllers, and draws the inner pattern while the bullet countdown is below its limit.
 * Its two private helpers return without reading or writing any list. As a result, storm.StormPos
 * and storm.BombPos gain no entries from this class, and no off-screen test is made.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl.P2_Blt01
{
    public class Blt1 : BltBase, IBlt
    {
        /// <summary>
        /// Created with the field so that the inner pattern exists before Init calls its Init.
        /// </summary>
        public Blt.P2_Blt01.Blt1 blt = new Blt.P2_Blt01.Blt1();

        public Blt1() { }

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
                if (!storm.IsLoadPos)
                {
                    // breakFA is given the same list object that the storm gathered into, so both
                    // work from one set of positions.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);

                    // 格納済みのV2位置をそのまま
                    // 登山破壊列操作クラスに引き渡す
                    breakFA.ListPos = storm.StormPos;

                    // ストームを出すためのV2位置設定が終わると、以降は
                    // ストームを出すためのV2位置設定を無視する
                    storm.IsLoadPos = true;
                }
                else
                {
                    // Storm and breakFA drawing stop as soon as the storm countdown reaches its
                    // limit, even while the bullet countdown is still running.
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
                    // Counters advance by the frame's elapsed time only while below their limits.
                    // The checks at the end of Draw then set IsOver on the frame either one
                    // arrives.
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

            // Whichever countdown reaches its limit first ends the controller; after that, Draw
            // returns at its first check.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) { return; }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) { return; }
        }
    }
}
