/*
 * Runs one 26-group spread pattern and decides when it is finished. While the enemy is alive, Draw
 * advances the bullets, and IsOver follows whether the last group's first position is off screen.
 * When the enemy's HP reaches zero, the first call catches every bullet within Game1.Storm_Small
 * of the enemy into storm.StormPos and gives that list to breakFA. Later calls draw the storm and
 * breakFA while two timers count up, and the pattern ends when either timer reaches its limit.
 * During a bomb defence field, bullets near the player are also caught, into storm.BombPos.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._1B._Ptp._03_11发散弹连续10组
{
    public class Ctrl:BltBase,IBlt
    {
        Blt blt = new Blt();        

        #region Com
        public Ctrl()
        {

        }

        public void Init(float _spd)
        {
            base.BaseInit();
            // Init must come before Draw, since both helpers below read blt.listBltMov, which
            // exists only after blt.Init.
            this.blt.Init(_spd);
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (this.IsOver == true)
                return;

            if (_isHp0 == true)//生成弹幕套路
            {
                // IsLoadPos limits this catch to the first HP-zero call. Bullets caught here are
                // flagged, so they are not caught again later.
                if (storm.IsLoadPos == false)
                {
                    #region 画一帧弹幕，在弹幕中存储子弹落到了随机数范围内
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    this.breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                    #endregion
                }
                else//画裂开的风暴
                {
                    if (this.isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // Each counter grows by the frame's elapsed time only while it is below its limit.
                // The bullets stop drawing once the bullet counter reaches its limit, and the
                // storm stops once the storm counter does.
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                {
                    this.isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                if (this.isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else//回收子弹事件
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            // This runs in either HP state. It is centred on the player rather than the enemy and
            // records its catches in BombPos instead of StormPos.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) == true)
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            // After HP zero the bullets keep moving and drawing until the bullet counter reaches
            // its limit.
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                this.blt.Draw(_enyPos, _isHp0);
            
            // IsOver turns true at whichever limit is reached first, so the shorter of the two
            // durations ends the whole pattern. Draw then returns at its first check.
            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt)
                this.IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt)
                this.IsOver = true;
        }

        /// <summary>
        /// 使用弹幕进行碰撞检测，主角进入弹幕中发生碰撞的点都存储在_listP集合中
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Returns early if the bullets were never set up, since listBltMov exists only after
            // Blt.Init.
            if (blt == null)
                return;
            if (blt.listBltMov == null)
                return;
            for (int i = 0; i < blt.listBltMov.Length; i++)
                if (blt.listBltMov[i] != null)
                {
                    // Every position in each mover's RealPos is tested. The distance is taken per
                    // axis, and IsInStorm judges the two distances against _dist.
                    for (int j = 0; j < blt.listBltMov[i].RealPos.Count; j++)
                    {
                        this.distX = MathHelper.Distance(blt.listBltMov[i].RealPos[j].X, _pos.X);
                        this.distY = MathHelper.Distance(blt.listBltMov[i].RealPos[j].Y, _pos.Y);

                        // The IsStorm flag stops a bullet that was already caught, by the HP-zero
                        // catch or by an earlier bomb frame, from being added or scored a second
                        // time.
                        if (!blt.listBltMov[i].IsStorm[j] && AldeRen.IsOutScr.IsInStorm(this.distX, this.distY, _dist))
                        {
                            _listP.Add(blt.listBltMov[i].RealPos[j]);
                            blt.listBltMov[i].IsStorm[j] = true;
                            Game1.score.AddGem((int)SData.Score.eGameGem.b_BulletCol);
                        }
                    }
                }
        }


        /// <summary>
        /// 当最后一个弹幕分享出屏幕之外后，则该物件销毁
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            // Only the last group is checked, because it has the highest start threshold. While it
            // is still null nothing changes. After that, IsOver is overwritten on every call with
            // Chk50's result for the group's first position.
            if (blt.listBltMov[blt.listBltMov.Length-1] != null)
            {
                this.V2Temp = blt.listBltMov[blt.listBltMov.Length - 1].RealPos[0];
                this.IsOver = AldeRen.ChkLastOutScreen.Chk50(V2Temp);
            }
        }

        #endregion
    }
}
