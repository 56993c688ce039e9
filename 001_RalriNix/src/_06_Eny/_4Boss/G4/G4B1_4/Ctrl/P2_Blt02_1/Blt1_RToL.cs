/*
 * Runs a boss bullet pattern whose inner Blt1_RToL object is built with the given X and Y speeds.
 * The bullet checks here use only its first model, m[0]. Draw is called every frame after Init and
 * sends m[0].p to IsLastChk while the enemy lives. On the first Hp0 frame it may add m[0].p to
 * storm.StormPos for breakFA, then draws the storm effects while a timer runs. An active player
 * bomb can likewise add m[0].p to storm.BombPos. IsOver ends the controller once either timer
 * reaches its limit.
 */
using System.Collections.Generic;
using RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt02_1;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl.P2_Blt02_1
{
    public class Blt1_RToL : BltBase,IBlt
    {
        public RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt02_1.Blt1_RToL blt; //炮弹对象, Blt1_RToL 表示奔跑右到左.

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_spdX"></param>
        /// <param name="_spdY"></param>
        public Blt1_RToL(float _spdX,float _spdY)
        {
            // The speeds are only passed on to the inner bullet object here, and Init later calls
            // that object's Init.
            this.blt = new RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt02_1.Blt1_RToL(_spdX, _spdY);
        }
        #endregion 构造函数

        #region 重写Init
        /// <summary>
        /// 重写Init
        /// </summary>
        public void Init()
        {
            BaseInit();

            this.blt.Init();
        }
        #endregion 重写Init

        #region Draw/DrawHp0_起点在左边
        /// <summary>
        /// Draw/DrawHp0_起点在左边
        /// </summary>
        /// <param name="_enyPos"></param>
        /// <param name="_isHp0"></param>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            #region 重要判断
            if (this.IsOver == true)//判断public bool IsOver 结束绘图
                return; //在子类中被赋值为true/或flase
            #endregion 重要判断

            #region Hp0
            if (_isHp0 == true)
            {
                //storm负责收集暴风圈内的炮弹集合Pos, 和显示暴风圈效果
                if (storm.IsLoadPos == false)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos); //aa遇到暴风圈集集Pos;
                    breakFA.ListPos = storm.StormPos; //还是要把Storm中API的集合太有Break内
                    // The gather above runs only on this first Hp0 frame, so StormPos holds m[0].p
                    // only if it was in range at that moment.
                    storm.IsLoadPos = true;
                }
                else
                {
                    if (this.isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw(); //如果有数据则显示暴风圈
                        breakFA.Draw(); //这里也要进行主动进行爆照
                    }
                }
                //统计
                if (this.isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt) this.isHp0_BltDeadCount += MovTimeHlp.TElps; //ge渲染限制类
                if (this.isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt) this.isHp0_StormDeadCount += MovTimeHlp.TElps; //下面的渲染结束后起到
            }
            #endregion Hp0

            #region NoHp0
            else
            {
                //不是敌人Hp0死了炮台不会开火时自爆
                Draw_NoHp0_IsLastOutScreen();
            }
            #endregion NoHp0

            //如果破盾什么的爆炸那么就对这个子弹方块进行判断
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos); //ga不要在Blt中渲染暴风圈哦

            //最后输出炮弹
            if (this.isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            // Example with assumed values: a limit of 1000 and TElps of 16 starting from 0 reach
            // 1008 on the 63rd Hp0 frame. The timer rose before the blt.Draw check, so that frame
            // draws no bullet and sets IsOver.
            if (this.isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) this.IsOver = true;
            if (this.isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt) this.IsOver = true;
        }
        #endregion Draw/DrawHp0_起点在左边

        #region Draw_Hp0_StormColl 处理集集Storm
        /// <summary>
        /// Draw_Hp0_StormColl 处理集集Storm
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (this.blt == null) return;
            if (this.blt.m == null) return;
            if (this.blt.m[0] == null) return;
            // Any failed guard returns before measuring and leaves _listP unchanged, so a model
            // whose p.X is 9999 is never gathered.
            if (this.blt.m[0].p.X == 9999) return;

            //以炸弹为中心炸弹内
            distX = MathHelper.Distance(this.blt.m[0].p.X, _pos.X);
            distY = MathHelper.Distance(this.blt.m[0].p.Y, _pos.Y);
            // IsStorm stays set after one gather, so m[0].p enters at most one of StormPos and
            // BombPos while the flag holds.
            if (!this.blt.m[0].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(this.blt.m[0].p);  //ac收集Pos
                this.blt.m[0].IsStorm = true; //ad渲染后IsStorm设置true后收集618后会以爆
            }
        }
        #endregion Draw_Hp0_StormColl 处理集集Storm

        #region Draw_NoHp0_IsLastOutScreen 不是敌人Hp0死了炮台不会开火时自爆
        /// <summary>
        /// Draw_NoHp0_IsLastOutScreen 不是敌人Hp0死了炮台不会开火时自爆
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (this.blt == null) return;
            if (this.blt.m == null) return;
            if (this.blt.m[0] == null) return;
            if (this.blt.m[0].p.X == 9999) return;

            //Hp0死了炮台不会开火时自爆
            IsLastChk(this.blt.m[0].p);
        }
        #endregion Draw_NoHp0_IsLastOutScreen 不是敌人Hp0死了炮台不会开火时自爆
    }
}
