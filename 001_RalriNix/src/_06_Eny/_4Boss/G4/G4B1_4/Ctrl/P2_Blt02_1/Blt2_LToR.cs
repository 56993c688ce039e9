/*
 * Runs a boss bullet pattern whose inner Blt2_LToR object is built with the given X and Y speeds.
 * Only its first model, m[0], is used for the position checks here. Draw is called each frame
 * after Init and passes m[0].p to IsLastChk before Hp0. On the first Hp0 frame it may add that
 * position to storm.StormPos, which breakFA shares, and then draws the storm effects while the
 * storm timer runs. A running player bomb can add m[0].p to storm.BombPos. When either timer hits
 * its limit, IsOver stops all further work.
 */
using System.Collections.Generic;
using RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt02_1;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl.P2_Blt02_1
{
    public class Blt2_LToR : BltBase,IBlt
    {
        public RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt02_1.Blt2_LToR blt; //炮弹对象, Blt2_LToR 表示奔跑左到右.

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_spdX"></param>
        /// <param name="_spdY"></param>
        public Blt2_LToR(float _spdX, float _spdY)
        {
            // The constructor only forwards the speeds to the inner bullet object, and Init later
            // runs that object's Init after BaseInit.
            this.blt = new RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt02_1.Blt2_LToR(_spdX, _spdY);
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
                    // Only this first Hp0 frame gathers, so m[0].p is in StormPos only if it was
                    // within Storm_Big of the enemy right then.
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
                if (this.isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt) this.isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps; //ge渲染限制类
                if (this.isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt) this.isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps; //下面的渲染结束后起到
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
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos); //ga不要在Blt中渲染暴风圈哦

            //最后输出炮弹
            if (this.isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt) this.blt.Draw(_enyPos, _isHp0);
            // The bullet timer rises before this check. With assumed values of a limit of 1000 and
            // TElps of 16 starting from 0, it reaches 1008 on the 63rd Hp0 frame, so that frame
            // draws nothing and IsOver is set below.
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
            // Each guard returns before any measuring, so _listP is left unchanged, and a model
            // whose p.X is 9999 is never gathered.
            if (this.blt.m[0].p.X == 9999) return;

            //以炸弹为中心炸弹内
            distX = MathHelper.Distance(this.blt.m[0].p.X, _pos.X);
            distY = MathHelper.Distance(this.blt.m[0].p.Y, _pos.Y);
            // Once gathered, m[0] keeps its IsStorm flag, so its position goes into at most one of
            // StormPos and BombPos while the flag holds.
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
