/*
 * Runs one enemy bullet pattern on state shared with BltBase. Each frame, Draw does one of two
 * things: while the enemy lives, it checks whether the last bullet has left the screen; once HP is
 * zero, it sweeps nearby bullets into the storm effects and advances two death timers. On any
 * frame, a bomb defence field sweeps bullets around the player into BombPos. Init must run before
 * Draw, because blt is created only there.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._1B._Ptp._11_直线N排子弹目标随Braver变化
{
    public class Ctrl:BltBase,IBlt
    {
        /// <summary>
        /// Stays null until Init runs; a second Init replaces it with a fresh Blt whose IsStorm
        /// flags start unset.
        /// </summary>
        Blt blt;

        #region Com
        public Ctrl()
        {

        }

        public void Init(int _bltNum, float _spd)
        {
            base.BaseInit();
            // Bullets are spaced 0.03 apart on the fire clock; _bltNum sets how many there are.
            this.blt = new Blt(_bltNum, 0.03f);
            this.blt.Init(_spd);
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (this.IsOver == true)
                return;

            if (_isHp0 == true)//生成弹幕套路
            {
                // The enemy-centred sweep runs only on the first zero-HP frame, so its gems are
                // awarded once.
                if (storm.IsLoadPos == false)
                {
                    #region 画一帧弹幕，在弹幕中存储子弹落到了随机数范围内
                    // Bullets still at 9999 have not spawned and are skipped, so only live bullets
                    // feed the storm.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small,
                        storm.StormPos);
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

                // Each timer grows by the frame's elapsed time until it reaches its limit. Neither
                // moves while HP is above zero.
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

            // Bullets already flagged by the death sweep fail the IsStorm check here, so the bomb
            // cannot pay gems for them again.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) == true)
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (this.isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                this.blt.Draw(_enyPos, _isHp0);

            // Whichever timer reaches its limit first ends the pattern.
            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt)
                this.IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt)
                this.IsOver = true;
        }

        /// <summary>
        /// 使用弹幕进行碰撞检测，主角进入弹幕中发生碰撞的点都存储在_listP集合中
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist,List<Vector2> _listP)
        {
            if (blt == null)
                return;
            if (blt.listBltMov == null)
                return;
            // IsStorm is read with the same index, so it must be at least as long as listBltMov.
            for (int i = 0; i < blt.listBltMov.Length; i++)
                if (blt.listBltMov[i] != null)
                    if (blt.listBltMov[i].RealPos.X != 9999 && blt.IsStorm[i] == false)
                    {
                        // These are per-axis gaps. For a bullet at (100,200) and a centre at
                        // (130,160), distX is 30 and distY is 40, and IsInStorm judges them
                        // against _dist.
                        this.distX = MathHelper.Distance(blt.listBltMov[i].RealPos.X, _pos.X);
                        this.distY = MathHelper.Distance(blt.listBltMov[i].RealPos.Y, _pos.Y);

                        if (AldeRen.IsOutScr.IsInStorm(this.distX, this.distY, _dist))
                        {
                            _listP.Add(blt.listBltMov[i].RealPos);
                            // Catching a bullet sets the flag on Blt, which stops that bullet from
                            // being drawn from then on.
                            blt.IsStorm[i] = true;
                            Game1.score.AddGem((int)SData.Score.eGameGem.b_BulletCol);
                        }
                    }
        }

        /// <summary>
        /// 当最后一个弹幕分享出屏幕之外后，则该物件销毁
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            // The last bullet's raw position is passed to Chk50 with no 9999 check, and the result
            // is assigned directly to IsOver.
            if (blt.listBltMov[blt.listBltMov.Length-1] != null)
            {
                V2Temp = blt.listBltMov[blt.listBltMov.Length - 1].RealPos;
                // While the enemy lives, this result overwrites IsOver every frame.
                IsOver = AldeRen.ChkLastOutScreen.Chk50(V2Temp);
            }
        }
        #endregion
    }
}
