/*
 * Runs a multi-branch bullet pattern held in blt.blt2, an array of shots. Each shot carries a
 * two-dimensional grid of bullet positions and a matching grid of caught flags. While the enemy
 * lives, the pattern's end follows the last grid entry of the last shot leaving the screen. Once
 * HP is zero, the first call catches nearby bullets into the storm, later calls draw the storm and
 * breakFA, and the pattern ends when either of two timers reaches its limit. A bomb defence field
 * also catches bullets around the player.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._1B._Ptp._09_Bc多叉弹幕
{
    public class Ctrl:BltBase,IBlt
    {
        Blt blt = new Blt();

        #region Com
        public Ctrl()
        {

        }

        public void Init()
        {
            base.BaseInit();
            this.blt.Init();
        }


        public void Draw(Vector2 _enyPos,bool _isHp0)
        {
            if (this.IsOver == true)
                return;

            if (_isHp0 == true)//生成弹幕套路
            {
                // IsLoadPos limits the catch to the first HP-zero call, which fills
                // storm.StormPos. breakFA is given that same list to draw from.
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
                    // The storm and breakFA are drawn only until the storm counter reaches its
                    // limit.
                    if (this.isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // Each counter grows by the frame's elapsed time while it is below its limit, so
                // it stops at the limit or one step past it.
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

            // Catches bullets around the player's position into BombPos in either HP state. Only
            // bullets that are not flagged yet are counted.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) == true)
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            // After HP zero the bullets keep moving until the bullet counter reaches its limit.
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                this.blt.Draw(_enyPos, _isHp0);

            // Whichever limit is reached first ends the pattern, and later Draw calls return at
            // once.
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
            // These null checks let the catch run before blt.blt2 is built. A shot whose Pos grid
            // is still null is skipped.
            if (blt == null)
                return;
            if (blt.blt2 == null)
                return;
            for (int i = 0; i < blt.blt2.Length; i++)
                if (blt.blt2[i] != null)
                    if (blt.blt2[i].Pos != null)
                    {
                        // IsStorm is indexed with the same j and k as Pos, so the two grids must
                        // have the same shape.
                        for (int j = 0; j < blt.blt2[i].Pos.GetLength(0); j++)
                        {
                            for (int k = 0; k < blt.blt2[i].Pos.GetLength(1); k++)
                            {
                                this.distX = MathHelper.Distance(blt.blt2[i].Pos[j, k].X, _pos.X);
                                this.distY = MathHelper.Distance(blt.blt2[i].Pos[j, k].Y, _pos.Y);

                                // Each bullet inside the field is recorded at its current
                                // position, flagged as caught and scored as one gem. A bullet
                                // already caught is skipped on later calls.
                                if (!blt.blt2[i].IsStorm[j, k] && AldeRen.IsOutScr.IsInStorm(this.distX, this.distY, _dist))
                                {
                                    _listP.Add(blt.blt2[i].Pos[j, k]);
                                    blt.blt2[i].IsStorm[j, k] = true;
                                    Game1.score.AddGem((int)SData.Score.eGameGem.b_BulletCol);
                                }
                            }
                        }
                    }
        }


        /// <summary>
        /// 当最后一个弹幕分享出屏幕之外后，则该物件销毁
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null)
                return;
            if (blt.blt2 == null)
                return;
            // Only the last entry of the last shot's grid is tested. Nothing happens until that
            // shot and its grid exist.
            if (blt.blt2[blt.blt2.Length-1] != null)
                if (blt.blt2[blt.blt2.Length - 1].Pos != null)
                {
                    this.V2Temp = blt.blt2[blt.blt2.Length - 1].Pos[blt.blt2[blt.blt2.Length - 1].Pos.GetLength(0) - 1, blt.blt2[blt.blt2.Length - 1].Pos.GetLength(1) - 1];
                    // While X is still 9999 the check is skipped. After that, IsOver is
                    // overwritten on every call with Chk150's result for that position.
                    if (this.V2Temp.X != 9999)
                        this.IsOver = AldeRen.ChkLastOutScreen.Chk150(this.V2Temp);
                }
        }

        #endregion
    }
}
