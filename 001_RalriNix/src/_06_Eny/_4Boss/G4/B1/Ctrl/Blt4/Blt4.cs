/*
 * Two controllers, each owning one boss bullet set, share the same Draw routine. While the enemy
 * lives, they pass the set's last bullet position to the inherited IsLastChk. Once its HP is zero,
 * they collect the bullets inside the damage storm, count down, and then stop. Blt1_1 reads a
 * two-dimensional V2Pos grid with a matching IsStorm grid, while Blt1_2 reads three parallel
 * position arrays, each with its own IsStorm array, up to BNum entries. Collected positions go
 * into the inherited storm's lists, and the matching flags are set so each bullet is listed at
 * most once.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1.Ctrl.Blt4
{
    public class Blt1_1 : BltBase, IBlt
    {
        public RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt4.Blt1 blt = new Blt.Blt4.Blt1();

        //-------------------------

        public Blt1_1() { }

        //-------------------------

        public void Init()
        {
            // Inherited counters and flags are reset before the set's own Init, so both must run
            // before the first Draw.
            BaseInit();
            blt.Init();
        }
        //---

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // 一度終わっていたら処理スキップ
            if (IsOver) return;

            // 敵HPが０の場合はダメージストームの保存モードに
            // なる
            if (_isHp0)
            {
                // ダメージストーム保存モード。保存はそのストームで一度だけ
                // １度保存が終われば通常処理へ移行し、
                // 呼び出し回数分だけ終了へ向かう
                if (!storm.IsLoadPos)
                {
                    // ストーム判定
                    Draw_Hp0_StormColl(
                        _enyPos,
                        Game1.Storm_Big,
                        storm.StormPos);

                    // 突撃エフェクトに座標リストを渡す
                    breakFA.ListPos = storm.StormPos;

                    // Marking the load done means storm positions are gathered on only the first
                    // zero-HP call. Later calls only draw the storm and the breakFA effect while
                    // the storm counter is under its limit.
                    storm.IsLoadPos = true;
                }
                else
                {
                    // ストーム座標保存可能状態
                    // 范囲を過ぎた窓ストームを表示しない

                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // Both counters advance by TElps per zero-HP call until they reach their limits.
                // The checks at the end of Draw then set IsOver, and each later call returns at
                // once.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }

                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else
            {
                // 画面を通過した物は削除する　再使用は負担増だから
                Draw_NoHp0_IsLastOutScreen();
            }

            // 反射装置判定
            if (AldeRen.MovTimeHlp.IsBeginDefenseField
                (
                    Game1.Braver.Bomb.IsBegin,
                    Cfg.eBombType
                )
            )
                Draw_Hp0_StormColl(
                    Game1.Braver.PReal,
                    Game1.Storm_Small,
                    storm.BombPos
                    );

            // デッドカウントに収まっているかどうか
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);

            // デッドカウント回数を満たしたらこのインスタンス用の描写処理は終了
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;
            // Reaching either limit ends the instance, even if the other counter still has time
            // left.
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }
        //----

        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Draw calls this method with the enemy position and Storm_Big on the first zero-HP
            // call, and with the player's PReal and Storm_Small whenever the defense field begins.
            // It returns without collecting if the set or its grid is null.
            if (blt == null) return;
            if (blt.V2Pos == null) return;

            // Both bounds come from V2Pos, so IsStorm must have at least the same shape. Example:
            // a 3 by 4 grid tests cells (0,0) through (2,3), 12 in all, row by row.
            for (int i = 0; i < blt.V2Pos.GetLength(0); i++)
                for (int j = 0; j < blt.V2Pos.GetLength(1); j++)
                    if (blt.V2Pos != null)
                        if (blt.V2Pos[i, j].X != 9999)
                        {
                            distX = MathHelper.Distance(blt.V2Pos[i, j].X, _pos.X);
                            distY = MathHelper.Distance(blt.V2Pos[i, j].Y, _pos.Y);
                            // Cells with an X of 9999 are skipped. The flag check comes before the
                            // distance test, so a cell already taken by either search is never
                            // added to a list again.
                            if (!blt.IsStorm[i, j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                // リストに座標を追加する
                                _listP.Add(blt.V2Pos[i, j]);
                                // リストに追加した行数＝弾数　＞＞　bltモデルのIsStormにtrueを入れる
                                blt.IsStorm[i, j] = true;
                            }
                        }
        }
        //----

        void Draw_NoHp0_IsLastOutScreen()
        {
            // In row-major order the last cell is [rows-1, cols-1], for example [2,3] in a 3 by 4
            // grid, and only that cell is handed to the inherited IsLastChk.
            V2Temp =
                blt.V2Pos[blt.V2Pos.GetLength(0) - 1, blt.V2Pos.GetLength(1) - 1];
            IsLastChk(V2Temp);
        }
    }

    //-------------------------

    public class Blt1_2 : BltBase, IBlt
    {
        /// <summary>
        /// Unlike blt in Blt1_1, this set is private, so only this class reaches its positions and
        /// flags.
        /// </summary>
        RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt4.Blt2 blt =
            new Blt.Blt4.Blt2();

        //-------------------------

        public Blt1_2() { }

        //-------------------------

        public void Init()
        {
            // The base state is reset before the set's own Init, and both must run before Draw.
            BaseInit();
            blt.Init();
        }
        //---

        public void Draw
            (
                Vector2 _enyPos,
                bool _isHp0
            )
        {
            // 一度終わっていたら処理スキップ
            if (IsOver) return;

            // 敵HPが０の場合はダメージストームの保存モードに
            // なる
            if (_isHp0)
            {
                // ダメージストーム保存モード。保存はそのストームで一度だけ
                // １度保存が終われば通常処理へ移行し、
                // 呼び出し回数分だけ終了へ向かう
                if (!storm.IsLoadPos)
                {
                    // ストーム判定
                    Draw_Hp0_StormColl(
                        _enyPos,
                        Game1.Storm_Big,
                        storm.StormPos);

                    // 突撃エフェクトに座標リストを渡す
                    breakFA.ListPos = storm.StormPos;

                    // Gathering runs once per storm. From the next zero-HP call on, only the storm
                    // and the breakFA effect are drawn, and only while the storm counter is under
                    // its limit.
                    storm.IsLoadPos = true;
                }
                else
                {
                    // ストーム座標保存可能状態
                    // 范囲を過ぎた窓ストームを表示しない

                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // Each counter grows by TElps per zero-HP call and stops at its limit. Reaching
                // either limit sets IsOver at the end of Draw.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }

                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else
            {
                // 画面を通過した物は削除する　再使用は負担増だから
                Draw_NoHp0_IsLastOutScreen();
            }

            // 反射装置判定
            if (AldeRen.MovTimeHlp.IsBeginDefenseField
                (
                    Game1.Braver.Bomb.IsBegin,
                    Cfg.eBombType

                )
            )
                Draw_Hp0_StormColl(
                    Game1.Braver.PReal,
                    Game1.Storm_Small,
                    storm.BombPos
                    );

            // デッドカウントに収まっているかどうか
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);

            // デッドカウント回数を満たしたらこのインスタンス用の描写処理は終了
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }
        //----

        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // All three position arrays must exist. The loop below also reads IsStorm1 through
            // IsStorm3, so each of the six arrays needs at least BNum entries.
            if (blt == null) return;
            if (blt.Pos1 == null) return;
            if (blt.Pos2 == null) return;
            if (blt.Pos3 == null) return;

            // Each index checks Pos1, Pos2 and Pos3 in that order, so one index can add up to
            // three positions. With BNum at 5, a single scan can add at most 15.
            for (int i = 0; i < blt.BNum; i++)
            {
                if (blt.Pos1[i].X != 9999)
                {
                    distX = MathHelper.Distance(blt.Pos1[i].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos1[i].Y, _pos.Y);
                    if (!blt.IsStorm1[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        // リストに座標を追加する
                        _listP.Add(blt.Pos1[i]);
                        // リストに追加した行数＝弾数　＞＞　bltモデルのIsStormにtrueを入れる
                        blt.IsStorm1[i] = true;
                    }
                }
                // Pos2 is tested against IsStorm2 only, so its flags are independent of the Pos1
                // flags at the same index.
                if (blt.Pos2[i].X != 9999)
                {
                    distX = MathHelper.Distance(blt.Pos2[i].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos2[i].Y, _pos.Y);
                    if (!blt.IsStorm2[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        // リストに座標を追加する
                        _listP.Add(blt.Pos2[i]);
                        // リストに追加した行数＝弾数　＞＞　bltモデルのIsStormにtrueを入れる
                        blt.IsStorm2[i] = true;
                    }
                }
                if (blt.Pos3[i].X != 9999)
                {
                    distX = MathHelper.Distance(blt.Pos3[i].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos3[i].Y, _pos.Y);
                    if (!blt.IsStorm3[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        // リストに座標を追加する
                        _listP.Add(blt.Pos3[i]);
                        // リストに追加した行数＝弾数　＞＞　bltモデルのIsStormにtrueを入れる
                        blt.IsStorm3[i] = true;
                    }
                }
            }
        }
        //----

        void Draw_NoHp0_IsLastOutScreen()
        {
            // Only the last entry of Pos1 is handed to IsLastChk, so Pos2 and Pos3 play no part in
            // deciding when the set is done.
            V2Temp =
                blt.Pos1[blt.Pos1.Length - 1];
            IsLastChk(V2Temp);
        }
    }
}
