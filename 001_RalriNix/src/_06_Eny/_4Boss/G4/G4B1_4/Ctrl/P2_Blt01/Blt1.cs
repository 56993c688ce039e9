/*
 * Runs one boss bullet pattern built on an inner Blt1 object, called every frame through Draw
 * after Init. Draw uses the flag it is given to choose between the Hp0 path and the still-alive
 * path. It then runs the bomb check and draws the bullets while the bullet timer is under its
 * limit. On Hp0 frames, the storm list is handed to breakFA once, and storm and breakFA are then
 * drawn while the storm timer runs. When either timer reaches its limit, IsOver is set and all
 * further work ends.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt01;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl.P2_Blt01
{
    public class Blt1 : BltBase,IBlt
    {
        public RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt01.Blt1 blt = new RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt01.Blt1();

        /// <summary>
        /// 构造函数
        /// </summary>
        public Blt1()
        {
        }

        //重写Init
        public void Init()
        {
            BaseInit();

            // The base part is set up before the inner bullet object, and the empty constructor
            // leaves all setup to Init.
            this.blt.Init(); //2c必加必加Blt原Init里的Only
        }

        /// <summary>
        ///  Draw/DrawHp0_起点在左边s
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
                    //2d设置后Pos将是确定值,这是不会改了, 地方冲别处冲了
                    //暴风强范围炸弹范围-这里适合首次获取一次Pos就ok碰到等区域了改Bool值即可
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos); //aa遇到暴风圈集集Pos;
                    breakFA.ListPos = storm.StormPos; //还是要把Storm中API的集合太有Break内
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
                // Both timers move only on Hp0 frames and stop growing once they reach their
                // limit.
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
            if (this.isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            // The bullet timer is raised before the blt.Draw check above. The frame on which it
            // reaches the limit therefore already skips drawing and sets IsOver here, and the next
            // Draw call returns at the first check.
            if (this.isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) this.IsOver = true;
            if (this.isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt) this.IsOver = true;
        }

        /// <summary>
        /// Draw_Hp0_StormColl 处理集集Storm
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (this.blt == null) return;
        }

        /// <summary>
        /// Draw_NoHp0_IsLastOutScreen 不是敌人Hp0死了炮台不会开火时自爆
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (this.blt == null) return;
        }
    }
}
