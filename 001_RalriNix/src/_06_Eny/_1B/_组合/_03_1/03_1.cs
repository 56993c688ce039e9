/*
 * Fires six fans of purple bullets from an enemy's position and, once the enemy's HP reaches zero,
 * converts nearby bullets into storm points. Ctrl owns three groups that step clockwise through
 * the Cir.c1800 direction tables and three that step the other way. Each group is a thin wrapper
 * over a base class that stores the bullets, staggers their launches and moves, draws and
 * hit-tests them each frame. Ctrl.Init must run before the first Draw, because only the base Init
 * writes the parked-bullet marker that Draw looks for. The IsStorm flag on each bullet is shared:
 * Ctrl's sweeps set it, and the base Draw then skips that bullet.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._1B._组合._02_;

namespace RalriNix._06_Eny._1B._组合._03_1
{
    /// <summary>
    /// One group of bullets whose direction index falls by 10 per bullet, starting from the index
    /// given to the constructor.
    /// </summary>
    public class BltMov024_BaseCenterToL
    {
        /// <summary>
        /// Launch clock. Init resets it, Draw advances it, and each bullet's TimeDelayLmt is
        /// compared against it.
        /// </summary>
        float fTimes=0;//要cls
        /// <summary>
        /// One entry per bullet. An entry with IsStorm set is no longer moved, drawn or collided by
        /// Draw.
        /// </summary>
        public BltMov023_Hlp[] hlp;//7颗子弹(休息期间,目标在平面外也calc)
        /// <summary>
        /// Common start offset added to every bullet's delay. At 0 it adds nothing, and the early
        /// return in Draw only fires while fTimes is below it.
        /// </summary>
        float fTimesLmt = 0.00f;//末画1句(按需调小,不可削calc)
        public int count = -1;//子弹数
        /// <summary>
        /// Base index into Cir.c1800. Bullet e reads sttPos - e*10, so 1799 with 7 bullets reads
        /// 1799, 1789, … 1739. The caller must keep sttPos - (count-1)*10 at or above 0.
        /// </summary>
        int sttPos = -1;
        /// <summary>
        /// Scratch vector reused for the random spawn offset, so no new vector is built each
        /// launch.
        /// </summary>
        Vector2 v2Temp = Vector2.Zero;
        /// <summary>
        /// Half-width of the random spawn offset on each axis. 0 means every bullet spawns exactly
        /// at the position passed to Draw.
        /// </summary>
        float RanPosPrm = 0;

        /// <summary>
        /// Only allocates the bullets. The 9999 marker that Draw uses to detect an unlaunched
        /// bullet is written by Init, so Init must follow.
        /// </summary>
        public BltMov024_BaseCenterToL(int _pBg, int _count, float _ranPosPrm)
        {
            count = _count;
            hlp = new BltMov023_Hlp[count];
            sttPos = _pBg;
            RanPosPrm = _ranPosPrm;
            for (int c = 0; c < count; c++) hlp[c] = new BltMov023_Hlp();
        }
        public void Init()
        {
            fTimes = 0;
            for (int c = 0; c < count; c++)
            {
                // X = 9999 marks the bullet as not yet launched. Its 10×10 hit rectangle is parked
                // at the same far-off spot.
                hlp[c].Pos.X = 9999; hlp[c].Rec = new Rectangle(9999, 9999, 10, 10);
                hlp[c].IsStorm = false;
                // Staggers launches. Bullet c waits until the clock passes 0.035*c, so with 7
                // bullets the last one leaves once the clock exceeds 0.21.
                hlp[c].TimeDelayLmt = c*0.035f;
                hlp[c].Spd = 550f;
            }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // The clock only runs while the enemy is alive. After HP hits zero no new bullet
            // launches, but bullets already in flight keep moving, because the movement below
            // ignores _isHp0.
            if (!_isHp0) fTimes +=  Cfg.ItvPlus/Res.W;
            if (fTimes < fTimesLmt) return;

            // A bullet is processed only if no sweep has taken it and its delay has passed. The
            // test is strict, so bullet 0 waits until the clock has advanced at least once.
            for (int e = 0; e < count; e++)
                if (!hlp[e].IsStorm)
                    if (fTimes > (hlp[e].TimeDelayLmt + fTimesLmt))
                    {
                        // The first processed frame of a bullet places it at the spawn point
                        // before its first step.
                        if (hlp[e].Pos.X == 9999) 
                        {
                            if (RanPosPrm!=0)//随机x，y偏移量
                            {
                                // Each axis gets an independent offset in ±RanPosPrm. For example,
                                // 8 spreads spawns over a 16-wide square centred on the enemy.
                                v2Temp.X = RanHlp.Flt(-RanPosPrm, RanPosPrm);
                                v2Temp.Y = RanHlp.Flt(-RanPosPrm, RanPosPrm);
                                hlp[e].Pos = _enyPos + v2Temp;
                                hlp[e].Rec.X = System.Convert.ToInt32(hlp[e].Pos.X - 5); hlp[e].Rec.Y = System.Convert.ToInt32(hlp[e].Pos.Y - 5);//矩形中心,按精灵大小减一半
                            }
                            else
                            {
                               // Rec is not set here; the update after the move below sets it on
                               // the same frame.
                               hlp[e].Pos = _enyPos;
                            }

                            
                        }
                        // Step = table entry × Cfg.ItvPlus × Spd (550). The index depends only on
                        // sttPos and e, so each bullet keeps one straight heading, and
                        // neighbouring bullets sit 10 table steps apart.
                        hlp[e].Pos.X += Cir.c1800.x[sttPos - e * 10] * Cfg.ItvPlus * hlp[e].Spd; hlp[e].Pos.Y += Cir.c1800.y[sttPos - e * 10] * Cfg.ItvPlus * hlp[e].Spd;//以(周期次序为-10)移动
                        // Keeps the 10×10 rectangle centred on the moved position by subtracting
                        // half its size.
                        hlp[e].Rec.X = System.Convert.ToInt32(hlp[e].Pos.X - 5); hlp[e].Rec.Y = System.Convert.ToInt32(hlp[e].Pos.Y - 5);//矩形中心,按精灵大小减一半
                        // The bullet is drawn and then checked against the player on every frame
                        // it is processed.
                        Game1.Ctt.cShot.DrawBig紫(hlp[e].Pos, Game1.sbBltA);//画
                        Game1.coll._04x04_ForBraver(hlp[e].Pos);
                    }
        }
    }
    /// <summary>
    /// Forwards construction, Init and Draw to the base group, so Ctrl reaches the bullets through
    /// baseClass.
    /// </summary>
    public class BltMov024_CenterToL
    {
        public BltMov024_BaseCenterToL baseClass = null;

        public BltMov024_CenterToL(int _sttAngle, int _count, float _ranPosPrm)
        {
            baseClass = new BltMov024_BaseCenterToL(_sttAngle, _count, _ranPosPrm);
        }
        public void Init()
        {
            baseClass.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            baseClass.Draw(_enyPos, _isHp0);
        }
    }

    /// <summary>
    /// Forwards to the rising-index base group, as the left-hand wrapper does.
    /// </summary>
    public class BltMov024_CenterToR
    {
        public BltMov024_BaseCenterToR baseClass;

        public BltMov024_CenterToR(int _sttAngle, int _count, float _ranPosPrm)
        {
            baseClass = new BltMov024_BaseCenterToR(_sttAngle, _count, _ranPosPrm);
        }
        public void Init()
        {
            baseClass.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            baseClass.Draw(_enyPos, _isHp0);
        }
    }
    /// <summary>
    /// Same behaviour as the left group, except that bullet e reads index sttPos + e*10. Start 320
    /// with 7 bullets reads 320 to 380.
    /// </summary>
    public class BltMov024_BaseCenterToR
    {
        float fTimes = 0;//要cls
        public BltMov023_Hlp[] hlp;//7颗子弹(休息期间,目标在平面外也calc)
        float fTimesLmt = 0.00f;//末画1句(按需调小,不可削calc)
        public int count = -1;//子弹数
        int sttPos = -1;
        Vector2 v2Temp = Vector2.Zero;
        float RanPosPrm = 0;

        public BltMov024_BaseCenterToR(int _pBg, int _count, float _ranPosPrm)
        {
            count = _count;
            hlp = new BltMov023_Hlp[count];
            sttPos = _pBg;
            RanPosPrm = _ranPosPrm;
            for (int c = 0; c < count; c++) hlp[c] = new BltMov023_Hlp();
        }
        public void Init()
        {
            fTimes = 0;
            for (int c = 0; c < count; c++)
            {
                hlp[c].Pos.X = 9999; hlp[c].Rec = new Rectangle(9999, 9999, 10, 10);
                hlp[c].IsStorm = false;
                hlp[c].TimeDelayLmt = c*0.035f;
                hlp[c].Spd = 550f;
            }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0) fTimes += Cfg.ItvPlus/Res.W;
            if (fTimes < fTimesLmt) return;

            for (int e = 0; e < count; e++)
                if (!hlp[e].IsStorm)
                    if (fTimes > (hlp[e].TimeDelayLmt + fTimesLmt))
                    {
                        if (hlp[e].Pos.X == 9999) 
                        {
                            if (RanPosPrm!=0)//随机x，y偏移量
                            {
                                v2Temp.X = RanHlp.Flt(-RanPosPrm, RanPosPrm);
                                v2Temp.Y = RanHlp.Flt(-RanPosPrm, RanPosPrm);
                                hlp[e].Pos = _enyPos + v2Temp;
                                hlp[e].Rec.X = System.Convert.ToInt32(hlp[e].Pos.X - 5); hlp[e].Rec.Y = System.Convert.ToInt32(hlp[e].Pos.Y - 5);//矩形中心,按精灵大小减一半
                            }
                            else
                            {
                               hlp[e].Pos = _enyPos;
                            }
                        }
                        // The X and Y components come from the same index, so the table pair sets
                        // the heading.
                        hlp[e].Pos.X += Cir.c1800.x[sttPos + e * 10] * Cfg.ItvPlus * hlp[e].Spd; hlp[e].Pos.Y += Cir.c1800.y[sttPos + e * 10] * Cfg.ItvPlus * hlp[e].Spd;//以(周期次序为+10)移动
                        hlp[e].Rec.X = System.Convert.ToInt32(hlp[e].Pos.X - 5); hlp[e].Rec.Y = System.Convert.ToInt32(hlp[e].Pos.Y - 5);//矩形中心,按精灵大小减一半
                        Game1.Ctt.cShot.DrawBig紫(hlp[e].Pos, Game1.sbBltA);//画
                        Game1.coll._04x04_ForBraver(hlp[e].Pos);
                    }
        }
    }
    /// <summary>
    /// Drives the six groups for one enemy and decides when the pattern ends. Storm, breakFA, the
    /// two death timers, distX/distY and V2Temp are not declared here, so they come from BltBase.
    /// </summary>
    public class Ctrl : BltBase, IBlt
    {
        public const float fSoundDelayLmt = 0.2f;
        public BltMov024_CenterToR bltR_1;//0
        public BltMov024_CenterToR bltR_2;//1
        public BltMov024_CenterToR bltR_3;//2
        /// <summary>
        /// Each offset is a zero vector scaled by Res.V2, so it is still zero, and every group
        /// spawns at the enemy position itself.
        /// </summary>
        Vector2 v2AmendR_1 = new Vector2(0, 0) * Res.V2;//向右
        Vector2 v2AmendR_2 = new Vector2(0, 0) * Res.V2;//向右
        Vector2 v2AmendR_3 = new Vector2(0, 0) * Res.V2;//向右


        public BltMov024_CenterToL bltL_1;
        public BltMov024_CenterToL bltL_2;
        public BltMov024_CenterToL bltL_3;
        Vector2 v2AmendL_1 = new Vector2(0, 0) * Res.V2;//向左
        Vector2 v2AmendL_2 = new Vector2(0, 0) * Res.V2;//向左
        Vector2 v2AmendL_3 = new Vector2(0, 0) * Res.V2;//向左

        /// <summary>
        /// Init overwrites this starting value with 0.025.
        /// </summary>
        public float fSoundDelay = 0.15f;
        const int count = 7;
        /// <summary>
        /// The count argument, not the class constant, sets the bullets per group. Every group gets
        /// the same count, and Draw_Hp0_StormColl relies on that when it indexes all six with one
        /// loop variable.
        /// </summary>
        public Ctrl(int count, float _ranPosPrm)
        {
            bltR_1 = new BltMov024_CenterToR( 0, count, _ranPosPrm);//0,0

            bltR_2 = new BltMov024_CenterToR( 160, count, _ranPosPrm); //16,0.16
            bltR_3 = new BltMov024_CenterToR( 320, count, _ranPosPrm);//32,0.32

            bltL_1 = new BltMov024_CenterToL(1799, count, _ranPosPrm);//180,0.56
            bltL_2 = new BltMov024_CenterToL(1639, count, _ranPosPrm);//16,0.72
            bltL_3 = new BltMov024_CenterToL(1479, count, _ranPosPrm);//17,0.89

        }
        public void Init()
        {
            // BaseInit runs first so the inherited timers and storm state are reset before the
            // groups re-park their bullets.
            BaseInit();
            fSoundDelay = 0.025f;
            bltR_1.Init();
            bltR_2.Init();
            bltR_3.Init();

            bltL_1.Init();
            bltL_2.Init();
            bltL_3.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once IsOver is set, nothing further is drawn or swept.
            if (IsOver) return;
            if (_isHp0)
            {
                // The first call after death sweeps bullets near the enemy into the storm list
                // once. Later calls only play the storm and breakFA.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);//与作弊机冲突螺旋击打 绿//BltStday01
                    // breakFA receives the same list the sweep just filled.
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();//与作弊机冲突螺旋击打
                        breakFA.Draw();
                    }
                }
                // Both death timers grow by the elapsed time only while below their limits, and
                // only after death.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;

            }
            else
            {
                // While alive, the end check uses the first bullet of bltR_1, which has zero
                // delay. A true result stops drawing from the next call, because the IsOver test
                // sits at the top.
                Draw_NoHp0_IsLastOutScreen();
            }

            // Runs each frame the player's bomb field is active, alive or dead. It sweeps bullets
            // near the player's PReal into storm.BombPos.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);//与波弹冲突螺旋击打 绿//BltStday01

            // Bullets keep moving until the bullet death timer reaches its limit. While the enemy
            // is alive that timer is not advanced here.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                bltR_1.Draw(_enyPos + v2AmendR_1, _isHp0);
                bltR_2.Draw(_enyPos + v2AmendR_2, _isHp0);
                bltR_3.Draw(_enyPos + v2AmendR_3, _isHp0);

                bltL_1.Draw(_enyPos + v2AmendR_1, _isHp0);
                bltL_2.Draw(_enyPos + v2AmendR_2, _isHp0);
                bltL_3.Draw(_enyPos + v2AmendR_3, _isHp0);
            }

            // Either death timer reaching its limit ends the pattern.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;//no after draw

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;//no after draw

        }
        /// <summary>
        /// Moves every bullet that is not yet swept and lies within _dist of the given point (per
        /// IsOutScr.IsInStorm on the axis distances) into _listP. It flags the bullet and awards
        /// one gem. The IsStorm check comes first, so a bullet is counted at most once across all
        /// sweeps.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _enyPos, float _dist, List<Vector2> _listP)//与作弊机冲突螺旋击打 绿//BltStday01
        {
            if (bltR_1 == null) return;
            // The loop bound comes from bltR_1 alone. The same d indexes all six groups, so they
            // must hold equal bullet counts.
            for (int d = 0; d < bltR_1.baseClass.hlp.Length; d++)
            {
                distX = MathHelper.Distance(bltR_1.baseClass.hlp[d].Pos.X, _enyPos.X); distY = MathHelper.Distance(bltR_1.baseClass.hlp[d].Pos.Y, _enyPos.Y);
                if (!bltR_1.baseClass.hlp[d].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(bltR_1.baseClass.hlp[d].Pos); bltR_1.baseClass.hlp[d].IsStorm = true; Game1.score.AddGem(1); }

                distX = MathHelper.Distance(bltR_2.baseClass.hlp[d].Pos.X, _enyPos.X); distY = MathHelper.Distance(bltR_2.baseClass.hlp[d].Pos.Y, _enyPos.Y);
                if (!bltR_2.baseClass.hlp[d].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(bltR_2.baseClass.hlp[d].Pos); bltR_2.baseClass.hlp[d].IsStorm = true; Game1.score.AddGem(1); }

                distX = MathHelper.Distance(bltR_3.baseClass.hlp[d].Pos.X, _enyPos.X); distY = MathHelper.Distance(bltR_3.baseClass.hlp[d].Pos.Y, _enyPos.Y);
                if (!bltR_3.baseClass.hlp[d].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(bltR_3.baseClass.hlp[d].Pos); bltR_3.baseClass.hlp[d].IsStorm = true; Game1.score.AddGem(1); }


                distX = MathHelper.Distance(bltL_1.baseClass.hlp[d].Pos.X, _enyPos.X); distY = MathHelper.Distance(bltL_1.baseClass.hlp[d].Pos.Y, _enyPos.Y);
                if (!bltL_1.baseClass.hlp[d].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(bltL_1.baseClass.hlp[d].Pos); bltL_1.baseClass.hlp[d].IsStorm = true; Game1.score.AddGem(1); }

                distX = MathHelper.Distance(bltL_2.baseClass.hlp[d].Pos.X, _enyPos.X); distY = MathHelper.Distance(bltL_2.baseClass.hlp[d].Pos.Y, _enyPos.Y);
                if (!bltL_2.baseClass.hlp[d].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(bltL_2.baseClass.hlp[d].Pos); bltL_2.baseClass.hlp[d].IsStorm = true; Game1.score.AddGem(1); }

                distX = MathHelper.Distance(bltL_3.baseClass.hlp[d].Pos.X, _enyPos.X); distY = MathHelper.Distance(bltL_3.baseClass.hlp[d].Pos.Y, _enyPos.Y);
                if (!bltL_3.baseClass.hlp[d].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(bltL_3.baseClass.hlp[d].Pos); bltL_3.baseClass.hlp[d].IsStorm = true; Game1.score.AddGem(1); }
            }

        }
        void Draw_NoHp0_IsLastOutScreen()
        {
            // Guards against an unconstructed group or an empty bullet slot before reading bullet
            // 0.
            if (bltR_1== null) return;
            if (bltR_1.baseClass.hlp == null) return;
            if (bltR_1.baseClass.hlp[0] == null) return;
            V2Temp = bltR_1.baseClass.hlp[0].Pos;
            IsOver = ChkLastOutScreen.Chk500(V2Temp);

        }
    }
}
