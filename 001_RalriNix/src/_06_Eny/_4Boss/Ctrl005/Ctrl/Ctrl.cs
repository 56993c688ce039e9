/*
 * Builds and runs a boss. Init creates a path and a Blt1 bullet controller, and Ctrl.Draw advances
 * the path each frame, then draws bullets once the path has sped up. Blt1 chains 8 rounds, each
 * made of a 10-group fan followed by four spirals at diagonal offsets around the enemy; a round's
 * fan waits for the previous round's first spiral to finish launching. When HP reaches zero, or a
 * bomb's defense field begins, live bullets become storm positions and are flagged so their owners
 * stop drawing them. Blt1 ends when either death timer reaches its limit.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._4Boss.Ctrl005.Blt;
using AldeRen;
using RalriNix._06_Eny._2Path._04PTP停留PTP;

namespace RalriNix._06_Eny._4Boss.Ctrl005.Ctrl
{
    //-------------------------------------
    //
    //              Blt1
    //
    //-------------------------------------
    public class Blt1 : BltBase, IBlt
    {
        /// <summary>
        /// Eight rounds; each index of the five arrays below forms one round.
        /// </summary>
        private const int grp1Count = 8;
        public const float fSoundDelayLmt = 0.2f;

        private int bgNum;
        private int bNum;

        private BossBltMov0_1[] blt01 = new BossBltMov0_1[grp1Count];
        private BossBltMov0_2[] blt02_1 = new BossBltMov0_2[grp1Count];
        private BossBltMov0_2[] blt02_2 = new BossBltMov0_2[grp1Count];
        private BossBltMov0_2[] blt02_3 = new BossBltMov0_2[grp1Count];
        private BossBltMov0_2[] blt02_4 = new BossBltMov0_2[grp1Count];

        /// <summary>
        /// Shot-sound accumulator; Init sets it to 0.025, so the first sound plays after about
        /// another 0.175 of elapsed time.
        /// </summary>
        public float fSoundDelay = 0.15f;

        private Vector2 v2Temp1 = Vector2.Zero;
        private Vector2 v2Temp2 = Vector2.Zero;
        private Vector2 v2Temp3 = Vector2.Zero;
        private Vector2 v2Temp4 = Vector2.Zero;

        public Blt1() { }

        public void Init()
        {
            BaseInit();
            fSoundDelay = 0.025f;

            // Fans use 10 groups, i.e. 20 alternating waves of 60 bullets.
            for (int i = 0; i < grp1Count; i++)
            {
                blt01[i] = new BossBltMov0_1();
                blt01[i].Init(10);
                blt02_1[i] = new BossBltMov0_2();
                blt02_1[i].Init();
                blt02_2[i] = new BossBltMov0_2();
                blt02_2[i].Init();
                blt02_3[i] = new BossBltMov0_2();
                blt02_3[i].Init();
                blt02_4[i] = new BossBltMov0_2();
                blt02_4[i].Init();
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            // On the first HP-zero frame, live bullets are harvested into storm positions once,
            // guarded by storm.IsLoadPos; later frames only animate the storm and break effect
            // until the storm timer expires.
            if (_isHp0)
            {
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    // breakFA receives the same list object, so it sees the positions just added.
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // Both death timers advance only while HP is zero; bullets keep drawing until the
                // bullet timer expires, and storm effects until the storm timer does.
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            // The bomb's defense field converts bullets near Braver's position into storm.BombPos,
            // whatever the enemy's HP.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                Draw_Blt(_enyPos, _isHp0);

            // Either expired timer ends the controller; while HP is above zero neither timer
            // moves, so IsOver stays false.
            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        private void Draw_Blt(Vector2 _pos, bool _isHp0)
        {
            // Offsets are 35 scaled by Res.W on X and Res.H on Y; with screen Y pointing down,
            // Temp1 is upper-left, Temp2 lower-left, Temp3 upper-right and Temp4 lower-right.
            v2Temp1.X = _pos.X - 35f * Res.W;
            v2Temp1.Y = _pos.Y - 35f * Res.H;
            v2Temp2.X = _pos.X - 35f * Res.W;
            v2Temp2.Y = _pos.Y + 35f * Res.H;
            v2Temp3.X = _pos.X + 35f * Res.W;
            v2Temp3.Y = _pos.Y - 35f * Res.H;
            v2Temp4.X = _pos.X + 35f * Res.W;
            v2Temp4.Y = _pos.Y + 35f * Res.H;

            // Round 0's fan always runs, and its four spirals start when the fan reports
            // IsLastSend.
            blt01[0].Draw(_pos, _isHp0);
            if (blt01[0].IsLastSend)
            {
                blt02_1[0].Draw(v2Temp1, _isHp0);
                blt02_2[0].Draw(v2Temp2, _isHp0);
                blt02_3[0].Draw(v2Temp3, _isHp0);
                blt02_4[0].Draw(v2Temp4, _isHp0);
            }

            // Round i + 1 starts when round i's first spiral reports IsLastSend; earlier rounds
            // keep drawing until their own IsOver, so rounds overlap.
            for (int i = 0; i < grp1Count - 1; i++)
            {
                if (blt02_1[i].IsLastSend)
                {
                    blt01[i + 1].Draw(_pos, _isHp0);
                    if (blt01[i + 1].IsLastSend)
                    {
                        blt02_1[i + 1].Draw(v2Temp1, _isHp0);
                        blt02_2[i + 1].Draw(v2Temp2, _isHp0);
                        blt02_3[i + 1].Draw(v2Temp3, _isHp0);
                        blt02_4[i + 1].Draw(v2Temp4, _isHp0);
                    }
                }
            }
        }

        /// <summary>
        /// _pos and _dist matter only for the spirals; fan bullets are converted whenever Chk050
        /// does not report them off screen.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt01 == null) return;
            if (blt02_1 == null) return;

            for (int i = 0; i < grp1Count; i++)
            {
                Draw_Hp0_StormColl_Sub1(_pos, i, _dist, _listP);
                Draw_Hp0_StormColl_Sub2(_pos, i, _dist, _listP);
            }
        }

        private void Draw_Hp0_StormColl_Sub1(Vector2 _pos, int i, float _dist, List<Vector2> _listP)
        {
            if (blt01[i] == null) return;

            bgNum = blt01[i].V2PosL.GetLength(0);
            bNum = blt01[i].V2PosL.GetLength(1);

            for (int j = 0; j < bgNum; j++)
            {
                for (int k = 0; k < bNum; k++)
                {
                    // Slots still at 9999 are not launched and are skipped; setting the storm flag
                    // stops drawing and keeps a position from being added twice.
                    if (blt01[i].V2PosL[j, k].X != 9999)
                    {
                        if (!blt01[i].IsStormL[j, k] && !IsOutScr.Chk050(blt01[i].V2PosL[j, k]))
                        {
                            _listP.Add(blt01[i].V2PosL[j, k]);
                            blt01[i].IsStormL[j, k] = true;
                        }
                    }
                    if (blt01[i].V2PosR[j, k].X != 9999)
                    {
                        if (!blt01[i].IsStormR[j, k] && !IsOutScr.Chk050(blt01[i].V2PosR[j, k]))
                        {
                            _listP.Add(blt01[i].V2PosR[j, k]);
                            blt01[i].IsStormR[j, k] = true;
                        }
                    }
                }
            }
        }

        private void Draw_Hp0_StormColl_Sub2(Vector2 _pos, int i, float _dist, List<Vector2> _listP)
        {
            if (blt02_1[i] == null) return;

            // All four spiral objects are 12 × 25, so the first one's lengths bound the loop for
            // each of them.
            bgNum = blt02_1[i].v2BPos1.GetLength(0);
            bNum = blt02_1[i].v2BPos1.GetLength(1);

            for (int j = 0; j < bgNum; j++)
            {
                for (int k = 0; k < bNum; k++)
                {
                    Draw_Hp0_StormColl_Sub2_Sub(blt02_1[i], _pos, j, k, _dist, _listP);
                    Draw_Hp0_StormColl_Sub2_Sub(blt02_2[i], _pos, j, k, _dist, _listP);
                    Draw_Hp0_StormColl_Sub2_Sub(blt02_3[i], _pos, j, k, _dist, _listP);
                    Draw_Hp0_StormColl_Sub2_Sub(blt02_4[i], _pos, j, k, _dist, _listP);
                }
            }
        }

        private void Draw_Hp0_StormColl_Sub2_Sub(BossBltMov0_2 blt, Vector2 _pos, int j, int k, float _dist, List<Vector2> _listP)
        {
            // Only set 1's position is tested; when it falls within the storm distance, the set 2
            // bullet with the same indices is converted too, whatever its own distance.
            if (blt.v2BPos1[j, k].X != 9999)
            {
                // Absolute per-axis distances, passed to IsInStorm together with the storm radius.
                distX = MathHelper.Distance(blt.v2BPos1[j, k].X, _pos.X);
                distY = MathHelper.Distance(blt.v2BPos1[j, k].Y, _pos.Y);
                if (!blt.IsStorm1[j, k] && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt.v2BPos1[j, k]);
                    blt.IsStorm1[j, k] = true;
                    _listP.Add(blt.v2BPos2[j, k]);
                    blt.IsStorm2[j, k] = true;
                }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
        }

        /// <summary>
        /// Plays the shot sound once each time the accumulator passes 0.2, then resets it to 0.
        /// </summary>
        public virtual void BossShotSoundEffectPlay()
        {
            fSoundDelay += MovTimeHlp.TElps;
            if (fSoundDelay > fSoundDelayLmt)
            {
                Game1.SE.PlaySE_EnyShot1();
                fSoundDelay = 0;
            }
        }
    }

    //-------------------------------------
    //
    //              Ctrl
    //
    //-------------------------------------
    public class Ctrl : CtrlBase
    {
        private const float bltGrpLmt = 1.55f;

        public Init init = new Init();

        public Ctrl() { }

        public void Init(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _pBg, _pEd, _spd, _score);
        }

        public void Draw()
        {
            // Elapsed time counts only while the enemy is alive and its path is unfinished.
            if (!init.path.IsHp0 && !init.path.IsOver)
                init.ElpsTime += MovTimeHlp.TElps;

            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            // Bullets wait until the path's speed factor reaches its limit and BaseDraw returns
            // true; they receive the path's current position and HP-zero flag.
            if (init.path.MovSpdPrm >= init.path.MovSpdPrmLmt)
                if (BaseDraw())
                    init.blt.Draw(init.path.RealPos, init.path.IsHp0);

        }
    }

    //-------------------------------------
    //
    //              Init
    //
    //-------------------------------------
    public class Init:InitBase
    {
        public P1到达停留P2 path;
        public float EnyItv = 0.22f;
        public Blt1 blt = new Blt1();

        public Init() { }

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
        {
            // base.Init gets the break type; the path gets hit points and picture through FA1C,
            // plus the endpoints, speed, 停07 and score.
            base.Init(_brk);

            path = new P1到达停留P2(
                new RalriNix._043_FA._1.FA1C(_hp, Game1.Ctt.c索伦之眼.Pic),
                _pBg, _pEd, _spd, 停07, _score);

            // blt.Init runs last and recreates every bullet object for this enemy.
            blt.Init();
        }
    }
}
