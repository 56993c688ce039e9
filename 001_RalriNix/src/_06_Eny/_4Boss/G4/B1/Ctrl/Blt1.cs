/*
 * Draws one boss bullet pattern built from a chain of paired bullet groups. When the boss's HP
 * reaches zero or a shield defence begins, it also collects bullets lying within a storm radius
 * into position lists used by the storm and break effects. Draw runs every frame after Init: it
 * handles the HP-zero storm first, then the shield check, then draws the bullet chain while the
 * bullet timer is below its limit. Bullets caught by a storm are flagged on the bullet objects, so
 * later frames never add the same bullet twice. Reaching either of two inherited timer limits sets
 * IsOver, after which Draw does nothing.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1.Ctrl
{
    public class Blt1 : BltBase, IBlt
    {
        /// <summary>
        /// These two arrays run in parallel by group: blt1_1[i] and blt1_2[i] are drawn together
        /// and collided together, but only blt1_1's IsLastSend decides when group i+1 starts.
        /// </summary>
        private Blt.Blt1.Blt1[] blt1_1;
        private Blt.Blt1.Blt2[] blt1_2;
        /// <summary>
        /// 弾グループ数
        /// </summary>
        private int grpCount = 12;
        /// <summary>
        /// レーザー音を再生するための待ち時間
        /// </summary>
        public float fSoundDelay = 0.15f;
        public const float fSoundDelayLmt = 0.2f;

        private Vector2 v2Temp1 = Vector2.Zero;
        private Vector2 v2Temp2 = Vector2.Zero;

        #region インスタンス化
        // コンストラクタ
        public Blt1(int _grpCount)
        {
            // This replaces the default of 12 (the boss setup builds these with 3). The arrays are
            // sized here but hold nulls until Init fills them, so Init must run before Draw,
            // because Draw_Blt calls into the elements without null checks.
            this.grpCount = _grpCount;
            this.blt1_1 = new Blt.Blt1.Blt1[this.grpCount];
            this.blt1_2 = new Blt.Blt1.Blt2[this.grpCount];
        }

        #endregion

        #region 初期化
        public void Init()
        {
            // 基底初期化
            this.BaseInit();

            //--------------------
            this.fSoundDelay = 0.025f;

            //--------------------
            for (int i = 0; i < this.grpCount; i++)
            {
                // Init creates fresh instances on every call, so calling it again drops all bullet
                // positions and storm flags from the previous run.
                this.blt1_1[i] = new Blt.Blt1.Blt1();
                this.blt1_1[i].Init();
                this.blt1_2[i] = new Blt.Blt1.Blt2();
                this.blt1_2[i].Init();
            }
        }
        #endregion

        #region かぶり判定・表示
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            //--------------------レーザー発射が終了していたら
            if (this.IsOver) return;

            //--------------------最後の発射が画面外に行っていたら もしくは ストーム終了後に1秒経過したら
            if (_isHp0)
            {
                // On the first HP-zero frame the code only gathers: bullets within Game1.Storm_Big
                // of the boss go into storm.StormPos, that same list object is handed to breakFA,
                // and IsLoadPos stops any further gathering. Later frames draw the storm and break
                // effect until the storm timer reaches its limit.
                if (!this.storm.IsLoadPos) 
                {
                    this.Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, this.storm.StormPos);
                    this.breakFA.ListPos = this.storm.StormPos;
                    this.storm.IsLoadPos = true;
                }
                else
                {
                    if (this.isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) 
                    {
                        this.storm.Draw();
                        this.breakFA.Draw();
                    }
                }
                //--------------------Hp0-発射が終了しているか-Check
                if (this.isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) { this.isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps; }

                //--------------------Hp0-爆発が終了しているか-Check
                if (this.isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) { this.isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps; }
            }
            else
            {
                // Both timers advance only in the HP-zero branch, so while HP is above zero this
                // method leaves IsOver unchanged and the chain keeps drawing.
                this.Draw_NoHp0_IsLastOutScreen();
            }

            //--------------------シールド防御時
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) this.Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, this.storm.BombPos);

            //--------------------まだ弾が見えていたら
            if (this.isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                // Bullets stay visible through the HP-zero storm until the bullet timer reaches
                // its own limit, which is a separate constant from the storm timer's limit.
                this.Draw_Blt(_enyPos, _isHp0);
            }

            //--------------------弾発射終了
            if (this.isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) this.IsOver = true;
            // Either timer alone ends the pattern. Once IsOver is true, the early return at the
            // top skips every later frame.
            if (this.isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) this.IsOver = true;
        }

        #region レーザー1発射
        private void Draw_Blt(Vector2 _pos, bool _isHp0)
        {
            // Every group fires from one point 16 units right of the boss, scaled by the
            // horizontal resolution factor. For example, with Res.W 1.5 and a boss X of 200, the
            // origin X is 224.
            this.v2Temp1.X = _pos.X + 16 * AldeRen.Res.W;
            this.v2Temp1.Y = _pos.Y;

            // Group 0 always draws. Group i+1 draws only while blt1_1[i] reports IsLastSend, so
            // with 3 groups, group 1 waits for group 0 and group 2 waits for group 1, and
            // blt1_2[i+1] is gated by the same flag.
            this.blt1_1[0].Draw(this.v2Temp1, _isHp0);
            this.blt1_2[0].Draw(this.v2Temp1, _isHp0);
            for (int i = 0; i < this.grpCount - 1; i++)
            {
                if (this.blt1_1[i].IsLastSend)
                {
                    this.blt1_1[i + 1].Draw(this.v2Temp1, _isHp0);
                    this.blt1_2[i + 1].Draw(this.v2Temp1, _isHp0);
                }
            }
        }
        #endregion

        #region ストームにかぶったら 
        /// <summary>
        /// Both the HP-zero storm (boss position, Storm_Big, StormPos) and the shield check (player
        /// position, Storm_Small, BombPos) use this method. It only appends positions to _listP and
        /// never clears the list.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (this.blt1_1 == null) return;
            if (this.blt1_2 == null) return;

            for (int i = 0; i < this.grpCount; i++)
            {
                // Each group tests its blt1_1 and blt1_2 members against the same centre and
                // radius.
                this.Draw_Hp0_StormColl_1(i, _pos, _listP, _dist);
                this.Draw_Hp0_StormColl_2(i, _pos, _listP, _dist);
            }
        }
        /// <summary>
        /// blt1_1[i] has ten position arrays, v2Pos0 to v2Pos9, with matching flags IsStorm0 to
        /// IsStorm9, all indexed by j. The loop uses v2Pos0's length for all ten, so each array
        /// must be at least that long.
        /// </summary>
        private void Draw_Hp0_StormColl_1(int i, Vector2 _pos, List<Vector2> _listP, float _dist)
        {
            if (this.blt1_1[i] != null) 
            {
                if (this.blt1_1[i].v2Pos0 != null)
                {
                    for (int j = 0; j < this.blt1_1[i].v2Pos0.Length; j++)
                    {
                        // Only v2Pos0[j] is compared with 9999. When it matches, all ten positions
                        // at index j are skipped; otherwise all ten are tested, even if another of
                        // them holds 9999.
                        if (this.blt1_1[i].v2Pos0[j].X != 9999)
                        {
                            // distX and distY are inherited fields reused as scratch for each
                            // test. IsInStorm receives the two per-axis distances, not a combined
                            // length.
                            this.distX = MathHelper.Distance(this.blt1_1[i].v2Pos0[j].X, _pos.X); this.distY = MathHelper.Distance(this.blt1_1[i].v2Pos0[j].Y, _pos.Y);
                            // The flag is checked first, so a bullet already gathered by an
                            // earlier storm or shield check is neither added again nor tested
                            // again. The flags are shared, so a bullet sent to BombPos is never
                            // also sent to StormPos.
                            if (!this.blt1_1[i].IsStorm0[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(this.blt1_1[i].v2Pos0[j]);
                                this.blt1_1[i].IsStorm0[j] = true;
                            }
                            this.distX = MathHelper.Distance(this.blt1_1[i].v2Pos1[j].X, _pos.X); this.distY = MathHelper.Distance(this.blt1_1[i].v2Pos1[j].Y, _pos.Y);
                            if (!this.blt1_1[i].IsStorm1[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(this.blt1_1[i].v2Pos1[j]);
                                this.blt1_1[i].IsStorm1[j] = true;
                            }
                            this.distX = MathHelper.Distance(this.blt1_1[i].v2Pos2[j].X, _pos.X); this.distY = MathHelper.Distance(this.blt1_1[i].v2Pos2[j].Y, _pos.Y);
                            if (!this.blt1_1[i].IsStorm2[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(this.blt1_1[i].v2Pos2[j]);
                                this.blt1_1[i].IsStorm2[j] = true;
                            }
                            this.distX = MathHelper.Distance(this.blt1_1[i].v2Pos3[j].X, _pos.X); this.distY = MathHelper.Distance(this.blt1_1[i].v2Pos3[j].Y, _pos.Y);
                            if (!this.blt1_1[i].IsStorm3[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(this.blt1_1[i].v2Pos3[j]);
                                this.blt1_1[i].IsStorm3[j] = true;
                            }
                            this.distX = MathHelper.Distance(this.blt1_1[i].v2Pos4[j].X, _pos.X); this.distY = MathHelper.Distance(this.blt1_1[i].v2Pos4[j].Y, _pos.Y);
                            if (!this.blt1_1[i].IsStorm4[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(this.blt1_1[i].v2Pos4[j]);
                                this.blt1_1[i].IsStorm4[j] = true;
                            }
                            this.distX = MathHelper.Distance(this.blt1_1[i].v2Pos5[j].X, _pos.X); this.distY = MathHelper.Distance(this.blt1_1[i].v2Pos5[j].Y, _pos.Y);
                            if (!this.blt1_1[i].IsStorm5[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(this.blt1_1[i].v2Pos5[j]);
                                this.blt1_1[i].IsStorm5[j] = true;
                            }
                            this.distX = MathHelper.Distance(this.blt1_1[i].v2Pos6[j].X, _pos.X); this.distY = MathHelper.Distance(this.blt1_1[i].v2Pos6[j].Y, _pos.Y);
                            if (!this.blt1_1[i].IsStorm6[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(this.blt1_1[i].v2Pos6[j]);
                                this.blt1_1[i].IsStorm6[j] = true;
                            }
                            this.distX = MathHelper.Distance(this.blt1_1[i].v2Pos7[j].X, _pos.X); this.distY = MathHelper.Distance(this.blt1_1[i].v2Pos7[j].Y, _pos.Y);
                            if (!this.blt1_1[i].IsStorm7[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(this.blt1_1[i].v2Pos7[j]);
                                this.blt1_1[i].IsStorm7[j] = true;
                            }
                            this.distX = MathHelper.Distance(this.blt1_1[i].v2Pos8[j].X, _pos.X); this.distY = MathHelper.Distance(this.blt1_1[i].v2Pos8[j].Y, _pos.Y);
                            if (!this.blt1_1[i].IsStorm8[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(this.blt1_1[i].v2Pos8[j]);
                                this.blt1_1[i].IsStorm8[j] = true;
                            }
                            this.distX = MathHelper.Distance(this.blt1_1[i].v2Pos9[j].X, _pos.X); this.distY = MathHelper.Distance(this.blt1_1[i].v2Pos9[j].Y, _pos.Y);
                            if (!this.blt1_1[i].IsStorm9[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(this.blt1_1[i].v2Pos9[j]);
                                this.blt1_1[i].IsStorm9[j] = true;
                            }
                        }
                    }
                }
            }
        }
        private void Draw_Hp0_StormColl_2(int i, Vector2 _pos, List<Vector2> _listP, float _dist)
        {
            if (this.blt1_2[i] == null) return;
            if (this.blt1_2[i].Pos2 == null) return;
            // Pos2 is a two-dimensional array walked over both dimensions, and IsStorm is indexed
            // the same way, so the two must have matching bounds.
            for (int j = 0; j < this.blt1_2[i].Pos2.GetLength(0); j++)
            {
                for (int k = 0; k < this.blt1_2[i].Pos2.GetLength(1); k++)
                {
                    // Entries whose X equals 9999 are skipped entirely, with no distance test and
                    // no flag change.
                    if (this.blt1_2[i].Pos2[j, k].X != 9999)
                    {
                        this.distX = MathHelper.Distance(this.blt1_2[i].Pos2[j, k].X, _pos.X); this.distY = MathHelper.Distance(this.blt1_2[i].Pos2[j, k].Y, _pos.Y);
                        if (!this.blt1_2[i].IsStorm[j, k] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(this.blt1_2[i].Pos2[j, k]);
                            this.blt1_2[i].IsStorm[j, k] = true;
                        }
                    }
                }
            }
        }
        #endregion

        #region 最後の弾が画面外になったら
        private void Draw_NoHp0_IsLastOutScreen()
        { 
        }

        #endregion
        #endregion
    }
}
