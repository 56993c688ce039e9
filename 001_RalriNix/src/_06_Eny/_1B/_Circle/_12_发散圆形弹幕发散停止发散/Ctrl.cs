/*
 * Manages a bullet pattern's life cycle through BltBase state around Blt's V2Pos array. While the
 * enemy has HP, Blt draws and IsOver comes from Chk200 on the last slot. At zero HP, the first
 * frame collects live bullets near the enemy into the storm list and flags them. Storm and break
 * effects then play while two timers advance toward the limits that end the pattern. A bomb
 * defense field also cancels bullets around the player into storm.BombPos. Init resets base state
 * and Blt before first use.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._12_发散圆形弹幕发散停止发散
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
            // Draw does nothing after IsOver is set.
            if (IsOver)
                return;

            if (_isHp0)
            {
                // The bullet conversion happens once, on the first zero-HP frame.
                if (!storm.IsLoadPos)
                {
                    //最后生成激光覆盖范围的波形
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);

                    breakFA.ListPos = storm.StormPos;
                    // Set after breakFA receives the same list instance that the scan filled.
                    storm.IsLoadPos = true;
                }
                else
                {
                    //纵向打击
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        // Drawn only while the storm timer is below its limit.
                        storm.Draw();//激光绘制

                        breakFA.Draw();//打击绘制
                    }
                }

                //符卡结束
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;

                // The timers rise only in the zero-HP branch.
                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
            }
            else//不是最后
            {
                // While the enemy is alive, the screen check replaces IsOver on each frame.
                Draw_NoHp0_IsLastOutScreen();
            }

            //炸弹期间，使以Braver为中心的，激光覆盖范围的波形球接地。
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            //子弹类
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);


            //符卡结束判定
            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt)
                IsOver = true;

            // Either timer at its limit ends the pattern.
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }
        #endregion 绘制

        #region 抑制激光即将穿过的子弹
        /// <summary>
        /// Checks every slot of V2Pos and skips sentinel values. Each bullet not yet flagged that
        /// IsInStorm accepts within _dist of _pos is added to _listP, flagged in IsStorm, and worth
        /// one gem. The flag keeps a bullet from being collected twice.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null)
                return;
            if (blt.V2Pos == null)
                return;

            #region 遍历
            for (int i = 0; i < blt.V2Pos.GetLength(0); i++)
            {
                for (int j = 0; j < blt.V2Pos.GetLength(1); j++)
                    if (blt.V2Pos != null)
                        if (blt.V2Pos[i, j].X != 9999)
                        {
                            // Absolute per-axis differences.
                            distX = MathHelper.Distance(blt.V2Pos[i, j].X, _pos.X);
                            distY = MathHelper.Distance(blt.V2Pos[i, j].Y, _pos.Y);

                            if (!blt.IsStorm[i, j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                // The stored position is read from blt.v2Pos at the same index.
                                _listP.Add(blt.v2Pos[i, j]);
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
            // Uses the slot with the highest index in both dimensions.
            V2Temp = blt.V2Pos[blt.V2Pos.GetLength(0) - 1, blt.V2Pos.GetLength(1) - 1];

            IsOver = AldeRen.ChkLastOutScreen.Chk200(V2Temp);
        }
        #endregion 超出屏幕以后检测
    }
}
