/*
 * Fires rings of 90 spinning bullets from the enemy position. The pattern ends when
 * ChkLastOutScreen reports on the last bullet, or when a death timer runs out. BltMov010_180_LToR
 * and BltMov010_180_RToL each hold one ring: Init resets it, and every Draw advances its timer,
 * spawns the ring on the first move, then pushes each bullet outward, draws it and runs the
 * collision check for Braver. Ctrl chains four rings of each type in turn, and Ctrl1 and Ctrl2
 * each drive a single ring. When the enemy's HP is zero, or MovTimeHlp.IsBeginDefenseField is
 * true, bullets near the given point are flagged in IsStorm, added to a storm list and scored as
 * gems; a flagged bullet is no longer moved or drawn.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._1B._Circle._15_360两组错位45
{
    public class BltMov010_180_LToR
    {
        // Variable
        private const float isLastGrpStart_PrmLmt = 0.2f;
        private float isLastGrpStart_Prm = 0f;
        private bool isLastGrpStart = false;
        public bool IsLastGrpStart { get { return this.isLastGrpStart; } }

        /// <summary>
        /// Ring timer, advanced in Draw by Cfg.ItvPlus / Res.W on each live frame; the group moves
        /// once it exceeds i * itv.
        /// </summary>
        private float fTimes = 0f;
        /// <summary>
        /// One group per instance, so i * itv is always 0 and itv never delays the start.
        /// </summary>
        public const int GrpNum = 1;
        /// <summary>
        /// One bullet per entry of Cir.c0090.cir, whose vector at index j gives both the spawn
        /// offset and the travel direction of bullet j.
        /// </summary>
        private const int cirNum = 90;
        private float itv = 0.27f, spd0 = 255f;
        /// <summary>
        /// Bullet j moves at spd0 * (1 + 0.06 * (j % 18)), so the factor runs from 1.00 up to 2.02
        /// and repeats five times around the ring.
        /// </summary>
        private const float spdPrm = 0.06f;
        /// <summary>
        /// Range of each bullet's own spin rate, drawn once per bullet in Init.
        /// </summary>
        private const float bltRoPrm_Min = 35, bltRoPrm_Max = 45;

        /// <summary>
        /// Bullet positions; X == 9999 marks a ring that has not spawned, and MovBlt and the
        /// controllers test for it.
        /// </summary>
        public Vector2[,] listP = new Vector2[GrpNum, cirNum];
        /// <summary>
        /// Set by the controllers when a bullet joins a storm; MovBlt then skips moving, drawing
        /// and colliding that bullet.
        /// </summary>
        public bool[,] IsStorm = new bool[GrpNum, cirNum];
        /// <summary>
        /// Guards PlaySE so the shot sound plays once per group.
        /// </summary>
        private bool[] isPlaySE = new bool[GrpNum];
        /// <summary>
        /// Random offset of up to 5 on each axis, scaled by Res.V2, added to each bullet's spawn
        /// point.
        /// </summary>
        private Vector2[,] ranPosAmend = new Vector2[GrpNum, cirNum];
        private float[,] bltRo = new float[GrpNum, cirNum];
        private float[,] bltRoPrm = new float[GrpNum, cirNum];

        public BltMov010_180_LToR()
        {
        }
        /// <summary>
        /// Must run before Draw and again to reuse the ring: IsStorm gets a fresh array and every
        /// position goes back to the 9999 marker, so MovBlt respawns the ring at the enemy.
        /// </summary>
        public void Init(float _spd, float _fItv)
        {
            IsStorm = new bool[GrpNum, cirNum];
            this.isLastGrpStart_Prm = 0f;
            this.isLastGrpStart = false;

            this.fTimes = 0f;
            spd0 = _spd;
            itv = _fItv;

            for (int i = 0; i < GrpNum; i++)
            {
                isPlaySE[i] = false;
                for (int k = 0; k < cirNum; k++)
                {
                    /*乱算打ち消し用*/
                    ranPosAmend[i, k] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                    /*180度ローテ*/
                    bltRo[i, k] = 0f;
                    // Each bullet spins at its own rate between 35 and 45, so the ring's bullets
                    // turn out of step.
                    bltRoPrm[i, k] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                    listP[i, k] = new Vector2(9999, 9999);
                }
            }
        }
        /// <summary>
        /// Called each frame. With _isHp0 true both timers freeze, so an unstarted ring never
        /// starts and IsLastGrpStart cannot turn true, while a ring that has already started keeps
        /// moving.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0) this.fTimes += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < GrpNum; i++)
            {
                // PlaySE runs before the start test, so the sound plays on the first Draw even if
                // the ring does not move yet.
                PlaySE(i);
                // With i = 0 this needs fTimes > 0, which takes at least one call with _isHp0
                // false.
                if (this.fTimes > i * this.itv)
                {
                    this.MovBlt(i, _enyPos);
                }
                else { break; }
            }

            if (!_isHp0)
            {
                // For example, with Cfg.ItvPlus / Res.W = 0.06 this is 0.24 after the fourth live
                // call, passing the 0.2 limit.
                isLastGrpStart_Prm += Cfg.ItvPlus / Res.W;
                if (isLastGrpStart_Prm > isLastGrpStart_PrmLmt) isLastGrpStart = true;
            }
        }
        /// <summary>
        /// The first call spawns the ring. Each call then moves every bullet not in a storm outward
        /// along its own vector, spins it, draws it and runs the collision check at its position.
        /// </summary>
        private void MovBlt(int i, Vector2 _enyPos)
        {
            //List初期値代入
            if (listP[i, 0].X == 9999)
            {
                // Each bullet starts 20 units along its vector from _enyPos, plus its random
                // offset. Afterwards the ring does not follow the enemy.
                for (int j = 0; j < cirNum; j++) listP[i, j] = _enyPos + Cir.c0090.cir[j] * 20f + ranPosAmend[i, j];
            }
            //過去の処理済みListPos移動処理
            for (int j = 0; j < cirNum; j++)
            {
                if (this.IsStorm[i, j]) continue;

                // Exactly one m in 0..17 passes the test, namely m = j % 18. For example, j = 20
                // gives m = 2, so the bullet moves at spd0 * 1.12 times Cfg.ItvPlus.
                for (int m = 0; m < 18; m++) if ((j - m) % 18 == 0) listP[i, j] += Cir.c0090.cir[j] * (spd0 * (1 + spdPrm * m)) * Cfg.ItvPlus;

                //スパイラル回転
                bltRo[i, j] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i, j];
                Game1.Ctt.c.drawpicModel(Game1.sbBltA, listP[i, j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[i, j]);
                Game1.coll._04x04_ForBraver(listP[i, j]);
            }
        }
        /// <summary>
        /// Sets the flag before playing, so later Draw calls do not repeat the sound.
        /// </summary>
        private void PlaySE(int i)
        {
            if (!isPlaySE[i])
            {
                isPlaySE[i] = true;
                Game1.SE.PlaySE_EnyShot1(0.35f);
            }
        }
    }

    /// <summary>
    /// Same ring as BltMov010_180_LToR, but with the speed order reversed, spin stepped by
    /// Cfg.ItvPlus / Res.W instead of MovTimeHlp, and no shot sound.
    /// </summary>
    public class BltMov010_180_RToL
    {
        // Variable
        private const float isLastGrpStart_PrmLmt = 0.2f;
        private float isLastGrpStart_Prm = 0f;
        private bool isLastGrpStart = false;
        public bool IsLastGrpStart { get { return this.isLastGrpStart; } }

        private float fTimes = 0f;
        private const int grpNum = 1;
        /// <summary>
        /// Exposed as an instance property here, while BltMov010_180_LToR.GrpNum is a public const.
        /// </summary>
        public int GrpNum { get { return grpNum; } }
        private const int cirNum = 90;
        private float itv = 0.27f, spd0 = 255f;
        private const float spdPrm = 0.06f;
        private const float bltRoPrm_Min = 35, bltRoPrm_Max = 45;

        public Vector2[,] listP = new Vector2[grpNum, cirNum];
        public bool[,] IsStorm = new bool[grpNum, cirNum];
        private Vector2[,] ranPosAmend = new Vector2[grpNum, cirNum];
        private float[,] bltRo = new float[grpNum, cirNum];
        private float[,] bltRoPrm = new float[grpNum, cirNum];

        public BltMov010_180_RToL()
        {
        }
        public void Init(float _spd, float _fItv)
        {
            IsStorm = new bool[grpNum, cirNum];
            this.isLastGrpStart_Prm = 0f;
            this.isLastGrpStart = false;

            this.fTimes = 0f;
            spd0 = _spd;
            itv = _fItv;

            for (int i = 0; i < grpNum; i++)
            {
                for (int k = 0; k < cirNum; k++)
                {
                    /*乱算打ち消し用*/
                    ranPosAmend[i, k] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                    /*180度ローテ*/
                    bltRo[i, k] = 0f;
                    bltRoPrm[i, k] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                    listP[i, k] = new Vector2(9999, 9999);
                }
            }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0) this.fTimes += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < grpNum; i++)
            {
                if (this.fTimes > i * this.itv)
                {
                    this.MovBlt(i, _enyPos);
                }
                else { break; }
            }

            if (!_isHp0) {
                isLastGrpStart_Prm += Cfg.ItvPlus / Res.W;
                if (isLastGrpStart_Prm > isLastGrpStart_PrmLmt) isLastGrpStart = true;
            }
        }
        private void MovBlt(int i, Vector2 _enyPos)
        {
            //List初期値代入
            if (listP[i, 0].X == 9999)
            {
                for (int j = 0; j < cirNum; j++) listP[i, j] = _enyPos + Cir.c0090.cir[j] * 20f + ranPosAmend[i, j];
            }
            //過去の処理済みListPos移動処理
            for (int j = 0; j < cirNum; j++)
            {
                if (this.IsStorm[i, j]) continue;

                // cirNum / 5 is 18, so the factor is 1 + 0.06 * (18 - j % 18): j = 0 runs at 2.08
                // and j = 17 at 1.06, the reverse of the LToR ordering.
                for (int m = 0; m < 18; m++) if ((j - m) % 18 == 0) listP[i, j] += Cir.c0090.cir[j] * Cfg.ItvPlus * (spd0 * (1 + spdPrm * (cirNum / 5 - m)));

                //スパイラル回転
                bltRo[i, j] += Cfg.ItvPlus / Res.W * bltRoPrm[i, j];
                Game1.Ctt.c.drawpicModel(Game1.sbBltA, listP[i, j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[i, j]);
                Game1.coll._04x04_ForBraver(listP[i, j]);
            }
        }
    }

    /// <summary>
    /// Alternates four LToR rings and four RToL rings, each one starting after the ring before it
    /// reports IsLastGrpStart.
    /// </summary>
    public class Ctrl : BltBase, IBlt
    {
        /// <summary>
        /// Holds the last RToL ring while Draw_NoHp0_IsLastOutScreen reads its final bullet.
        /// </summary>
        BltMov010_180_RToL bltMov009_2;
        /// <summary>
        /// GrpNum here is Ctrl's own const 4, not the ring classes' GrpNum of 1.
        /// </summary>
        BltMov010_180_LToR[] listBlt1 = new BltMov010_180_LToR[GrpNum];
        BltMov010_180_RToL[] listBlt2 = new BltMov010_180_RToL[GrpNum];
        private const int GrpNum = 4;

        public Ctrl()
        {
        }

        /// <summary>
        /// The rings are created here, so Draw must not run before Init. The 15.28 interval has no
        /// effect because each ring has one group.
        /// </summary>
        public void Init()
        {
            BaseInit();
            for (int i = 0; i < GrpNum; i++)
            {
                listBlt1[i] = new BltMov010_180_LToR();
                listBlt1[i].Init(Spd.B190, 15.28f);
                listBlt2[i] = new BltMov010_180_RToL();
                listBlt2[i].Init(Spd.B190, 15.28f);
            }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once IsOver is set, every later call returns at once.
            if (IsOver) return;

            //----------------------等待時
            if (_isHp0)
            {
                //譜面加載時
                if (!storm.IsLoadPos)
                {
                    // On the first dead frame, bullets within Game1.Storm_Small of the enemy go
                    // into storm.StormPos, and breakFA uses that list; IsLoadPos limits this to
                    // one pass.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                //譜魚加載後
                else
                {
                    // On later dead frames, the storm and breakFA are drawn until the storm timer
                    // reaches its limit.
                    if (this.isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) { storm.Draw(); breakFA.Draw(); }
                }
                // Both death timers grow by MovTimeHlp.TElps only on dead frames, up to their
                // limits.
                if (this.isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) this.isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (this.isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) this.isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            //----------------------等待時後
            else
            {
                // While the enemy lives, IsOver is overwritten every frame with the out-of-screen
                // result for the last bullet.
                this.Draw_NoHp0_IsLastOutScreen();
            }
            // Runs whether or not the enemy is dead; bullets near Game1.Braver.PReal join
            // storm.BombPos.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) this.Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, this.storm.BombPos);

            ///------------ボスだった残骸------------///
            if (this.isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) this.Draw_Blt(_enyPos, _isHp0);

            ///------------ボスだった残骸------------///
            if (this.isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            // Either timer reaching its limit ends the pattern.
            if (this.isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Scans every ring in both arrays and skips rings whose first bullet still holds the 9999
        /// marker. The IsStorm test keeps a bullet from being added or scored twice, and setting it
        /// also stops MovBlt from moving or drawing that bullet.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (listBlt1 == null) return;
            if (listBlt2 == null) return;

            for (int i = 0; i < listBlt1.Length; i++)
            {
                if (listBlt1[i] != null) if (listBlt1[i].listP != null)
                    {
                        for (int j = 0; j < listBlt1[i].listP.GetLength(0); j++) if (listBlt1[i].listP[j, 0].X != 9999)
                            {
                                for (int k = 0; k < listBlt1[i].listP.GetLength(1); k++)
                                {
                                    distX = MathHelper.Distance(listBlt1[i].listP[j, k].X, _pos.X);
                                    distY = MathHelper.Distance(listBlt1[i].listP[j, k].Y, _pos.Y);
                                    if (IsOutScr.IsInStorm(distX, distY, _dist) && !listBlt1[i].IsStorm[j, k])
                                    {
                                        _listP.Add(listBlt1[i].listP[j, k]);
                                        listBlt1[i].IsStorm[j, k] = true;
                                        Game1.score.AddGem(1);
                                    }
                                }
                            }
                    }
                if (listBlt2[i] != null) if (listBlt2[i].listP != null)
                    {
                        for (int j = 0; j < listBlt2[i].listP.GetLength(0); j++) if (listBlt2[i].listP[j, 0].X != 9999)
                            {
                                for (int k = 0; k < listBlt2[i].listP.GetLength(1); k++)
                                {
                                    distX = MathHelper.Distance(listBlt2[i].listP[j, k].X, _pos.X);
                                    distY = MathHelper.Distance(listBlt2[i].listP[j, k].Y, _pos.Y);
                                    if (IsOutScr.IsInStorm(distX, distY, _dist) && !listBlt2[i].IsStorm[j, k])
                                    {
                                        _listP.Add(listBlt2[i].listP[j, k]);
                                        listBlt2[i].IsStorm[j, k] = true;
                                        Game1.score.AddGem(1);
                                    }
                                }
                            }
                    }
            }
        }
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // This ring comes last in Draw_Blt's chain, so its final bullet stands in for the
            // whole pattern.
            bltMov009_2 = listBlt2[listBlt2.Length - 1];
            if (bltMov009_2 != null) {
                V2Temp = bltMov009_2.listP[bltMov009_2.listP.GetLength(0)-1, bltMov009_2.listP.GetLength(1) - 1];
                this.IsOver = ChkLastOutScreen.Chk350(V2Temp);
            }
        }
        /// <summary>
        /// Fixed start order L0, R0, L1, R1, L2, R2, L3, R3: a ring is drawn only while its
        /// predecessor reports IsLastGrpStart, and started rings are drawn on every call.
        /// </summary>
        private void Draw_Blt(Vector2 _enyPos, bool _isHp0)
        {
            listBlt1[0].Draw(_enyPos, _isHp0);
            if (listBlt1[0].IsLastGrpStart)
            {
                listBlt2[0].Draw(_enyPos, _isHp0);
                if (listBlt2[0].IsLastGrpStart)
                {
                    listBlt1[1].Draw(_enyPos, _isHp0);
                    if (listBlt1[1].IsLastGrpStart)
                    {
                        listBlt2[1].Draw(_enyPos, _isHp0);
                        if (listBlt2[1].IsLastGrpStart)
                        {
                            listBlt1[2].Draw(_enyPos, _isHp0);
                            if (listBlt1[2].IsLastGrpStart)
                            {
                                listBlt2[2].Draw(_enyPos, _isHp0);
                                if (listBlt2[2].IsLastGrpStart)
                                {
                                    listBlt1[3].Draw(_enyPos, _isHp0);
                                    if (listBlt1[3].IsLastGrpStart)
                                    {
                                        listBlt2[3].Draw(_enyPos, _isHp0);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Drives one LToR ring at speed 500, with the same death, storm and end handling as Ctrl.
    /// </summary>
    public class Ctrl1 : BltBase, IBlt
    {
        BltMov010_180_LToR blt = new BltMov010_180_LToR();

        public Ctrl1()
        {
        }

        public void Init()
        {
            BaseInit();
            // The 0.02 interval has no effect because the ring has one group.
            blt.Init(500,0.02f);
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            //----------------------等待時
            if (_isHp0)
            {
                //譜面加載時
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                //譜魚加載後
                else
                {
                    if (this.isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) { storm.Draw(); breakFA.Draw(); }
                }
                if (this.isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt){this.isHp0_BltDeadCount += MovTimeHlp.TElps;}
                if (this.isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) {this.isHp0_StormDeadCount += MovTimeHlp.TElps;}
            }
            //----------------------等待時後
            else
            {
                this.Draw_NoHp0_IsLastOutScreen();
            }
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) this.Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, this.storm.BombPos);

            ///------------ボスだった残骸------------///
            if (this.isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            ///------------ボスだった残骸------------///
            if (this.isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (this.isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.listP == null) return;
            for (int i = 0; i < blt.listP.GetLength(0); i++)
            {
                //1本に1回実行
                for (int k = 0; k < blt.listP.GetLength(1); k++)
                {
                    // Unlike Ctrl, the 9999 marker is tested per bullet rather than once per ring.
                    if (blt.listP[i, k].X == 9999) continue;

                    distX = MathHelper.Distance(blt.listP[i, k].X, _pos.X);
                    distY = MathHelper.Distance(blt.listP[i, k].Y, _pos.Y);
                    if (IsOutScr.IsInStorm(distX, distY, _dist) && !blt.IsStorm[i, k])
                    {
                        _listP.Add(blt.listP[i, k]);
                        blt.IsStorm[i, k] = true;
                        Game1.score.AddGem(1);
                    }
                }
            }
        }
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Reads bullet [0, 89], the last bullet in the ring; the result replaces IsOver every
            // live frame.
            V2Temp = blt.listP[blt.listP.GetLength(0)-1, blt.listP.GetLength(1) - 1];
            this.IsOver = ChkLastOutScreen.Chk350(V2Temp);
        }
    }

    /// <summary>
    /// Same as Ctrl1, but drives one RToL ring.
    /// </summary>
    public class Ctrl2 : BltBase, IBlt
    {
        BltMov010_180_RToL blt = new BltMov010_180_RToL();

        public Ctrl2()
        {
        }

        public void Init()
        {
            BaseInit();
            blt.Init(500,0.02f);
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            //----------------------等待時
            if (_isHp0)
            {
                //譜面加載時
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                //譜魚加載後
                else
                {
                    if (this.isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) { storm.Draw(); breakFA.Draw(); }
                }
                if (this.isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt){this.isHp0_BltDeadCount += MovTimeHlp.TElps;}
                if (this.isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) {this.isHp0_StormDeadCount += MovTimeHlp.TElps;}
            }
            //----------------------等待時後
            else
            {
                this.Draw_NoHp0_IsLastOutScreen();
            }
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) this.Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, this.storm.BombPos);

            ///------------ボスだった残骸------------///
            if (this.isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            ///------------ボスだった残骸------------///
            if (this.isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (this.isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.listP == null) return;
            for (int i = 0; i < blt.listP.GetLength(0); i++)
            {
                //1本に1回実行
                for (int k = 0; k < blt.listP.GetLength(1); k++) if (blt.listP[i, k].X != 9999)
                    {
                        distX = MathHelper.Distance(blt.listP[i, k].X, _pos.X);
                        distY = MathHelper.Distance(blt.listP[i, k].Y, _pos.Y);
                        if (IsOutScr.IsInStorm(distX, distY, _dist) && !blt.IsStorm[i, k])
                        {
                            _listP.Add(blt.listP[i, k]);
                            blt.IsStorm[i, k] = true;
                            Game1.score.AddGem(1);
                        }
                    }
            }
        }
        private void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = blt.listP[blt.listP.GetLength(0)-1, blt.listP.GetLength(1) - 1];
            this.IsOver = ChkLastOutScreen.Chk350(V2Temp);
        }
    }
}
