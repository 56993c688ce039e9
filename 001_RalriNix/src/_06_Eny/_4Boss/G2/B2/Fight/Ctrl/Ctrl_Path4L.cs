/*
 * Controls one boss stage: it moves the stage's enemy along its path once ElpsTime passes ottLmt.
 * Once init.p4L.Path1.IsReach[0] turns true, it also draws four arrow markers and a chained bullet
 * pattern around the enemy's current position. Bullet groups start one after another. Each group
 * begins only when a watched point of the group before it has been set, meaning its X is no longer
 * 9999f, and some groups also wait for a one-time timer held in init. Streamed groups release
 * bullets at fixed steps of a counter that stops growing at zero HP, so no new shots start after
 * death while shots already out keep being drawn. Init resets the per-stage state and must come
 * before Draw.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix
{
    namespace _06_Eny._4Boss.G2.B2.Fight.Ctrl
    {
        /// <summary>
        /// 制御は先頭弾の位置にあてる
        /// 左下に伸びる弾道
        /// </summary>
        public class Ctrl_Path4L : CtrlBase
        {
            public Init_Path_Blt_Step4L init;

            /// <summary>
            /// Set true by Ctrl_L when this stage's enemy is out of HP; it hides the arrows but
            /// does not stop the bullets.
            /// </summary>
            public bool IsStepOver;
            const float ottLmt = 1f; // 一回目の起動待機（描画はlmtスタート）
            /// <summary>
            /// Elapsed counters for the four streamed groups, each compared with index × interval
            /// to decide how many bullets have started.
            /// </summary>
            float fTime1, fTime2, fTime3, fTime4;
            /// <summary>
            /// True at or below zero HP; passed to every bullet Draw call and used to freeze the
            /// counters.
            /// </summary>
            bool isHp0 { get { return init.p4L.eny1.HP <= 0f; } }
            /// <summary>
            /// Offsets from the enemy for the four arrows. Res.V2 scaling is applied only in the
            /// constructor, so a value assigned later is used unscaled.
            /// </summary>
            public Vector2
                APosAmend1, APosAmend2, APosAmend3, APosAmend4;
            #region プロパティ
            // 矢印の表示位置
            Vector2 pos { get { return init.p4L.RealPos; } }
            #endregion

            public Ctrl_Path4L()
            {
                init = new Init_Path_Blt_Step4L();
                // 矢印の表示位置調整用
                APosAmend1 = new Vector2(-50f, -40f) * Res.V2;
                APosAmend2 = new Vector2(-30f, 40f) * Res.V2;
                APosAmend3 = new Vector2(50f, -40f) * Res.V2;
                APosAmend4 = new Vector2(30f, 40f) * Res.V2;
            }

            public void Init(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
            {
                BaseInit();
                // Clears IsStepOver and the four counters, so a new run starts with no streamed
                // bullets released.
                IsStepOver = false;
                fTime1 = fTime2 = fTime3 = fTime4 = 0f;
                init.InitPrm(0f, _brk, _spd, _bSpd, _amend);

            }
            public void Draw()
            {
                // ElpsTime grows by Cfg.ItvPlus divided by Res.W on each call, the same step the
                // bullet counters use.
                init.ElpsTime += Cfg.ItvPlus / Res.W;
                // Draw_HPCheck runs every frame, even during the start wait, while movement begins
                // only after ottLmt.
                init.p4L.Draw_HPCheck(init.eBrkType);
                if (init.ElpsTime > ottLmt) init.p4L.Update();
                // Arrows and bullets begin only after IsReach[0] is set; before that, only the
                // enemy is drawn.
                if (init.p4L.Path1.IsReach[0])
                {
                    DrawArrow();
                    DrawBlt();
                }
            }

            void DrawArrow()
            {
                // All four arrows share one rotation taken from the Cir.c3600.ro table and the
                // same dark particle effect; only the offset differs.
                if (IsStepOver == false)
                {
                    Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA,
                        pos + APosAmend1, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
                    Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, pos + APosAmend1,
                                Cfg.ArrowPtcScalePrm, 2);

                    Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA,
                        pos + APosAmend2, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
                    Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, pos + APosAmend2,
                                Cfg.ArrowPtcScalePrm, 2);

                    Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA,
                        pos + APosAmend3, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
                    Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, pos + APosAmend3,
                                Cfg.ArrowPtcScalePrm, 2);

                    Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA,
                        pos + APosAmend4, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
                    Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, pos + APosAmend4,
                                Cfg.ArrowPtcScalePrm, 2);
                }
            }

            void DrawBlt()
            {
                #region 大小弾ボス移動時で前方に発射
                // Start order: DrawBlt大小圈1 and DrawBlt_交叉菱形1 run on every call. Group 2 follows
                // listBlt1's last bullet, cross chain 2 follows listBlt2's last bullet, then
                // DrawBlt_穿插菱形1, then DrawBlt_交叉菱形3 with DrawBlt_穿插菱形2, then group 3, then group
                // 4.
                DrawBlt大小圈1();
                DrawBlt_交叉菱形1();
                // When listBlt1's last bullet still has X 9999f, it has no position yet, so
                // init.ottBlt2Start is not advanced at all.
                var dummy1 = init.listBlt1[init.listBlt1.Count - 1].bltPos;

                if (dummy1.X != 9999f)
                {
                    if (init.ottBlt2Start.Update(Cfg.ItvPlus)) DrawBlt大小圈2();
                }

                // The nested checks skip a listBlt2 or last entry that is not set.
                // init.ottBlt3Start advances only after group 2's last bullet has a position.
                if (init.listBlt2 != null)
                    if (init.listBlt2[init.listBlt2.Count - 1] != null)
                        if (init.listBlt2[init.listBlt2.Count - 1].bltPos.X != 9999f)
                            if (init.ottBlt3Start.Update(Cfg.ItvPlus)) DrawBlt_交叉菱形2();
                #endregion

                // Each later chain watches the final point of the previous chain's last bullet
                // (b3_04, b2_04, b5_04), so it starts only after that last shot's final point is
                // set.
                if (b3_04.blt1.m1.P[b3_04.blt1.m1.P.Length - 1].X != 9999f) DrawBlt_穿插菱形1();

                #region 穿插弾が消えた時
                if (b2_04.blt1.m1.P[b2_04.blt1.m1.P.Length - 1].X != 9999f)
                {
                    DrawBlt_交叉菱形3();
                    DrawBlt_穿插菱形2();
                }
                #endregion

                #region 菱型弾が消えた時
                if (b5_04.blt1.m1.P[b5_04.blt1.m1.P.Length - 1].X != 9999f) DrawBlt大小圈3();
                // Group 4 waits first on listBlt3's last bullet having a position, and then on
                // init.ottBlt5Start.
                if (init.listBlt3[init.listBlt3.Count - 1].bltPos.X != 9999f)
                {
                    if (init.ottBlt5Start.Update(Cfg.ItvPlus)) DrawBlt大小圈4();
                }
                #endregion
            }

            /// <summary>
            /// Streams listBlt1: bullet i is drawn once fTime1 exceeds i × itvBlt1. With itvBlt1
            /// 0.5 and fTime1 1.2, bullets 0, 1 and 2 are drawn, and the loop returns at bullet 3
            /// (threshold 1.5). At fTime1 0 even bullet 0 waits, because the test is strict.
            /// </summary>
            void DrawBlt大小圈1()
            {
                // The counter stops at zero HP, so bullets already started keep being drawn with
                // isHp0 while no further ones begin.
                if (!isHp0) fTime1 += Cfg.ItvPlus / Res.W;
                for (int i = 0; i < init.listBlt1.Count; i++)
                {
                    if (fTime1 > i * init.itvBlt1)
                    {
                        init.listBlt1[i].Draw(pos, isHp0);
                    }
                    else return;
                }
            }
            /// <summary>
            /// Same stream as DrawBlt大小圈1 over listBlt2, except even indices fire from the offset
            /// v2PosPrm1 and odd indices from v2PosPrm2, both scaled by Res.V2.
            /// </summary>
            void DrawBlt大小圈2()
            {
                if (!isHp0) fTime2 += Cfg.ItvPlus / Res.W;
                for (int i = 0; i < init.listBlt2.Count; i++)
                {
                    if (fTime2 > i * init.itvBlt2)
                    {
                        init.listBlt2[i].Draw(
                            i % 2 == 0 ? pos + init.v2PosPrm1 * Res.V2 : pos + init.v2PosPrm2 * Res.V2, isHp0);
                        // isPlaySE_Blt2 holds one flag per bullet, so the shot sound plays once,
                        // when a bullet first starts, not on every frame; it needs at least as
                        // many entries as listBlt2.
                        if (!init.isPlaySE_Blt2[i]) { init.isPlaySE_Blt2[i] = true; Game1.SE.PlaySE_EnyShot1(); }
                    }
                    else return;
                }
            }
            /// <summary>
            /// Same as DrawBlt大小圈2, using listBlt3, itvBlt3, offsets v2PosPrm3 and v2PosPrm4, and
            /// isPlaySE_Blt3.
            /// </summary>
            void DrawBlt大小圈3()
            {
                if (!isHp0) fTime3 += Cfg.ItvPlus / Res.W;
                for (int i = 0; i < init.listBlt3.Count; i++)
                {
                    if (fTime3 > i * init.itvBlt3)
                    {
                        init.listBlt3[i].Draw(
                            i % 2 == 0 ? pos + init.v2PosPrm3 * Res.V2 : pos + init.v2PosPrm4 * Res.V2, isHp0);
                        if (!init.isPlaySE_Blt3[i]) { init.isPlaySE_Blt3[i] = true; Game1.SE.PlaySE_EnyShot1(); }
                    }
                    else return;
                }
            }
            /// <summary>
            /// Same pattern using listBlt4, itvBlt4, offsets v2PosPrm5 and v2PosPrm6, and
            /// isPlaySE_Blt4.
            /// </summary>
            void DrawBlt大小圈4()
            {
                if (!isHp0) fTime4 += Cfg.ItvPlus / Res.W;
                for (int i = 0; i < init.listBlt4.Count; i++)
                {
                    if (fTime4 > i * init.itvBlt4)
                    {
                        init.listBlt4[i].Draw(
                            i % 2 == 0 ? pos + init.v2PosPrm5 * Res.V2 : pos + init.v2PosPrm6 * Res.V2, isHp0);
                        if (!init.isPlaySE_Blt4[i]) { init.isPlaySE_Blt4[i] = true; Game1.SE.PlaySE_EnyShot1(); }
                    }
                    else return;
                }
            }

            /// <summary>
            /// Draws seven bullets in a chain that alternates the two bullet types: b1_01, b1_11,
            /// b1_02, b1_12, b1_03, b1_13, b1_04. Each bullet is drawn only once the last point in
            /// the previous bullet's m1.P has an X other than 9999f, so they always fire in this
            /// order.
            /// </summary>
            void DrawBlt_交叉菱形1()
            {
                b1_01.Draw(pos, isHp0);
                if (b1_01.blt1.m1.P[b1_01.blt1.m1.P.Length - 1].X != 9999f)
                {
                    b1_11.Draw(pos, isHp0);
                    if (b1_11.blt1.m1.P[b1_11.blt1.m1.P.Length - 1].X != 9999f)
                    {
                        b1_02.Draw(pos, isHp0);
                        if (b1_02.blt1.m1.P[b1_02.blt1.m1.P.Length - 1].X != 9999f)
                        {
                            b1_12.Draw(pos, isHp0);
                            if (b1_12.blt1.m1.P[b1_12.blt1.m1.P.Length - 1].X != 9999f)
                            {
                                b1_03.Draw(pos, isHp0);
                                if (b1_03.blt1.m1.P[b1_03.blt1.m1.P.Length - 1].X != 9999f)
                                {
                                    b1_13.Draw(pos, isHp0);
                                    if (b1_13.blt1.m1.P[b1_13.blt1.m1.P.Length - 1].X != 9999f)
                                        b1_04.Draw(pos, isHp0);
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Same chain over the b3 bullets; the final point of b3_04 later starts DrawBlt_穿插菱形1.
            /// </summary>
            void DrawBlt_交叉菱形2()
            {
                b3_01.Draw(pos, isHp0);
                if (b3_01.blt1.m1.P[b3_01.blt1.m1.P.Length - 1].X != 9999f)
                {
                    b3_11.Draw(pos, isHp0);
                    if (b3_11.blt1.m1.P[b3_11.blt1.m1.P.Length - 1].X != 9999f)
                    {
                        b3_02.Draw(pos, isHp0);
                        if (b3_02.blt1.m1.P[b3_02.blt1.m1.P.Length - 1].X != 9999f)
                        {
                            b3_12.Draw(pos, isHp0);
                            if (b3_12.blt1.m1.P[b3_12.blt1.m1.P.Length - 1].X != 9999f)
                            {
                                b3_03.Draw(pos, isHp0);
                                if (b3_03.blt1.m1.P[b3_03.blt1.m1.P.Length - 1].X != 9999f)
                                {
                                    b3_13.Draw(pos, isHp0);
                                    if (b3_13.blt1.m1.P[b3_13.blt1.m1.P.Length - 1].X != 9999f)
                                        b3_04.Draw(pos, isHp0);
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Same chain over the b4 bullets, started together with DrawBlt_穿插菱形2.
            /// </summary>
            void DrawBlt_交叉菱形3()
            {
                b4_01.Draw(pos, isHp0);
                if (b4_01.blt1.m1.P[b4_01.blt1.m1.P.Length - 1].X != 9999f)
                {
                    b4_11.Draw(pos, isHp0);
                    if (b4_11.blt1.m1.P[b4_11.blt1.m1.P.Length - 1].X != 9999f)
                    {
                        b4_02.Draw(pos, isHp0);
                        if (b4_02.blt1.m1.P[b4_02.blt1.m1.P.Length - 1].X != 9999f)
                        {
                            b4_12.Draw(pos, isHp0);
                            if (b4_12.blt1.m1.P[b4_12.blt1.m1.P.Length - 1].X != 9999f)
                            {
                                b4_03.Draw(pos, isHp0);
                                if (b4_03.blt1.m1.P[b4_03.blt1.m1.P.Length - 1].X != 9999f)
                                {
                                    b4_13.Draw(pos, isHp0);
                                    if (b4_13.blt1.m1.P[b4_13.blt1.m1.P.Length - 1].X != 9999f)
                                        b4_04.Draw(pos, isHp0);
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// A chain like DrawBlt_交叉菱形1 over the b2 bullets, except each bullet waits on the
            /// tenth point from the end of the previous bullet's m1.P rather than the last one, so
            /// it starts earlier. Each m1.P must hold at least ten points.
            /// </summary>
            void DrawBlt_穿插菱形1()
            {
                b2_01.Draw(pos, isHp0);
                if (b2_01.blt1.m1.P[b2_01.blt1.m1.P.Length - 10].X != 9999f)
                {
                    b2_11.Draw(pos, isHp0);
                    if (b2_11.blt1.m1.P[b2_11.blt1.m1.P.Length - 10].X != 9999f)
                    {
                        b2_02.Draw(pos, isHp0);
                        if (b2_02.blt1.m1.P[b2_02.blt1.m1.P.Length - 10].X != 9999f)
                        {
                            b2_12.Draw(pos, isHp0);
                            if (b2_12.blt1.m1.P[b2_12.blt1.m1.P.Length - 10].X != 9999f)
                            {
                                b2_03.Draw(pos, isHp0);
                                if (b2_03.blt1.m1.P[b2_03.blt1.m1.P.Length - 10].X != 9999f)
                                {
                                    b2_13.Draw(pos, isHp0);
                                    if (b2_13.blt1.m1.P[b2_13.blt1.m1.P.Length - 10].X != 9999f)
                                        b2_04.Draw(pos, isHp0);
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Same as DrawBlt_穿插菱形1 over the b5 bullets; the final point of b5_04 starts
            /// DrawBlt大小圈3.
            /// </summary>
            void DrawBlt_穿插菱形2()
            {
                b5_01.Draw(pos, isHp0);
                if (b5_01.blt1.m1.P[b5_01.blt1.m1.P.Length - 10].X != 9999f)
                {
                    b5_11.Draw(pos, isHp0);
                    if (b5_11.blt1.m1.P[b5_11.blt1.m1.P.Length - 10].X != 9999f)
                    {
                        b5_02.Draw(pos, isHp0);
                        if (b5_02.blt1.m1.P[b5_02.blt1.m1.P.Length - 10].X != 9999f)
                        {
                            b5_12.Draw(pos, isHp0);
                            if (b5_12.blt1.m1.P[b5_12.blt1.m1.P.Length - 10].X != 9999f)
                            {
                                b5_03.Draw(pos, isHp0);
                                if (b5_03.blt1.m1.P[b5_03.blt1.m1.P.Length - 10].X != 9999f)
                                {
                                    b5_13.Draw(pos, isHp0);
                                    if (b5_13.blt1.m1.P[b5_13.blt1.m1.P.Length - 10].X != 9999f)
                                        b5_04.Draw(pos, isHp0);
                                }
                            }
                        }
                    }
                }
            }

            #region プロパティ
            /// <summary>
            /// Short aliases for init's bullet fields. b*_01 to b*_04 are BltType9_2_2 and b*_11 to
            /// b*_13 are BltType9_2_1. The b1, b3 and b4 aliases _11 to _13 read init fields _05 to
            /// _07, and the b2 and b5 aliases read init fields _11 to _17.
            /// </summary>
            B2.Ctrl.BltType9_2_2 b1_01 { get { return init.blt1_01; } }
            B2.Ctrl.BltType9_2_2 b1_02 { get { return init.blt1_02; } }
            B2.Ctrl.BltType9_2_2 b1_03 { get { return init.blt1_03; } }
            B2.Ctrl.BltType9_2_2 b1_04 { get { return init.blt1_04; } }
            B2.Ctrl.BltType9_2_1 b1_11 { get { return init.blt1_05; } }
            B2.Ctrl.BltType9_2_1 b1_12 { get { return init.blt1_06; } }
            B2.Ctrl.BltType9_2_1 b1_13 { get { return init.blt1_07; } }

            B2.Ctrl.BltType9_2_2 b3_01 { get { return init.blt3_01; } }
            B2.Ctrl.BltType9_2_2 b3_02 { get { return init.blt3_02; } }
            B2.Ctrl.BltType9_2_2 b3_03 { get { return init.blt3_03; } }
            B2.Ctrl.BltType9_2_2 b3_04 { get { return init.blt3_04; } }
            B2.Ctrl.BltType9_2_1 b3_11 { get { return init.blt3_05; } }
            B2.Ctrl.BltType9_2_1 b3_12 { get { return init.blt3_06; } }
            B2.Ctrl.BltType9_2_1 b3_13 { get { return init.blt3_07; } }

            B2.Ctrl.BltType9_2_2 b4_01 { get { return init.blt4_01; } }
            B2.Ctrl.BltType9_2_2 b4_02 { get { return init.blt4_02; } }
            B2.Ctrl.BltType9_2_2 b4_03 { get { return init.blt4_03; } }
            B2.Ctrl.BltType9_2_2 b4_04 { get { return init.blt4_04; } }
            B2.Ctrl.BltType9_2_1 b4_11 { get { return init.blt4_05; } }
            B2.Ctrl.BltType9_2_1 b4_12 { get { return init.blt4_06; } }
            B2.Ctrl.BltType9_2_1 b4_13 { get { return init.blt4_07; } }

            B2.Ctrl.BltType9_2_2 b2_01 { get { return init.blt2_11; } }
            B2.Ctrl.BltType9_2_2 b2_02 { get { return init.blt2_12; } }
            B2.Ctrl.BltType9_2_2 b2_03 { get { return init.blt2_13; } }
            B2.Ctrl.BltType9_2_2 b2_04 { get { return init.blt2_14; } }
            B2.Ctrl.BltType9_2_1 b2_11 { get { return init.blt2_15; } }
            B2.Ctrl.BltType9_2_1 b2_12 { get { return init.blt2_16; } }
            B2.Ctrl.BltType9_2_1 b2_13 { get { return init.blt2_17; } }

            B2.Ctrl.BltType9_2_2 b5_01 { get { return init.blt5_11; } }
            B2.Ctrl.BltType9_2_2 b5_02 { get { return init.blt5_12; } }
            B2.Ctrl.BltType9_2_2 b5_03 { get { return init.blt5_13; } }
            B2.Ctrl.BltType9_2_2 b5_04 { get { return init.blt5_14; } }
            B2.Ctrl.BltType9_2_1 b5_11 { get { return init.blt5_15; } }
            B2.Ctrl.BltType9_2_1 b5_12 { get { return init.blt5_16; } }
            B2.Ctrl.BltType9_2_1 b5_13 { get { return init.blt5_17; } }
            #endregion
        }
    }
}
