/*
 * Two enemy patterns fire single shots one after another from near the enemy, each aimed at the
 * player's position on the frame it spawns. Ctrl2 has a fixed shot count, and Ctrl takes its count
 * from Init. In both, Draw is the per-frame entry point. While the enemy lives, it advances the
 * fire clock and ends the pattern once the last shot leaves the screen. After death, it gathers
 * nearby shots once into the storm and runs two death timers, and either timer reaching its limit
 * ends the pattern. Init must run before Draw, because Draw reads listBltMov.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._1B._Ptp._08_自机狙一颗一颗连续共5颗
{
    /// <summary>
    /// Fixed-count variant. Its arrays are sized once from the constant, and Init clears only the
    /// clock, the shot slots and the spins, so the offsets and spin rates rolled in the constructor
    /// repeat after every Init.
    /// </summary>
    public class Ctrl2 : BltBase, IBlt
    {
        #region Com　
        float tempX;
        float tempY;
        /// <summary>
        /// Fire clock. It advances only while the enemy is alive, and it decides when each slot
        /// spawns in Draw_Blt.
        /// </summary>
        float fTimes;
        /// <summary>
        /// Three aimed shots, each 0.3 apart on the fire clock.
        /// </summary>
        const int BNum = 3;
        const float Itv = 0.3f;
        /// <summary>
        /// Spawn offset for each shot from the enemy position, with each axis rolled in -5 to 5 and
        /// scaled by Res.V2.
        /// </summary>
        Vector2[] ranPosAmend;
        /// <summary>
        /// Spin multiplier for each shot, rolled in 35 to 45. Each frame, bltRo[i] grows by the
        /// rotation factor times this value.
        /// </summary>
        float[] bltRoPrm;
        const float bltRoPrm_Min = 35, bltRoPrm_Max = 45;
        /// <summary>
        /// One mover per shot slot, where null means the slot has not fired. The capture and end
        /// checks read it as well as Draw_Blt.
        /// </summary>
        public _04_PtpHlp_Blt.BltMov002_001Way[] listBltMov;
        /// <summary>
        /// Field initialisers run before the constructor body, so bltRo already has length BNum
        /// there.
        /// </summary>
        float[] bltRo = new float[BNum];

        public Ctrl2()
        {
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];
            for (int i = 0; i < ranPosAmend.Length; i++)
            {
                tempX = AldeRen.RanHlp.Flt(-5, 5);
                tempY = AldeRen.RanHlp.Flt(-5, 5);
                ranPosAmend[i] = new Vector2(tempX, tempY) *
                                AldeRen.Res.V2;
                bltRoPrm[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }


        public void Init()
        {
            base.BaseInit();
            this.fTimes = 0;
            // A new slot array drops every earlier mover, so firing starts again from slot 0.
            listBltMov = new _04_PtpHlp_Blt.BltMov002_001Way[BNum];
            for (int i = 0; i < BNum; i++)
                bltRo[i] = 0;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver == true)
                return;

            // On the first death frame, shots near the enemy are gathered into storm.StormPos,
            // which is also handed to the break effect. IsLoadPos then switches later frames to
            // drawing the storm.
            if (_isHp0 == true)//生成弹幕套路
            {
                if (storm.IsLoadPos == false)
                {
                    #region 画一帧弹幕，在弹幕中存储子弹落到了随机数范围内
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                    #endregion
                }
                else//画裂开的风暴
                {
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // Each timer adds the frame's elapsed time only while below its limit. For
                // example, with a limit of 1 and 0.4 per frame, it reads 0.4, 0.8, 1.2 and then
                // stays at 1.2.
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else//回收子弹事件
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            // During a defense-field bomb, shots around the player are caught every frame, whether
            // the enemy is alive or dead. These go into storm.BombPos, not StormPos.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) == true)
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            // The end checks run after drawing, so the frame on which a timer reaches its limit
            // still moves and draws the shots.
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                Draw_Blt(_enyPos,_isHp0);

            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt)
                IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }

        void Draw_Blt(Vector2 _enyPos, bool _isHp0)
        {
            // The clock stops after death, so no shot spawns after the enemy is gone.
            if (_isHp0 == false)
                fTimes += (Cfg.ItvPlus )/ AldeRen.Res.W;

            // There is no early return, so every slot is checked each frame. Shots are spaced Itv
            // apart, for example the third fires after 0.6.
            for (int i = 0; i < listBltMov.Length; i++)
                if (fTimes > i * Itv)
                {
                    // A slot's mover is built once, on the first frame its time has come. It
                    // starts at the enemy position plus the slot's offset and aims at the player's
                    // position on that frame.
                    if (listBltMov[i] == null)
                        listBltMov[i] = new _04_PtpHlp_Blt.BltMov002_001Way(_enyPos + ranPosAmend[i],
                        Game1.Braver.PReal, AldeRen.Spd.B380);
                    // Spin builds up frame by frame as the MovTimeHlp rotation factor, which
                    // depends on the bomb state, times this shot's multiplier. Caught shots are
                    // still drawn here; IsStorm only affects capture.
                    bltRo[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];
                    listBltMov[i].Draw(Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[i]);
                }
        }

        /// <summary>
        /// 使用弹幕进行碰撞检测，主角进入弹幕中发生碰撞的点都存储在_listP集合中IsInStorm
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist,List<Vector2> _listP)
        {
            // Unspawned shots, shown by an X of 9999, are not tested, so they can neither be
            // caught nor scored.
            if (listBltMov == null)
                return;
            for (int i = 0; i < listBltMov.Length; i++)
                if (listBltMov[i] != null)
                    if (listBltMov[i].RealPos.X != 9999)
                    {
                        // Distance is measured separately on each axis, and IsInStorm uses the
                        // pair together with _dist to decide whether the shot is inside the
                        // radius.
                        this.distX = MathHelper.Distance(listBltMov[i].RealPos.X, _pos.X);
                        this.distY = MathHelper.Distance(listBltMov[i].RealPos.Y, _pos.Y);

                        // IsStorm is set on the first catch. A shot therefore adds one position to
                        // _listP and one gem at most once, across the death capture and any number
                        // of bomb frames.
                        if (!listBltMov[i].IsStorm && AldeRen.IsOutScr.IsInStorm(this.distX, this.distY, _dist))
                        {
                            _listP.Add(listBltMov[i].RealPos);
                            listBltMov[i].IsStorm = true;
                            Game1.score.AddGem((int)SData.Score.eGameGem.b_BulletCol);
                        }
                    }
        }

        /// <summary>
        /// 当最后一个弹幕分享出屏幕之外后，则该物件销毁
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            
            // listBltMov is read here without a null check, so Init must have run before Draw is
            // called while the enemy is alive.
            if (listBltMov[listBltMov.Length-1] != null)
            {
                // IsOver is only ever set to true here, never cleared, and only once the last shot
                // has a live position.
                V2Temp = listBltMov[listBltMov.Length - 1].RealPos;
                if (V2Temp.X != 9999)
                    if (AldeRen.IsOutScr.Chk050(V2Temp))
                        IsOver = true;
            }
        }
    #endregion
}

    /// <summary>
    /// Variable-count variant. Init sets the shot count, and the offsets and spin rates for each
    /// shot are rolled again only when that count changes.
    /// </summary>
    public class Ctrl : BltBase, IBlt
    {
        #region Com　
        float tempX;
        float tempY;
        float fTimes;
        /// <summary>
        /// Spacing between slots on the fire clock. Draw_Blt writes the same 0.5 as a literal.
        /// </summary>
        const float Itv = 0.5f;
        Vector2[] ranPosAmend;
        float[] bltRo;
        float[] bltRoPrm;
        const float bltRoPrm_Min = 35, bltRoPrm_Max = 45;
        public _04_PtpHlp_Blt.BltMov002_001Way[] listBltMov;
        /// <summary>
        /// BNum starts at 2, so the constructor sizes its arrays for two shots; Init resizes them
        /// when it is given another count.
        /// </summary>
        int BNum = 2;

        /// <summary>
        /// Rolls offsets and spin rates for the default count of two, so Init(2) keeps these
        /// values.
        /// </summary>
        public Ctrl()
        {
            bltRo = new float[BNum];
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];
            for (int i = 0; i < ranPosAmend.Length; i++)
            {
                tempX = AldeRen.RanHlp.Flt(-5, 5);
                tempY = AldeRen.RanHlp.Flt(-5, 5);
                ranPosAmend[i] = new Vector2(tempX, tempY) *
                                AldeRen.Res.V2;
                bltRoPrm[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }


        public void Init(int _bNum)
        {
            base.BaseInit();
            // bltRo is rebuilt with _bNum, the same length listBltMov uses.
            bltRo = new float[_bNum];
            // Draw_Blt loops over listBltMov, so _bNum sets the shot count; ranPosAmend, bltRoPrm
            // and bltRo are indexed by the same i.
            this.BNum = _bNum;
            // For example, after the constructor the arrays hold 2 entries. Init(5) rebuilds them
            // with 5 new rolls, and a later Init(5) keeps those rolls and only clears the shots
            // and spins.
            if (ranPosAmend.Length != BNum)
            {
                ranPosAmend = new Vector2[BNum];
                bltRoPrm = new float[BNum];
                for (int i = 0; i < BNum; i++)
                {
                    tempX = AldeRen.RanHlp.Flt(-5, 5);
                    tempY = AldeRen.RanHlp.Flt(-5, 5);
                    ranPosAmend[i] = new Vector2(tempX, tempY) * AldeRen.Res.V2;
                    bltRoPrm[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                }
            }

            this.fTimes = 0;
            listBltMov = new _04_PtpHlp_Blt.BltMov002_001Way[BNum];
            for (int i = 0; i < BNum; i++)
                bltRo[i] = 0;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver == true)
                return;

            if (_isHp0 == true)//生成弹幕套路
            {
                if (storm.IsLoadPos == false)
                {
                    #region 画一帧弹幕，在弹幕中存储子弹落到了随机数范围内
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                    #endregion
                }
                else//画裂开的风暴
                {
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
            }
            else//回收子弹事件
            {
                // While the enemy is alive, the death timers are not touched, so IsOver can come
                // only from the last shot leaving the screen, unless a timer already reached its
                // limit.
                Draw_NoHp0_IsLastOutScreen();
            }

            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) == true)
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                Draw_Blt(_enyPos,_isHp0);

            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt)
                IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }

        void Draw_Blt(Vector2 _enyPos, bool _isHp0)
        {
            if (_isHp0 == false)
                fTimes += (Cfg.ItvPlus ) / AldeRen.Res.W;

            // Slot i spawns once fTimes passes i times 0.5. With five shots, slot 4 needs more
            // than 2.0. If the enemy dies at 1.7, the clock freezes and slot 4 never spawns.
            for (int i = 0; i < listBltMov.Length; i++)
                if (fTimes > i * 0.5f)
                {
                    if (listBltMov[i] == null)
                        listBltMov[i] = new _04_PtpHlp_Blt.BltMov002_001Way(_enyPos + ranPosAmend[i],
                        Game1.Braver.PReal, AldeRen.Spd.B380);
                    bltRo[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];
                    listBltMov[i].Draw(Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[i]);
                }
        }

        /// <summary>
        /// 使用弹幕进行碰撞检测，主角进入弹幕中发生碰撞的点都存储在_listP集合中IsInStorm
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist,List<Vector2> _listP)
        {
            // A null listBltMov means Init has not run, and then nothing can be caught. Otherwise
            // only filled slots with a live position are tested.
            if (listBltMov == null)
                return;
            for (int i = 0; i < listBltMov.Length; i++)
                if (listBltMov[i] != null)
                    if (listBltMov[i].RealPos.X != 9999)
                    {
                        this.distX = MathHelper.Distance(listBltMov[i].RealPos.X, _pos.X);
                        this.distY = MathHelper.Distance(listBltMov[i].RealPos.Y, _pos.Y);

                        if (!listBltMov[i].IsStorm && AldeRen.IsOutScr.IsInStorm(this.distX, this.distY, _dist))
                        {
                            _listP.Add(listBltMov[i].RealPos);
                            listBltMov[i].IsStorm = true;
                            Game1.score.AddGem((int)SData.Score.eGameGem.b_BulletCol);
                        }
                    }
        }


        /// <summary>
        /// 当最后一个弹幕分享出屏幕之外后，则该物件销毁
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            
            if (listBltMov[listBltMov.Length - 1] != null)
            {
                // The last slot fires last, so once it has left the screen, every earlier shot has
                // been fired.
                V2Temp = listBltMov[listBltMov.Length - 1].RealPos;
                if (V2Temp.X != 9999)
                    if (AldeRen.IsOutScr.Chk050(V2Temp))
                        IsOver = true;
            }
        }
    #endregion
}
}
