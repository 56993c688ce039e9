/*
 * Drives the ten-ring pattern's life cycle through BltBase fields. While the enemy is alive, Draw
 * forwards to Blt and takes IsOver from Chk50 on ring 9, slot 89. At zero HP, a single scan turns
 * nearby live bullets into storm positions, then storm and break effects play while two timers
 * rise to their limits. A bomb defense field cancels bullets around the player into storm.BombPos.
 * Init must run before Draw so that Blt's arrays exist.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._07_蝴蝶2
{
    public class Ctrl : BltBase, IBlt
    {
        #region 构造并初始化
        Blt blt = new Blt();

        public Ctrl()
        {
           
        }

        public void Init()
        {
            BaseInit();
            blt.Init();
        }
        #endregion 构造并初始化

        #region 绘制
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once IsOver is set, Draw returns immediately.
            if (IsOver)
                return;

            if (_isHp0)
            {
                // The conversion scan runs only on the first zero-HP frame.
                if (!storm.IsLoadPos)//bombDrawOut.IsLoadPos表示已最后激光中的子弹设置为被屏蔽的颜色。最后激光中的子弹，只做一次颜色转换，所以用这个变量防止重复。
                {
                    //圆周数组变任意激光。
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    
                    //最后一个Storm上的打击块加载。
                    breakFA.ListPos = storm.StormPos;
                    // Marked after the shared list was filled and handed to breakFA.
                    storm.IsLoadPos = true;
                }
                else
                {
                    // Storm and break effects draw only below the storm timer limit.
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();//激光绘制
                        breakFA.Draw();//打击绘制
                    }
                }

                //符卡结束
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                {
                    // Both timers rise only during the zero-HP branch.
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }

                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
            }
            else//不是最后
            {
                // While the enemy is alive this assignment decides IsOver each frame, before the
                // limit tests below.
                Draw_NoHp0_IsLastOutScreen();
            }

            //炸弹期间，使以Braver为中心的，激光覆盖范围的波形球也接地。
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            //子弹类
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);

            //符卡结束判定
            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt)
                IsOver = true;

            // Reaching either timer limit ends the pattern.
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }
        #endregion 绘制

        #region 抑制激光即将穿过的子弹
        /// <summary>
        /// Visits every ring and slot and skips unspawned ones. A live bullet within _dist of _pos,
        /// as IsInStorm judges from its X and Y distances, is added to _listP, flagged so Blt stops
        /// moving and drawing it, and worth one gem. The flag keeps each bullet from being
        /// collected again.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null)
                return;
            if (blt.Pos == null)
                return;

            #region 遍历
            for (int i = 0; i < blt.Pos.GetLength(0); i++)
            {
                for (int j = 0; j < blt.Pos.GetLength(1); j++)
                {
                    if (blt.Pos[i, j].X != 9999f)
                    {
                        // Absolute differences per axis.
                        distX = MathHelper.Distance(blt.Pos[i, j].X, _pos.X);
                        distY = MathHelper.Distance(blt.Pos[i, j].Y, _pos.Y);

                        if (!blt.IsStorm[i, j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.Pos[i, j]);
                            blt.IsStorm[i, j] = true;
                            Game1.score.AddGem(1);
                        }
                    }
                }
            }
            #endregion 遍历
        }
        #endregion 抑制激光即将穿过的子弹

        #region 超出屏幕以后检测
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Reads Pos[9, 89], the last ring's last slot.
            V2Temp = blt.Pos[blt.Pos.GetLength(0) - 1, blt.Pos.GetLength(1) - 1];

            IsOver = AldeRen.ChkLastOutScreen.Chk50(V2Temp);
        }
        #endregion 超出屏幕以后检测
    }
}
