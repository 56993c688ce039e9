/*
 * Controls a pattern whose bullet positions form a three-dimensional array. While the enemy has
 * HP, it forwards drawing to Blt and sets IsOver from Chk50 on the last slot. At zero HP, the
 * first frame moves every live bullet near the enemy into the storm list and flags it in
 * Blt.IsStorm. Later frames play the storm and break effects, and two timers count toward the
 * limits that end the pattern. While a bomb's defense field is active, bullets near the player are
 * cancelled into storm.BombPos as well. Init resets base state and Blt and must precede Draw.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._07_蝴蝶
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
            // Draw does nothing while IsOver is set.
            if (IsOver)
                return;

            if (_isHp0)
            {
                // The scan and list hand-off happen on the first zero-HP frame only.
                if (!storm.IsLoadPos)//bombDrawOut.IsLoadPos表示已最后激光中的子弹设置为被屏蔽的颜色。最后激光中的子弹，只做一次颜色转换，所以用这个变量防止重复。
                {
                    //圆周数组变任意激光。
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    
                    //最后一个Storm上的打击块加载。
                    breakFA.ListPos = storm.StormPos;
                    // Set after breakFA has been given the same list instance, so both objects
                    // share the collected positions.
                    storm.IsLoadPos = true;
                }
                else
                {
                    // The effects stop drawing once the storm timer reaches its limit.
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();//激光绘制
                        breakFA.Draw();//打击绘制
                    }
                }

                //符卡结束
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                {
                    // The bullet timer advances only at zero HP; Blt keeps drawing until it
                    // reaches its limit.
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }

                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
            }
            else//不是最后
            {
                // Alive state: the out-of-screen result replaces IsOver on every frame.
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

            // The two limit tests can set IsOver after the screen check.
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }
        #endregion 绘制

        #region 抑制激光即将穿过的子弹
        /// <summary>
        /// Walks all three dimensions and ignores slots still at the 9999 sentinel. A bullet not
        /// yet cancelled whose axis distances to _pos IsInStorm accepts within _dist is appended to
        /// _listP, flagged, and worth one gem. The flag stops the same bullet from being counted
        /// twice until Blt.Init.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null)
                return;
            if (blt.RealPos == null)
                return;

            #region 遍历
            for (int i = 0; i < blt.RealPos.GetLength(0); i++)
            {
                for (int j = 0; j < blt.RealPos.GetLength(1); j++)
                {
                    for (int k = 0; k < blt.RealPos.GetLength(2); k++)
                    {

                        if (blt.RealPos[i, j, k].X != 9999f)
                        {
                            // Absolute axis differences, never negative.
                            distX = MathHelper.Distance(blt.RealPos[i, j, k].X, _pos.X);
                            distY = MathHelper.Distance(blt.RealPos[i, j, k].Y, _pos.Y);

                            if (!blt.IsStorm[i, j, k] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.RealPos[i, j, k]);
                                blt.IsStorm[i, j, k] = true;

                                Game1.score.AddGem(1);
                            }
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
            // Reads slot [7, 0, 89], the highest index in every dimension.
            V2Temp = blt.RealPos[blt.RealPos.GetLength(0) - 1, blt.RealPos.GetLength(1) - 1, blt.RealPos.GetLength(2) - 1];

            IsOver = AldeRen.ChkLastOutScreen.Chk50(V2Temp);
        }
        #endregion 超出屏幕以后检测
    }
}
