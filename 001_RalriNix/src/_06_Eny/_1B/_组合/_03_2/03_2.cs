/*
 * Fires six fans of purple bullets from an enemy's position and, after the enemy's HP reaches
 * zero, sweeps bullets near it into storm points. Both base group classes subtract the table's Y
 * component when moving, so headings are read with the vertical direction flipped. Ctrl builds
 * three groups whose direction index rises per bullet and three whose index falls, and each
 * wrapper forwards to its base group. The base group owns the bullets, staggers their launches and
 * moves, draws and hit-tests them. Ctrl's sweeps set a bullet's IsStorm flag, which the base Draw
 * checks. Ctrl.Init must precede Draw so the launch marker is in place.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._1B._组合._02_;

namespace RalriNix._06_Eny._1B._组合._03_2
{
    /// <summary>
    /// Bullet group whose Cir.c1800 index falls by 10 per bullet from pBg.
    /// </summary>
    public class BltMov024_BaseCenterToL
    {
        /// <summary>
        /// Launch clock. It is reset by Init, advanced by Draw while the enemy lives, and compared
        /// with each bullet's delay.
        /// </summary>
        float fTimes = 0;//要cls
        /// <summary>
        /// Per-bullet state. A set IsStorm removes a bullet from movement, drawing and collision.
        /// </summary>
        public BltMov023_Hlp[] hlp;//7颗子弹(休息期间,目标在平面外也calc)
        /// <summary>
        /// Extra wait added to every bullet's delay. At 0.0 all timing comes from TimeDelayLmt
        /// alone.
        /// </summary>
        float fTimesLmt = 0.0f;//末画1句(按需调小,不可削calc)
        public int count = -1;//子弹数
        /// <summary>
        /// First table index. Bullet e uses pBg - e*10, e.g. 1639 gives 1639 to 1579 for 7 bullets,
        /// so pBg must be at least (count-1)*10.
        /// </summary>
        int pBg = -1;
        Vector2 v2Temp = Vector2.Zero;
        /// <summary>
        /// Spawn jitter half-width per axis. 0 disables jitter.
        /// </summary>
        float RanPosPrm = 0;

        /// <summary>
        /// Allocation only. Draw recognises an unlaunched bullet by X == 9999, a value only Init
        /// writes.
        /// </summary>
        public BltMov024_BaseCenterToL(int _pBg, int _count, float _ranPosPrm)
        {
            count = _count;
            hlp = new BltMov023_Hlp[count];
            pBg = _pBg;
            RanPosPrm = _ranPosPrm;
            for (int c = 0; c < count; c++) hlp[c] = new BltMov023_Hlp();
        }
        /// <summary>
        /// Restarts the group: clock to zero and all bullets parked and unflagged.
        /// </summary>
        public void Init()
        {
            fTimes = 0;
            for (int c = 0; c < count; c++)
            {
                // 9999 parks the bullet and doubles as the "not launched" marker tested in Draw.
                hlp[c].Pos.X =9999; hlp[c].Rec = new Rectangle(9999, 9999, 10, 10);
                hlp[c].IsStorm = false;
                // Bullet c becomes eligible when the clock passes 0.035*c, e.g. bullet 4 after
                // 0.14.
                hlp[c].TimeDelayLmt = c*0.035f;
                hlp[c].Spd = 550f;
            }
        }
        /// <summary>
        /// Per-frame step for the whole group.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // With _isHp0 true the clock freezes, so unlaunched bullets stay parked while launched
            // ones continue.
            if (!_isHp0) fTimes += Cfg.ItvPlus/Res.W;
            if (fTimes < fTimesLmt) return;

            // Skips bullets taken by a sweep and bullets still waiting on their delay. The
            // comparison is strict.
            for (int e = 0; e < count; e++)
                if (!hlp[e].IsStorm)
                    if (fTimes > (hlp[e].TimeDelayLmt + fTimesLmt))
                    {
                        // Launch happens on the bullet's first eligible frame.
                        if (hlp[e].Pos.X == 9999) 
                        {
                            if (RanPosPrm!=0)//随机x，y偏移量
                            {
                                // Independent jitter per axis within ±RanPosPrm around the enemy
                                // position.
                                v2Temp.X = RanHlp.Flt(-RanPosPrm, RanPosPrm);
                                v2Temp.Y = RanHlp.Flt(-RanPosPrm, RanPosPrm);
                                hlp[e].Pos = _enyPos + v2Temp;
                                hlp[e].Rec.X = System.Convert.ToInt32(hlp[e].Pos.X - 5); hlp[e].Rec.Y = System.Convert.ToInt32(hlp[e].Pos.Y - 5);//矩形中心,按精灵大小减一半
                            }
                            else
                            {
                               // Without jitter, Rec is left for the update after the step.
                               hlp[e].Pos = _enyPos;
                            }
                        }
                        // X adds and Y subtracts the table component × ItvPlus × 550. If a table
                        // entry's Y is positive, the bullet moves up the screen, since XNA's Y
                        // grows downward.
                        hlp[e].Pos.X+=Cir.c1800.x[pBg-e*10] * Cfg.ItvPlus * hlp[e].Spd; hlp[e].Pos.Y-=Cir.c1800.y[pBg-e*10] * Cfg.ItvPlus * hlp[e].Spd;//以(周期次序为-10)移动
                        // Recentres the 10×10 hit box by subtracting half its size from the new
                        // position.
                        hlp[e].Rec.X = System.Convert.ToInt32(hlp[e].Pos.X-5); hlp[e].Rec.Y = System.Convert.ToInt32(hlp[e].Pos.Y - 5);//矩形中心,按精灵大小减一半
                        // Drawing and the player collision test happen every processed frame.
                        Game1.Ctt.cShot.DrawBig紫(hlp[e].Pos, Game1.sbBltA);//画
                        Game1.coll._04x04_ForBraver(hlp[e].Pos);
                    }

        }
    }
    /// <summary>
    /// Mirror of the falling-index group: bullet e uses sttPos + e*10, e.g. 160 gives 160 to 220.
    /// </summary>
    public class BltMov024_BaseCenterToR
    {
        float fTimes = 0;//要cls
        public BltMov023_Hlp[] hlp;//7颗子弹(休息期间,目标在平面外也calc)
        float fTimesLmt = 0.0f;//末画1句(按需调小,不可削calc)
        public int count = -1;//子弹数
        /// <summary>
        /// Start index. sttPos + (count-1)*10 is the highest entry read.
        /// </summary>
        int sttPos = -1;
        Vector2 v2Temp = Vector2.Zero;
        float RanPosPrm = 0;

        /// <summary>
        /// As with the other group, Init must run before Draw.
        /// </summary>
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
                // Same 0.035 stagger per bullet index.
                hlp[c].TimeDelayLmt=c*0.035f;
                hlp[c].Spd = 550f;
            }
        }
        /// <summary>
        /// Identical timing, launch and collision flow to the falling-index group.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Launch clock advances only while the enemy has HP.
            if (!_isHp0) fTimes += Cfg.ItvPlus/Res.W;
            if (fTimes < fTimesLmt) return;

            for (int e = 0; e < count; e++)
                if (!hlp[e].IsStorm)
                    if (fTimes > (hlp[e].TimeDelayLmt + fTimesLmt))
                    {
                        // X == 9999 means parked, so the bullet is placed at the spawn point now.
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
                        // Y is subtracted here too, so both group types share the flipped vertical
                        // heading.
                        hlp[e].Pos.X+= Cir.c1800.x[sttPos+e*10] * Cfg.ItvPlus * hlp[e].Spd; hlp[e].Pos.Y-=Cir.c1800.y[sttPos+e*10] * Cfg.ItvPlus * hlp[e].Spd;//以(周期次序为+10)移动
                        hlp[e].Rec.X = System.Convert.ToInt32(hlp[e].Pos.X-5); hlp[e].Rec.Y = System.Convert.ToInt32(hlp[e].Pos.Y - 5);//矩形中心,按精灵大小减一半
                        Game1.Ctt.cShot.DrawBig紫(hlp[e].Pos, Game1.sbBltA);//画
                        Game1.coll._04x04_ForBraver(hlp[e].Pos);
                    }

        }
    }
    /// <summary>
    /// Wrapper that forwards to the falling-index base group through baseClass.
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
    /// Wrapper that forwards to the rising-index base group.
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
    /// Runs the six groups for one enemy and ends the pattern on screen exit or expiry of a death
    /// timer. Storm, breakFA, the timers, distX/distY and V2Temp are not declared here, so they
    /// come from BltBase.
    /// </summary>
    public class Ctrl : BltBase, IBlt
    {
        public const float fSoundDelayLmt = 0.2f;
        /// <summary>
        /// The groups are private here and start null until the constructor fills them.
        /// </summary>
        BltMov024_CenterToR bltR_1 = null;//0
        BltMov024_CenterToR bltR_2 = null;//1
        BltMov024_CenterToR bltR_3 = null;//2
        /// <summary>
        /// Zero vectors stay zero after scaling, so no group is offset from the enemy.
        /// </summary>
        Vector2 v2AmendR_1 = new Vector2(0, 0) * Res.V2;//向右
        Vector2 v2AmendR_2 = new Vector2(0, 0) * Res.V2;//向右
        Vector2 v2AmendR_3 = new Vector2(0, 0) * Res.V2;//向右


        BltMov024_CenterToL bltL_1 = null;
        BltMov024_CenterToL bltL_2 = null;
        BltMov024_CenterToL bltL_3 = null;
        Vector2 v2AmendL_1 = new Vector2(0, 0) * Res.V2;//向左
        Vector2 v2AmendL_2 = new Vector2(0, 0) * Res.V2;//向左
        Vector2 v2AmendL_3 = new Vector2(0, 0) * Res.V2;//向左
        /// <summary>
        /// Init replaces this with 0.025.
        /// </summary>
        public float fSoundDelay = 0.15f;//音lower


        const int count = 7;
        /// <summary>
        /// Start indices: rising groups 0, 160 and 320, falling groups 1799, 1639 and 1479. Every
        /// group is given the same count argument, which shadows the class constant.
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



        /// <summary>
        /// Resets the inherited state before each group's Init.
        /// </summary>
        public void Init()
        {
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
            // Nothing runs after the pattern is over.
            if (IsOver) return;
            if (_isHp0)
            {
                // First dead frame: a single sweep around the enemy fills storm.StormPos. Later
                // frames only animate the storm.
                if (!storm.IsLoadPos)
                {
                    // The sweep uses radius Game1.Storm_Small.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);//与作弊机冲突螺旋击打 绿//BltStday01
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    // Storm and breakFA draw only until the storm timer reaches its limit.
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();//与作弊机冲突螺旋击打
                        breakFA.Draw();
                    }
                }
                // Death timers accumulate the elapsed time and stop at their limits.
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
                // Alive: IsOver follows Chk500 on bltR_1's first bullet. Bullets are still drawn
                // this call, because the early return is at the top.
                Draw_NoHp0_IsLastOutScreen();
            }

            // While the bomb's defense field is active, bullets near the player's PReal are swept
            // into storm.BombPos, whether or not the enemy is dead.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);//与波弹冲突螺旋击打 绿//BltStday01

            // Bullets are advanced only while the bullet timer is below its limit.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                bltR_1.Draw(_enyPos + v2AmendR_1, _isHp0);
                bltR_2.Draw(_enyPos + v2AmendR_2, _isHp0);
                bltR_3.Draw(_enyPos + v2AmendR_3, _isHp0);

                bltL_1.Draw(_enyPos + v2AmendR_1, _isHp0);
                bltL_2.Draw(_enyPos + v2AmendR_2, _isHp0);
                bltL_3.Draw(_enyPos + v2AmendR_3, _isHp0);
            }

            // Expiry of either timer ends the pattern from the next call.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;//no after draw

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;//no after draw

        }
        /// <summary>
        /// For each group, bullets that are not yet flagged and that IsInStorm places within _dist
        /// are flagged, have their position appended to _listP and add one gem.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _enyPos, float _dist, List<Vector2> _listP)//与作弊机冲突螺旋击打 绿//BltStday01
        {
            if (bltR_1 == null) return;
            // All six groups are indexed with the bound taken from bltR_1, which assumes equal
            // bullet counts.
            for (int d = 0; d < bltR_1.baseClass.hlp.Length; d++)
            {
                distX = MathHelper.Distance(bltR_1.baseClass.hlp[d].Pos.X, _enyPos.X); distY = MathHelper.Distance(bltR_1.baseClass.hlp[d].Pos.Y, _enyPos.Y);
                // Flagging in the same step as the add keeps later sweeps from counting this
                // bullet again.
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
        /// <summary>
        /// Null guards before bullet 0 of bltR_1, the group's first bullet to launch, is read.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            if (bltR_1== null) return;
            if (bltR_1.baseClass.hlp == null) return;
            if (bltR_1.baseClass.hlp[0] == null) return;
            // Only bullet 0's position decides the screen check.
            V2Temp = bltR_1.baseClass.hlp[0].Pos;
            IsOver = ChkLastOutScreen.Chk500(V2Temp);

        }
    }
}
