/*
 * Drives one boss bullet pattern made of four bullet sets, fired from points on either side of the
 * enemy. blt1 and blt2 fire from the nearer pair of points, and blt3 and blt4 from the farther
 * pair, which Draw only shows once blt1 reports IsNextWave. While the enemy lives, each Draw call
 * checks whether the pattern has left the screen. Once its HP is zero, the first call collects the
 * bullets caught in the damage storm, and later calls count down to the end of the instance.
 * Caught bullet positions go into lists held by the inherited storm object and are marked in each
 * model's IsStorm arrays. Init must run before Draw so the base state and all four sets start
 * fresh.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1.Ctrl.Blt4
{
    public class Blt2 : BltBase, IBlt
    {
        /// <summary>
        /// Offsets added to the enemy position for each set: blt1 and blt3 use the positive X
        /// offsets, and blt2 and blt4 use the negated ones.
        /// </summary>
        Vector2 v2Temp1;
        Vector2 v2Temp2;
        Vector2 v2Temp3;
        Vector2 v2Temp4;

        /// <summary>
        /// Besides firing from the nearest right-hand point, blt1 also gates the outer pair,
        /// because Draw only draws blt3 and blt4 after blt1.IsNextWave turns true.
        /// </summary>
        public
            RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt4.G1_BossBlt_4_L blt1
            = new Blt.Blt4.G1_BossBlt_4_L(31, 0.22f, 750, 130f, 1f);
        //-----

        public
            RalriNix._06_Eny._4Boss.G4.B1.
            Blt.Blt4.G1_BossBlt_4_R blt2
            = new
                Blt.Blt4.G1_BossBlt_4_R(31, 0.22f, 750, 130f);
        //-----

        public
            RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt4.G1_BossBlt_4_L blt3
            = new Blt.Blt4.G1_BossBlt_4_L(32, 0.25f, 690, 130f, 7f);
        //-----

        public
            RalriNix._06_Eny._4Boss.G4.B1.
            Blt.Blt4.G1_BossBlt_4_R blt4
            = new
                Blt.Blt4.G1_BossBlt_4_R(32, 0.25f, 690, 130f);
        //-----

        //-------------------------

        public Blt2()
        {
            // Each offset is multiplied component-wise by AldeRen.Res.V2. With that value at (1,
            // 1) and the enemy at (100, 200), blt1 fires from (153, 200) and blt4 from (20, 200).
            // Y is zero in every offset, so each firing point keeps the enemy's Y.
            v2Temp1 = new Vector2(53, 0) * AldeRen.Res.V2;
            v2Temp2 = new Vector2(-53, 0) * AldeRen.Res.V2;
            v2Temp3 = new Vector2(80, 0) * AldeRen.Res.V2;
            v2Temp4 = new Vector2(-80, 0) * AldeRen.Res.V2;
        }

        //-------------------------
        public void Init()
        {
            // The inherited state is reset first, then all four sets, including blt3 and blt4,
            // whether or not the previous run reached their wave.
            BaseInit();
            blt1.Init();
            blt2.Init();
            blt3.Init();
            blt4.Init();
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

                    // Setting IsLoadPos after the first zero-HP pass limits the collection above
                    // to once per storm. Every later zero-HP call takes the else branch and only
                    // draws the storm and the breakFA effect.
                    storm.IsLoadPos = true;
                }
                else
                {
                    // ストーム座標保存可能状態
                    // 范囲を過ぎた窓ストームを表示しない

                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        // The storm and its effect are shown only while the storm counter is below
                        // its limit, so they disappear on the call after it reaches that limit.
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // Both counters grow by the frame's elapsed time only while HP is zero, and stop
                // growing at their limits. Example: with TElps at 0.016 and a limit of 1, the
                // bullet counter reaches 1.008 on the 63rd zero-HP call, and the checks at the end
                // of Draw then set IsOver.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }

                // The storm counter runs apart from the bullet counter. Whichever reaches its
                // limit first sets IsOver, and the early return then stops everything else in
                // later calls.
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
            {
                // Bullets stop being drawn once the bullet counter reaches its limit, even if the
                // storm counter is still running.
                blt1.Draw_Boss(_enyPos + v2Temp1, _isHp0);
                blt2.Draw_Boss(_enyPos + v2Temp2, _isHp0);
                // IsNextWave is read every call, so the outer pair appears on the first call where
                // blt1 reports it true.
                if (blt1.IsNextWave)
                {
                    blt3.Draw_Boss(_enyPos + v2Temp3, _isHp0);
                    blt4.Draw_Boss(_enyPos + v2Temp4, _isHp0);
                }
            }

            // デッドカウント回数を満たしたらこのインスタンス用の描写処理は終了
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;
            // Either limit alone is enough to finish the instance.
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }
        //----

        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Draw calls this method in two cases. On the first zero-HP call it passes the enemy
            // position and Game1.Storm_Big, filling storm.StormPos. On any call where
            // IsBeginDefenseField is true it passes the player's PReal and Game1.Storm_Small,
            // filling storm.BombPos. If any set or its model01.v2Pos is null, the method returns
            // without collecting anything.
            if (blt1 == null) return;
            if (blt2 == null) return;
            if (blt3 == null) return;
            if (blt4 == null) return;
            if (blt1.model01.v2Pos == null) return;
            if (blt2.model01.v2Pos == null) return;
            if (blt3.model01.v2Pos == null) return;
            if (blt4.model01.v2Pos == null) return;

            // This bound serves all fifteen models of both blt1 and blt2, so each of their v2Pos
            // and IsStorm arrays must be at least as long as blt1.model01.v2Pos. The second loop
            // relies on blt3.model01 in the same way for blt3 and blt4.
            for (int i = 0; i < blt1.model01.v2Pos.Length; i++)
            {
                // Each call tests one index of one model against its paired flag array. The pairs
                // model01 with IsStorm01 through model15 with IsStorm15 must stay matched, or the
                // flags would mark bullets other than those listed.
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
            // blt3 and blt4 are scanned even on calls before Draw starts showing them, so their
            // entries are tested whatever their state, apart from those skipped for an X of 9999.
            for (int i = 0; i < blt3.model01.v2Pos.Length; i++)
            {
                Draw_Hp0_StormColl_Sub(blt3, blt3.model01, _pos, blt3.IsStorm01, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt3, blt3.model02, _pos, blt3.IsStorm02, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt3, blt3.model03, _pos, blt3.IsStorm03, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt3, blt3.model04, _pos, blt3.IsStorm04, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt3, blt3.model05, _pos, blt3.IsStorm05, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt3, blt3.model06, _pos, blt3.IsStorm06, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt3, blt3.model07, _pos, blt3.IsStorm07, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt3, blt3.model08, _pos, blt3.IsStorm08, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt3, blt3.model09, _pos, blt3.IsStorm09, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt3, blt3.model10, _pos, blt3.IsStorm10, i, _listP, _dist);

                Draw_Hp0_StormColl_Sub(blt3, blt3.model11, _pos, blt3.IsStorm11, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt3, blt3.model12, _pos, blt3.IsStorm12, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt3, blt3.model13, _pos, blt3.IsStorm13, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt3, blt3.model14, _pos, blt3.IsStorm14, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt3, blt3.model15, _pos, blt3.IsStorm15, i, _listP, _dist);

                Draw_Hp0_StormColl_Sub(blt4, blt4.model01, _pos, blt4.IsStorm01, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt4, blt4.model02, _pos, blt4.IsStorm02, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt4, blt4.model03, _pos, blt4.IsStorm03, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt4, blt4.model04, _pos, blt4.IsStorm04, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt4, blt4.model05, _pos, blt4.IsStorm05, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt4, blt4.model06, _pos, blt4.IsStorm06, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt4, blt4.model07, _pos, blt4.IsStorm07, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt4, blt4.model08, _pos, blt4.IsStorm08, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt4, blt4.model09, _pos, blt4.IsStorm09, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt4, blt4.model10, _pos, blt4.IsStorm10, i, _listP, _dist);

                Draw_Hp0_StormColl_Sub(blt4, blt4.model11, _pos, blt4.IsStorm11, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt4, blt4.model12, _pos, blt4.IsStorm12, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt4, blt4.model13, _pos, blt4.IsStorm13, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt4, blt4.model14, _pos, blt4.IsStorm14, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt4, blt4.model15, _pos, blt4.IsStorm15, i, _listP, _dist);
            }
        }
        //----

        void Draw_Hp0_StormColl_Sub
            (
                RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt4.G1_BossBlt_4_L _blt,
                RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt4.G1_BossBlt_4_L_BltModel _model,
                Vector2 _pos,
                bool[] _IsStorm,
                int i,
                List<Vector2> _listP,
                float _dist
            )
        {
            // Entries whose X is 9999 are skipped. MathHelper.Distance gives the absolute
            // difference per axis, so a bullet at (300, 120) against a position of (250, 200)
            // stores distX 50 and distY 80 in the inherited fields. Those values are then passed
            // with _dist to IsInStorm.
            if (_model.v2Pos[i].X != 9999)
            {
                distX = MathHelper.Distance(_model.v2Pos[i].X, _pos.X);
                distY = MathHelper.Distance(_model.v2Pos[i].Y, _pos.Y);
                // The flag is tested first, and the enemy storm and the bomb share the same
                // IsStorm arrays. So a bullet taken by one search is never added to the other
                // list, and never to its own list twice.
                if (!_IsStorm[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    // リストに座標を追加する
                    _listP.Add(_model.v2Pos[i]);
                    // リストに追加した行数＝弾数　＞＞　bltモデルのIsStormにtrueを入れる
                    _IsStorm[i] = true;
                }
            }
        }
        /// <summary>
        /// This overload takes the R sets and has the same body as the overload above, so any
        /// change to one has to be made in the other as well.
        /// </summary>
        void Draw_Hp0_StormColl_Sub
            (
                RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt4.G1_BossBlt_4_R _blt,
                RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt4.G1_BossBlt_4_L_BltModel _model,
                Vector2 _pos,
                bool[] _IsStorm,
                int i,
                List<Vector2> _listP,
                float _dist
            )
        {
            if (_model.v2Pos[i].X != 9999)
            {
                distX = MathHelper.Distance(_model.v2Pos[i].X, _pos.X);
                distY = MathHelper.Distance(_model.v2Pos[i].Y, _pos.Y);
                if (!_IsStorm[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    // リストに座標を追加する
                    _listP.Add(_model.v2Pos[i]);
                    // リストに追加した行数＝弾数　＞＞　bltモデルのIsStormにtrueを入れる
                    _IsStorm[i] = true;
                }
            }
        }

        //----

        void Draw_NoHp0_IsLastOutScreen()
        {
            // The whole pattern counts as finished once AldeRen.ChkLastOutScreen.Chk200 reports
            // true for the last entry of blt3.model01.v2Pos. Because Draw returns early once
            // IsOver is true, this check is not run again after that.
            V2Temp =
                blt3.model01.v2Pos[blt3.model01.v2Pos.Length - 1];
            IsOver =
                AldeRen.ChkLastOutScreen.Chk200(V2Temp);
        }
    }
}
