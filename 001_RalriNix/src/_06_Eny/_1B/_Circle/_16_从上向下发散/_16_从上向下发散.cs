/*
 * Runs an enemy bullet pattern in which a middle emitter fires first, and two side emitters placed
 * 70 × Res.W left and right of the enemy join once the middle emitter's last bullet has been
 * placed. BltMov022_2 launches bullets in three lanes, one more index each time its clock passes
 * another itv. On every later frame it moves, spins, draws and hit-tests each launched bullet that
 * has not been captured. Ctrl drives all three emitters from its Draw. When hit points reach zero,
 * it gathers nearby middle-emitter bullets into a storm list, plays the storm and break effects,
 * and sets IsOver when a death timer reaches its limit. Init must run before Draw so that clocks,
 * offsets and the 9999 placeholders are reset.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._16_从上向下发散
{    
    /// <summary>
    /// Three-lane emitter (M, L1, R1). Index i of each per-lane array describes the same bullet:
    /// position, captured flag, spawn jitter, spin angle and spin rate.
    /// </summary>
    public class BltMov022_2
    {
               
        /// <summary>
        /// Launch clock, reset to 0 by Init and advanced by Cfg.ItvPlus / Res.W on every Draw call.
        /// Bullet i launches once it exceeds i * itv.
        /// </summary>
        float fTimes;
        /// <summary>
        /// Size of every per-bullet array in this class. It is also used as the direction-table
        /// index for the R1 lane, so R1 reads entry 10.
        /// </summary>
        public int GrpNum => grpNum; const int grpNum = 10;  // 游戏线. 预制一批子弹，直到死亡，再回收下队
        /// <summary>
        /// Default interval and speed. Init overwrites both; Ctrl passes 2/100f, so bullets launch
        /// at clock values above 0, 0.02, … 0.18.
        /// </summary>
        float itv = 0.05f;
        float spd0 = 300;

        /// <summary>
        /// X == 9999 marks a slot not yet placed. MovBlt tests it here, and Ctrl tests the same
        /// marker on blt1_M.
        /// </summary>
        public Vector2[] listPos_M = new Vector2[grpNum];
        public Vector2[] listPos_L1 = new Vector2[grpNum];
        public Vector2[] listPos_R1 = new Vector2[grpNum];
        /// <summary>
        /// Once a flag is true, MovBlt leaves that bullet frozen, undrawn and without hit tests.
        /// Init replaces these arrays with new all-false ones.
        /// </summary>
        public bool[] IsStorm_M = new bool[grpNum];
        public bool[] IsStorm_L1 = new bool[grpNum];
        public bool[] IsStorm_R1 = new bool[grpNum];

        /// <summary>
        /// Per-bullet spawn jitter, each component in ±5 scaled by Res.V2, rolled again on every
        /// Init.
        /// </summary>
        Vector2[] ranPosAmend_M = new Vector2[grpNum];
        Vector2[] ranPosAmend_L1 = new Vector2[grpNum];
        Vector2[] ranPosAmend_R1 = new Vector2[grpNum];
        /// <summary>
        /// Accumulated spin angle per bullet, starting at 0 after Init.
        /// </summary>
        float[] bltRo_M = new float[grpNum];
        float[] bltRo_L1 = new float[grpNum];
        float[] bltRo_R1 = new float[grpNum];
        /// <summary>
        /// Per-bullet spin-rate multiplier in the 35–45 range, so bullets in one lane turn at
        /// slightly different speeds.
        /// </summary>
        float[] bltRoPrm_M = new float[grpNum];
        float[] bltRoPrm_L1 = new float[grpNum];
        float[] bltRoPrm_R1 = new float[grpNum];
        const float spdPrm = 0.03f;  // 随机系数
        const float bltRoPrm_Min = 35;  // bltRoPrm 用于控制子弹旋转的快与慢 35
        const float bltRoPrm_Max = 45; // 45

        public BltMov022_2()
        {

        }

        /// <summary>
        /// Re-arms the emitter, so calling it again restarts the pattern from its first bullet.
        /// Speed and interval come from the caller; every bullet gets new jitter and a new spin
        /// rate, zero spin and the 9999 placeholder.
        /// </summary>
        public void Init(float _spd, float _fItv)
        {
            IsStorm_M = new bool[grpNum];
            IsStorm_L1 = new bool[grpNum];
            IsStorm_R1 = new bool[grpNum];
            fTimes = 0;
            spd0 = _spd;
            itv = _fItv;
            for (int i = 0; i < grpNum; i++)
            {
                ranPosAmend_M[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_L1[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                ranPosAmend_R1[i] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                bltRo_M[i] = 0;
                bltRo_L1[i] = 0;
                bltRo_R1[i] = 0;
                bltRoPrm_M[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_L1[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                bltRoPrm_R1[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                listPos_M[i] = new Vector2(9999, 9999);
                listPos_L1[i] = new Vector2(9999, 9999);
                listPos_R1[i] = new Vector2(9999, 9999);
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // The clock advances on every call, including after hit points reach zero.
            fTimes += Cfg.ItvPlus / Res.W;  // 增加时间计数器
            for (int i = 0; i < grpNum; i++)
            {
                // Bullets launch in index order, so the first index whose time has not come ends
                // the loop. Example with itv 0.02 and fTimes 0.05: bullets 0, 1 and 2 are handled,
                // and the loop returns at i = 3 because 0.05 is not above 0.06.
                if (fTimes > i * itv) MovBlt(i, _enyPos);  // 如果时间到了，出发,子弹1的位置
                else return;
            }
        }

        
        // TTT01 从上向下发散
        void MovBlt(int i, Vector2 _enyPos)
        {
            // First visit for index i places all three lane bullets, each at _enyPos plus 20 times
            // its table entry plus its jitter. Movement and drawing start on the next call.
            if (listPos_M[i].X == 9999)
            {
                listPos_M[i].X = _enyPos.X + AldeRen.Cir.c0360.x[0] * 20 + ranPosAmend_M[i].X;
                listPos_M[i].Y = _enyPos.Y + AldeRen.Cir.c0360.y[0] * 20 + ranPosAmend_M[i].Y;
                listPos_L1[i].X = _enyPos.X + AldeRen.Cir.c0360.x[350] * 20 + ranPosAmend_L1[i].X;
                listPos_L1[i].Y = _enyPos.Y + AldeRen.Cir.c0360.y[350] * 20 + ranPosAmend_L1[i].Y;
                listPos_R1[i].X = _enyPos.X + AldeRen.Cir.c0360.x[grpNum] * 20 + ranPosAmend_R1[i].X;
                listPos_R1[i].Y = _enyPos.Y + AldeRen.Cir.c0360.y[grpNum] * 20 + ranPosAmend_R1[i].Y;
            }
            else
            {  
                // Each frame a bullet steps along its lane's fixed cir entry by Cfg.ItvPlus ×
                // spd0. It is then drawn at the new position and hit-tested against the player.
                if (!IsStorm_M[i])
                {
                    listPos_M[i] += AldeRen.Cir.c0360.cir[0] * Cfg.ItvPlus * spd0;
                    // Spin grows by the factor MovFctPerSec_RoSpd_EnyBlt computes from the
                    // player's bomb state, times this bullet's own rate.
                    bltRo_M[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_M[i];
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_M[i], Game1.Ctt.Blt2.T4_Red[4], bltRo_M[i]);
                    Game1.coll._04x04_ForBraver(listPos_M[i]);
                }
                if (!IsStorm_L1[i])
                {  
                    listPos_L1[i] += AldeRen.Cir.c0360.cir[350] * Cfg.ItvPlus * spd0;
                    bltRo_L1[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_L1[i];
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_L1[i], Game1.Ctt.Blt2.T4_Red[4], bltRo_L1[i]);
                    Game1.coll._04x04_ForBraver(listPos_L1[i]);
                }
                if (!IsStorm_R1[i])
                {  
                    listPos_R1[i] += AldeRen.Cir.c0360.cir[grpNum] * Cfg.ItvPlus * spd0;
                    bltRo_R1[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm_R1[i];
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos_R1[i], Game1.Ctt.Blt2.T4_Red[4], bltRo_R1[i]);
                    Game1.coll._04x04_ForBraver(listPos_R1[i]);
                }
            }
        }

    }

    /// <summary>
    /// Pattern controller combining one BltMov022_1 and two BltMov022_2 emitters. IsOver, storm,
    /// breakFA, V2Temp, distX, distY and the death timers are not declared here and come from the
    /// base class.
    /// </summary>
    public class Ctrl : BltBase, IBlt
    {
        BltMov022_1 blt1_M = new BltMov022_1();
        BltMov022_2 blt2_L = new BltMov022_2();
        BltMov022_2 blt2_R = new BltMov022_2();

        public Ctrl()
        {
        }

        /// <summary>
        /// BaseInit runs first, then each emitter is re-armed. The middle emitter gets speed B450
        /// and the sides B600; all three launch every 0.02 of clock.
        /// </summary>
        public void Init()
        {
            BaseInit();
            blt1_M.Init(AldeRen.Spd.B450, 2/100f);
            blt2_L.Init(AldeRen.Spd.B600, 2/100f);
            blt2_R.Init(AldeRen.Spd.B600, 2/100f);
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            // The first frame with zero hit points only collects bullets into storm.StormPos and
            // hands the same list to breakFA. From the next frame on, both effects are drawn until
            // the storm timer reaches its limit.
            if (_isHp0)
            {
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

                // Each death timer grows by the elapsed time only while it is below its limit.
                if (isHp0_BltDeadCount< IsHp0_BltDeadCount_Lmt) isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;  // 加死亡计时器
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;  // 加死亡计时器
            }
            else
            {
                // While the enemy is alive, IsOver is overwritten every frame with the Chk500
                // result for the middle emitter's last bullet.
                Draw_NoHp0_IsLastOutScreen();
            }

            // This check runs whether or not hit points are zero. While the defense field is
            // active, bullets near the player's real position are captured into storm.BombPos
            // every frame.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin,Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            
            // Emitters are drawn only until the bullet death timer reaches its limit. That timer
            // grows only after hit points reach zero.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                blt1_M.Draw(_enyPos, _isHp0);  // 创建blt1，绘制blt1
                // Until the middle emitter places its last bullet, the side emitters are never
                // called, so their clocks stay at zero and their bullets start from that frame.
                if(blt1_M.listPos_M[blt1_M.listPos_M.Length - 1].X != 9999)  // 如果blt1没有返回出发
                {
                    // V2Temp is a shared scratch vector. Vector2 is a struct passed by value, so
                    // reusing it for the right side does not move the left emitter's origin.
                    V2Temp.X = _enyPos.X - 70 * Res.W;
                    V2Temp.Y = _enyPos.Y;
                    blt2_L.Draw(V2Temp, _isHp0);
                    V2Temp.X = _enyPos.X + 70 * Res.W;
                    V2Temp.Y = _enyPos.Y;
                    blt2_R.Draw(V2Temp, _isHp0);
                }
            }

            // Either timer ends the pattern; after that, Draw returns at its first check.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;

        }

        /// <summary>
        /// Captures only blt1_M's bullets. Each index whose L1 slot has been placed has its eight
        /// side lanes (L1–L4, R1–R4) tested against _pos with the _dist threshold.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            // Guards return early, leaving the list unchanged.
            if (blt1_M == null) return;
            if (blt1_M.listPos_M == null) return;
            
            for (int i = 0; i < blt1_M.GrpNum; i++)
                if (blt1_M.listPos_L1[i].X != 9999)
                {
                    Draw_Hp0_StormColl_L(i, _pos, _dist, _listP);
                    Draw_Hp0_StormColl_R(i, _pos, _dist, _listP);
                }
        }

        void Draw_Hp0_StormColl_L(int i, Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {            
            // Each bullet not yet captured whose distance from _pos passes IsInStorm is added to the
            // storm list and marked captured, and earns one gem.
            distX = MathHelper.Distance(blt1_M.listPos_L1[i].X, _pos.X); distY = MathHelper.Distance(blt1_M.listPos_L1[i].Y, _pos.Y);
            if (!blt1_M.IsStorm_L1[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))  // 200
            {
                _listP.Add(blt1_M.listPos_L1[i]);
                blt1_M.IsStorm_L1[i] = true;
                Game1.score.AddGem(1);
            }

            // Lanes L2–L4 repeat the same test independently, so one call can add up to four
            // positions and four gems for index i.
            distX = MathHelper.Distance(blt1_M.listPos_L2[i].X, _pos.X); distY = MathHelper.Distance(blt1_M.listPos_L2[i].Y, _pos.Y);
            if (!blt1_M.IsStorm_L2[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))  // 200
            {
                _listP.Add(blt1_M.listPos_L2[i]);
                blt1_M.IsStorm_L2[i] = true;
                Game1.score.AddGem(1);
            }

            distX = MathHelper.Distance(blt1_M.listPos_L3[i].X, _pos.X); distY = MathHelper.Distance(blt1_M.listPos_L3[i].Y, _pos.Y);
            if (!blt1_M.IsStorm_L3[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))  // 200
            {
                _listP.Add(blt1_M.listPos_L3[i]);
                blt1_M.IsStorm_L3[i] = true;
                Game1.score.AddGem(1);
            }

            distX = MathHelper.Distance(blt1_M.listPos_L4[i].X, _pos.X); distY = MathHelper.Distance(blt1_M.listPos_L4[i].Y, _pos.Y);
            if (!blt1_M.IsStorm_L4[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))  // 200
            {
                _listP.Add(blt1_M.listPos_L4[i]);
                blt1_M.IsStorm_L4[i] = true;
                Game1.score.AddGem(1);
            }
        }
        /// <summary>
        /// Right-side counterpart for lanes R1–R4. The captured flag stops any bullet from being
        /// added to the list or paying a gem twice.
        /// </summary>
        void Draw_Hp0_StormColl_R(int i, Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            distX = MathHelper.Distance(blt1_M.listPos_R1[i].X, _pos.X); distY = MathHelper.Distance(blt1_M.listPos_R1[i].Y, _pos.Y);
            if (!blt1_M.IsStorm_R1[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))  // 200
            {
                _listP.Add(blt1_M.listPos_R1[i]);
                blt1_M.IsStorm_R1[i] = true;
                Game1.score.AddGem(1);
            }

            distX = MathHelper.Distance(blt1_M.listPos_R2[i].X, _pos.X); distY = MathHelper.Distance(blt1_M.listPos_R2[i].Y, _pos.Y);
            if (!blt1_M.IsStorm_R2[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))  // 200
            {
                _listP.Add(blt1_M.listPos_R2[i]);
                blt1_M.IsStorm_R2[i] = true;
                Game1.score.AddGem(1);
            }

            distX = MathHelper.Distance(blt1_M.listPos_R3[i].X, _pos.X); distY = MathHelper.Distance(blt1_M.listPos_R3[i].Y, _pos.Y);
            if (!blt1_M.IsStorm_R3[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))  // 200
            {
                _listP.Add(blt1_M.listPos_R3[i]);
                blt1_M.IsStorm_R3[i] = true;
                Game1.score.AddGem(1);
            }

            distX = MathHelper.Distance(blt1_M.listPos_R4[i].X, _pos.X); distY = MathHelper.Distance(blt1_M.listPos_R4[i].Y, _pos.Y);
            if (!blt1_M.IsStorm_R4[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))  // 200
            {
                _listP.Add(blt1_M.listPos_R4[i]);
                blt1_M.IsStorm_R4[i] = true;
                Game1.score.AddGem(1);
            }
        }
         
        /// <summary>
        /// Reads blt1_M's last middle-lane slot. Before that bullet is placed, the slot still holds
        /// the 9999 placeholder, and whatever Chk500 returns for it becomes IsOver.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {

            V2Temp = blt1_M.listPos_M[blt1_M.listPos_M.Length - 1];
            IsOver = AldeRen.ChkLastOutScreen.Chk500(V2Temp);

        }
    }
}
