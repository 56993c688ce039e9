/*
 * Fires 24 groups of eight-bullet waves in a strict chain, alternating Blt1, whose bullets travel
 * along entries j * 90 of c0720.cir, and Blt2, whose bullets travel along entries shifted by 45.
 * Within a group, wave i spawns once the group's own clock passes i * itv, and the group reports
 * IsLastGrpStart as soon as its tenth wave has spawned, which lets Ctrl.Draw_Blt start the next
 * group. Ctrl ends the pattern when the last bullet of the last Blt2 leaves the screen or a death
 * timer runs out, and turns bullets near _enyPos or Game1.Braver.PReal into storm points and gems
 * by setting IsStorm. Ctrl.Init builds fresh groups and must run before Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace RalriNix._06_Eny._1B._Circle._14_360两组错位45度与错位十字
{
    public class Blt1
    {
        /// <summary>
        /// Ten waves of eight bullets; every per-bullet array is num10 by num8.
        /// </summary>
        const int num10 = 10, num8 = 8;
        public int Num10 { get { return num10; } }
        public int Num8 { get { return num8; } }
        /// <summary>
        /// Turns true in the frame the tenth wave spawns and stays true until Init; Ctrl uses it to
        /// start the next group.
        /// </summary>
        bool isLastGrpStart;
        public bool IsLastGrpStart { get { return isLastGrpStart; } }
        float itv = 0.05f;
        float spd = 300;
        /// <summary>
        /// Bullet positions; (9999, 9999) after Init marks a bullet whose wave has not spawned.
        /// </summary>
        public Vector2[,] listPoss = new Vector2[num10, num8];
        /// <summary>
        /// Set by Ctrl when a bullet is swept into the storm; flagged bullets are frozen, hidden
        /// and left out of collision.
        /// </summary>
        public bool[,] IsStorm = new bool[num10, num8];
        /// <summary>
        /// Fixed random spawn offset per bullet, within ±5 scaled by Res.V2.
        /// </summary>
        Vector2[,] ranPosAmend = new Vector2[num10, num8];
        float[,] bltRo = new float[num10, num8];
        float[,] bltRoPrm = new float[num10, num8];
        const float bltRoPrm_Min = 35, bltRoPrm_Max = 45;

        float fTimes;
        public Blt1() { }
        /// <summary>
        /// Resets the group with the given bullet speed and wave interval, clearing storm and end
        /// flags and putting every bullet back to the unspawned sentinel.
        /// </summary>
        public void Init(float _spd,float _fItv)
        {
            IsStorm = new bool[num10, num8];
            IsLastShot = false;
            IsOver = false;
            isLastGrpStart = false;
            fTimes = 0;
            spd = _spd;
            itv = _fItv;
            for (int j = 0; j < num10; j++)
                for (int i = 0; i < num8; i++)
                {
                    ranPosAmend[j, i] = new Vector2(AldeRen.RanHlp.Flt(-5, 5), AldeRen.RanHlp.Flt(-5, 5)) * AldeRen.Res.V2;
                    bltRo[j, i] = 0;
                    // Spin rate per bullet between 35 and 45, rerolled on every Init.
                    bltRoPrm[j, i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                    listPoss[j, i] = new Vector2(9999, 9999);
                }
        }
        /// <summary>
        /// IsLastShot marks that the last bullet has spawned, which arms the end test; IsOver stops
        /// the group.
        /// </summary>
        public bool IsLastShot;
        public bool IsOver;
        /// <summary>
        /// Per-frame step: advances the group clock unless _isHp0 is set, ends the group once its
        /// last bullet leaves the screen, then spawns and moves the due waves.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once over, the group no longer moves or draws any bullet, but IsLastGrpStart stays
            // true so the chain in Ctrl keeps running.
            if (IsOver) return;
            if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W;
            // The end test only starts after the last bullet of the last wave has spawned, since
            // before that it holds the 9999 sentinel; Chk200 then decides when it is off screen.
            if (!IsLastShot)
                if (listPoss[num10 - 1, num8 - 1].X != 9999) IsLastShot = true;
            //最后剩余子弹
            if (IsLastShot && !IsOver)
                if (listPoss[num10 - 1, num8 - 1].X != 9999)
                    if (AldeRen.IsOutScr.Chk200(listPoss[num10 - 1, num8 - 1])) IsOver = true;
            //是否执行下一次循环
            for (int i = 0; i < num10; i++)
            {//每隔itv秒执行一次
                // Wave i is due once fTimes passes i * itv; with itv 0.02 from Ctrl the tenth wave
                // comes after 0.18, and the first wave not due stops the loop.
                if (fTimes > i * itv) MovBlt(i, _enyPos);
                else break;
            }
            //最后一个子弹发射后,开始下一组产生子弹
            if (listPoss[listPoss.GetLength(0) - 1, listPoss.GetLength(1) - 1].X != 9999) isLastGrpStart = true;
        }
        /// <summary>
        /// i:偏移
        /// </summary>
        private void MovBlt(int i, Vector2 _enyPos)
        {
            // A wave spawns while its first bullet still holds the sentinel: bullet j is placed at
            // _enyPos plus 20 times table entry j * 90 (0, 90, ..., 630), plus its offset.
            if (listPoss[i, 0].X == 9999)
                for (int j = 0; j < listPoss.GetLength(1); j++)
                {
                    listPoss[i, j].X = _enyPos.X + AldeRen.Cir.c0720.x[j * 90] * 20 + ranPosAmend[i, j].X;
                    listPoss[i, j].Y = _enyPos.Y + AldeRen.Cir.c0720.y[j * 90] * 20 + ranPosAmend[i, j].Y;
                }
            for (int j = 0; j < listPoss.GetLength(1); j++)
                if (!IsStorm[i, j])
                {
                    // Spawn and first move happen in the same call, so a new wave already moves on
                    // its first frame; each step is entry j * 90 of c0720.cir times Cfg.ItvPlus
                    // and spd.
                    listPoss[i, j] += AldeRen.Cir.c0720.cir[j * 90] * Cfg.ItvPlus * spd;
                    // Spin advances by the factor MovFctPerSec_RoSpd_EnyBlt gives for the bomb
                    // state, times the bullet's own rate.
                    bltRo[i, j] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i, j];
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPoss[i, j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[i, j]);
                    Game1.coll._04x04_ForBraver(listPoss[i, j]);
                }
        }
    }
    /// <summary>
    /// Same wave timing, spawning and end test as Blt1, but its bullets travel along entries
    /// shifted by 45 and it plays a shot sound.
    /// </summary>
    public class Blt2
    {
        const int num10 = 10, num8 = 8;
        public int Num10 { get { return num10; } }
        public int Num8 { get { return num8; } }
        bool isLastGrpStart;
        public bool IsLastGrpStart { get { return isLastGrpStart; } }
        float itv = 0.05f;
        float spd = 300;
        public Vector2[,] listPoss = new Vector2[num10, num8];
        public bool[,] IsStorm = new bool[num10, num8];
        Vector2[,] ranPosAmend = new Vector2[num10, num8];
        float[,] bltRo = new float[num10, num8];
        float[,] bltRoPrm = new float[num10, num8];
        const float bltRoPrm_Min = 35, bltRoPrm_Max = 45;
        /// <summary>
        /// 只执行一次
        /// </summary>
        public bool[] isPlaySE;
        float fTimes;
        public Blt2()
        {
            isPlaySE = new bool[num10];
        }
        public void Init(float _spd, float _fItv)
        {
            IsStorm = new bool[num10, num8];
            IsLastShot = false;
            IsOver = false;
            isLastGrpStart = false;
            fTimes = 0;
            spd = _spd;
            itv = _fItv;
            for (int j = 0; j < num10; j++)
            {
                isPlaySE[j] = false;
                for (int i = 0; i < num8; i++)
                {
                    ranPosAmend[j, i] = new Vector2(AldeRen.RanHlp.Flt(-5, 5), AldeRen.RanHlp.Flt(-5, 5)) * AldeRen.Res.V2;
                    bltRo[j, i] = 0;
                    bltRoPrm[j, i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                    listPoss[j, i] = new Vector2(9999, 9999);
                }
            }
        }
        public bool IsLastShot;
        public bool IsOver;
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Mirrors Blt1.Draw except that PlaySE runs before each due wave moves.
            if (IsOver) return;
            if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W;
            if (!IsLastShot)
                if (listPoss[num10 - 1, num8 - 1].X != 9999) IsLastShot = true;
            //最后剩余子弹
            if (IsLastShot && !IsOver)
                if (listPoss[num10 - 1, num8 - 1].X != 9999)
                    if (AldeRen.IsOutScr.Chk200(listPoss[num10 - 1, num8 - 1])) IsOver = true;
            //是否执行下一次循环
            for (int i = 0; i < num10; i++)
            {//每隔itv秒执行一次
                if (fTimes > i * itv)
                {
                    PlaySE(i);
                    MovBlt(i, _enyPos);
                }
                else break;
            }
            //最后一个子弹发射后,开始下一组产生子弹
            if (listPoss[listPoss.GetLength(0) - 1, listPoss.GetLength(1) - 1].X != 9999) isLastGrpStart = true;
        }
        /// <summary>
        /// _i:偏移
        /// </summary>
        private void MovBlt(int _i, Vector2 _enyPos)
        {
            // Spawn points use entry j * 90, the same as Blt1, while the movement below uses j *
            // 90 + 45.
            if (listPoss[_i, 0].X == 9999)
                for (int j = 0; j < listPoss.GetLength(1); j++)
                {
                    listPoss[_i, j].X = _enyPos.X + AldeRen.Cir.c0720.x[j * 90] * 20 + ranPosAmend[_i, j].X;
                    listPoss[_i, j].Y = _enyPos.Y + AldeRen.Cir.c0720.y[j * 90] * 20 + ranPosAmend[_i, j].Y;
                }
            for (int j = 0; j < listPoss.GetLength(1); j++)
                if (!IsStorm[_i, j])
                {
                    // The +45 shift sets the travel direction halfway between Blt1's index steps,
                    // at indexes 45, 135, ..., 675.
                    listPoss[_i, j] += AldeRen.Cir.c0720.cir[j * 90 + 45] * Cfg.ItvPlus * spd;
                    bltRo[_i, j] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[_i, j];
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPoss[_i, j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[_i, j]);
                    Game1.coll._04x04_ForBraver(listPoss[_i, j]);
                }
        }
        /// <summary>
        /// Only waves with i % 9 == 1 play a sound; with waves 0-9 that is wave 1 alone, so each
        /// Blt2 group sounds once per Init, passing 0.35.
        /// </summary>
        private void PlaySE(int i)
        {
            if (!isPlaySE[i])
                if (i % 9 == 1)
                {
                    isPlaySE[i] = true;
                    Game1.SE.PlaySE_EnyShot1(0.35f);
                }
        }
    }
    public class Ctrl : BltBase, IBlt
    {
        /// <summary>
        /// Twelve Blt1 and twelve Blt2 groups, drawn alternately in Draw_Blt, for 24 groups in
        /// total.
        /// </summary>
        const int GrpNum = 12;
        /// <summary>
        /// Holds the last Blt2 group for the out-of-screen test.
        /// </summary>
        Blt2 bltMov009_2;
        Blt1[] listBlt1 = new Blt1[GrpNum];
        Blt2[] listBlt2 = new Blt2[GrpNum];
        public Ctrl() { }
        /// <summary>
        /// Builds fresh groups on every call, each with bullet speed 550 and wave interval 0.02, so
        /// any earlier bullets are dropped.
        /// </summary>
        public void Init()
        {
            BaseInit();
            for (int i = 0; i < GrpNum; i++)
            {
                listBlt1[i] = new Blt1();
                listBlt1[i].Init(550, 0.02f);
                listBlt2[i] = new Blt2();
                listBlt2[i].Init(550, 0.02f);
            }
        }
        /// <summary>
        /// While _isHp0 is false, the end test follows the last Blt2 group; once it is true, the
        /// first frame sweeps bullets into the storm, later frames animate storm and breakFA, both
        /// death timers advance, and the pattern ends when either reaches its limit.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            if (_isHp0)
            {
                // IsLoadPos limits the sweep around _enyPos to a single frame.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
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
                Draw_NoHp0_IsLastOutScreen();
            }
            // While IsBeginDefenseField reports true, bullets near Game1.Braver.PReal are swept
            // into BombPos every frame.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            // Bullets keep drawing after _isHp0 turns true until the bullet death timer reaches
            // its limit.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) Draw_Blt(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        /// <summary>
        /// Checks every spawned wave of every group; waves whose first bullet still holds the
        /// sentinel are skipped, so unspawned bullets are never collected.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (listBlt1 == null) return;
            if (listBlt2 == null) return;
            for (int j = 0; j < listBlt1.Length; j++)
            {
                if (listBlt1[j] != null)
                    if (listBlt1[j].listPoss != null)
                        for (int i1 = 0; i1 < listBlt1[j].listPoss.GetLength(0); i1++)
                            if (listBlt1[j].listPoss[i1, 0].X != 9999)
                                for (int i2 = 0; i2 < listBlt1[j].listPoss.GetLength(1); i2++)
                                    if (!listBlt1[j].IsStorm[i1, i2])
                                    {
                                        distX = MathHelper.Distance(listBlt1[j].listPoss[i1, i2].X, _pos.X);
                                        distY = MathHelper.Distance(listBlt1[j].listPoss[i1, i2].Y, _pos.Y);
                                        // Each matched bullet is flagged, so across the death
                                        // sweep and the bomb sweeps it is collected and earns one
                                        // gem at most once.
                                        if (AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                                        {
                                            _listP.Add(listBlt1[j].listPoss[i1, i2]);
                                            listBlt1[j].IsStorm[i1, i2] = true;
                                            Game1.score.AddGem(1);
                                        }
                                    }
                if (listBlt2[j] != null)
                    if (listBlt2[j].listPoss != null)
                        for (int i1 = 0; i1 < listBlt2[j].listPoss.GetLength(0); i1++)
                            if (listBlt2[j].listPoss[i1, 0].X != 9999)
                                for (int i2 = 0; i2 < listBlt2[j].listPoss.GetLength(1); i2++)
                                    if (!listBlt2[j].IsStorm[i1, i2])
                                    {
                                        distX = MathHelper.Distance(listBlt2[j].listPoss[i1, i2].X, _pos.X);
                                        distY = MathHelper.Distance(listBlt2[j].listPoss[i1, i2].Y, _pos.Y);
                                        if (AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                                        {
                                            _listP.Add(listBlt2[j].listPoss[i1, i2]);
                                            listBlt2[j].IsStorm[i1, i2] = true;
                                            Game1.score.AddGem(1);
                                        }
                                    }
            }
        }

        /// <summary>
        /// Tests only the final bullet of the final Blt2 group with Chk500 and rewrites IsOver
        /// every frame; until that bullet spawns it holds the 9999 sentinel.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            bltMov009_2 = listBlt2[listBlt2.Length - 1];
            if (bltMov009_2 != null)
            {
                V2Temp = bltMov009_2.listPoss[bltMov009_2.listPoss.GetLength(0) - 1, bltMov009_2.listPoss.GetLength(1) - 1];
                IsOver = AldeRen.ChkLastOutScreen.Chk500(V2Temp);
            }
        }
        /// <summary>
        /// Strict chain: each group draws only while every earlier group has spawned its last wave,
        /// in the order Blt1[0], Blt2[0], Blt1[1], ..., Blt2[11]. Each group's clock starts on its
        /// first Draw, so with itv 0.02 its tenth wave comes after its clock passes 0.18, and the
        /// next group starts in that same frame.
        /// </summary>
        private void Draw_Blt(Vector2 _enyPos, bool _isHp0)
        {
            // Every earlier group is drawn again each frame, so its bullets keep moving until its
            // own IsOver stops it.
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
                                        if (listBlt2[3].IsLastGrpStart)
                                        {
                                            listBlt1[4].Draw(_enyPos, _isHp0);
                                            if (listBlt1[4].IsLastGrpStart)
                                            {
                                                listBlt2[4].Draw(_enyPos, _isHp0);
                                                if (listBlt2[4].IsLastGrpStart)
                                                {
                                                    listBlt1[5].Draw(_enyPos, _isHp0);
                                                    if (listBlt1[5].IsLastGrpStart)
                                                    {
                                                        listBlt2[5].Draw(_enyPos, _isHp0);
                                                        if (listBlt2[5].IsLastGrpStart)
                                                        {
                                                            listBlt1[6].Draw(_enyPos, _isHp0);
                                                            if (listBlt1[6].IsLastGrpStart)
                                                            {
                                                                listBlt2[6].Draw(_enyPos, _isHp0);
                                                                if (listBlt2[6].IsLastGrpStart)
                                                                {
                                                                    listBlt1[7].Draw(_enyPos, _isHp0);
                                                                    if (listBlt1[7].IsLastGrpStart)
                                                                    {
                                                                        listBlt2[7].Draw(_enyPos, _isHp0);
                                                                        if (listBlt2[7].IsLastGrpStart)
                                                                        {
                                                                            listBlt1[8].Draw(_enyPos, _isHp0);
                                                                            if (listBlt1[8].IsLastGrpStart)
                                                                            {
                                                                                listBlt2[8].Draw(_enyPos, _isHp0);
                                                                                if (listBlt2[8].IsLastGrpStart)
                                                                                {
                                                                                    listBlt1[9].Draw(_enyPos, _isHp0);
                                                                                    if (listBlt1[9].IsLastGrpStart)
                                                                                    {
                                                                                        listBlt2[9].Draw(_enyPos, _isHp0);
                                                                                        if (listBlt2[9].IsLastGrpStart)
                                                                                        {
                                                                                            listBlt1[10].Draw(_enyPos, _isHp0);
                                                                                            if (listBlt1[10].IsLastGrpStart)
                                                                                            {
                                                                                                listBlt2[10].Draw(_enyPos, _isHp0);
                                                                                                if (listBlt2[10].IsLastGrpStart)
                                                                                                {
                                                                                                    listBlt1[11].Draw(_enyPos, _isHp0);
                                                                                                    if (listBlt1[11].IsLastGrpStart)
                                                                                                    {
                                                                                                        // The last group in the chain; its final bullet
                                                                                                        // drives the end test in Draw_NoHp0_IsLastOutScreen.
                                                                                                        listBlt2[11].Draw(_enyPos, _isHp0);
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
