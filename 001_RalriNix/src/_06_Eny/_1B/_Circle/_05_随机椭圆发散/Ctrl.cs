/*
 * Runs one bullet pattern's life cycle on top of BltBase. While the enemy has HP, Blt moves and
 * draws the bullets, and IsOver is taken from Chk500 on the last bullet slot. Once HP is zero,
 * nearby bullets are turned into storm positions a single time, then the storm and break effects
 * play while two timers count up to their limits. During a bomb's defense field, bullets around
 * the player are also cancelled into a separate list. Init must be called before Draw so that both
 * base state and Blt arrays are reset.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._05_随机椭圆发散
{
    public class Ctrl : BltBase, IBlt
    {
        #region 构造并初始化
        Blt blt = new Blt();

        #region Ctrl() of Bullet
        public Ctrl()
        {

        }
        #endregion Ctrl() of Bullet

        #region Init即初始化
        public void Init()
        {
            BaseInit();

            blt.Init();
        }
        #endregion Init即初始化
        #endregion 构造并初始化

        #region 绘制
        #region Draw of Bullet
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Draw does nothing while IsOver is set.
            if (IsOver)
                return;

            if (_isHp0)
            {
                // IsLoadPos limits the bullet conversion to the first zero-HP frame; later frames
                // only animate storm and breakFA.
                if (!storm.IsLoadPos)
                {
                    //最后生成激光覆盖范围的波形
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);

                    //最后一个Bomb生效时统计数量。
                    breakFA.ListPos = storm.StormPos;
                    // breakFA now holds the same list instance that was just filled, and this flag
                    // keeps the scan above from running again.
                    storm.IsLoadPos = true;
                }
                else
                {
                    // Storm and break effects are drawn only until the storm timer reaches its
                    // limit.
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                //符卡结束
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                {
                    // Both timers advance by elapsed time only at zero HP; bullets keep being
                    // drawn while this one is below its limit.
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }

                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
            }
            else//不是最后
            {
                // In the alive state IsOver is overwritten every frame by the screen check, though
                // the timer tests at the end can still force it true.
                Draw_NoHp0_IsLastOutScreen();
            }

            //炸弹期间，使激光覆盖范围的波形球也接地。
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            //子弹类
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);

            //符卡结束判定
            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt)
                IsOver = true;

            // Either timer reaching its limit ends the pattern.
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }
        #endregion Draw of Bullet
        #endregion 绘制
        #region 抑制激光即将穿过的子弹
        /// <summary>
        /// Scans every slot and skips those still at the 9999 sentinel or already cancelled. Each
        /// bullet that IsInStorm accepts, given its X and Y distances to _pos and the radius _dist,
        /// is appended to _listP, flagged in IsStorm so Blt stops drawing it, and worth one gem.
        /// The flag means each bullet is counted once until Blt.Init resets the array.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null)
                return;
            if (blt.Pos == null)
                return;

            #region 遍历
            for (int i = 0; i < blt.Pos.GetLength(0); i++)
                for (int j = 0; j < blt.Pos.GetLength(1); j++)
                {
                    if (blt.Pos[i, j].X != 9999f && !blt.IsStorm[i, j])
                    {
                        // MathHelper.Distance returns the absolute difference, so distX and distY
                        // are never negative.
                        distX = MathHelper.Distance(blt.Pos[i, j].X, _pos.X);
                        distY = MathHelper.Distance(blt.Pos[i, j].Y, _pos.Y);
                        
                        if (AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.Pos[i, j]);
                            blt.IsStorm[i, j] = true;
                            
                            Game1.score.AddGem(1);
                        }
                    }
                }
            #endregion 遍历
        }
        #endregion 抑制激光即将穿过的子弹

        #region 超出屏幕以后检测
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // With 9 groups of 16, this reads slot [8, 15], the last bullet of the last group.
            V2Temp = blt.Pos[blt.Pos.GetLength(0) - 1, blt.Pos.GetLength(1) - 1];

            IsOver = AldeRen.ChkLastOutScreen.Chk500(V2Temp);
        }
        #endregion 超出屏幕以后检测
    }
}
