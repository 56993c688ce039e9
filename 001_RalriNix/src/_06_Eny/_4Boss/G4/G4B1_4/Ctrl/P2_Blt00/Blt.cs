/*
 * Runs one grid-shaped boss bullet pattern frame by frame, through Draw after Init. While the
 * enemy lives, only the last grid cell is passed to IsLastChk. On the first Hp0 frame, the
 * unflagged bullets within Storm_Big of the enemy are gathered into storm.StormPos and shared with
 * breakFA. Later frames draw both while the timers run. An active player bomb separately gathers
 * bullets near the player into storm.BombPos. When either Hp0 timer reaches its limit, IsOver is
 * set and Draw does nothing more.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt00;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl.P2_Blt00
{
    public class Blt : BltBase,IBlt
    {
        public RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt00.Blt blt = new RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt00.Blt();

        /// <summary>
        /// 构造函数
        /// </summary>
        public Blt()
        {
        }

        //重写Init
        public void Init()
        {
            BaseInit();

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
                    // This flag makes the gather a one-time snapshot. Later Hp0 frames take the
                    // else branch, so storm and breakFA are first drawn on the frame after the
                    // gather.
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
            // Either timer alone ends the controller. With assumed values, a limit of 1000 and
            // TElps of 16 starting from 0 give 992 after 62 Hp0 frames and 1008 on the 63rd. The
            // timer is raised before the blt.Draw check, so bullets are drawn on Hp0 frames 1 to
            // 62, and IsOver is set on frame 63.
            if (this.isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) this.IsOver = true;
            if (this.isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt) this.IsOver = true;
        }

        /// <summary>
        /// Draw_Hp0_StormColl 处理集集Storm
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (this.blt == null) return;
            if (this.blt.V2Pos == null) return;

            //以炸弹为中心炸弹内
            for (int i = 0; i < this.blt.V2Pos.GetLength(0); i++)
            {
                for (int j = 0; j < this.blt.V2Pos.GetLength(1); j++)
                {
                    if (this.blt.V2Pos != null)
                    {
                        if (this.blt.V2Pos[i, j].X == 9999) continue;

                        distX = MathHelper.Distance(this.blt.V2Pos[i, j].X, _pos.X);
                        distY = MathHelper.Distance(this.blt.V2Pos[i, j].Y, _pos.Y);
                        // The Hp0 storm and the bomb test the same IsStorm flags. A bullet taken
                        // by one of them is therefore not added to either list again while its
                        // flag stays set.
                        if (!this.blt.IsStorm[i, j] && IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(this.blt.V2Pos[i, j]);  //ac收集Pos
                            this.blt.IsStorm[i, j] = true; //ad渲染后IsStorm设置true后收集618后会以爆
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draw_NoHp0_IsLastOutScreen 不是敌人Hp0死了炮台不会开火时自爆
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // The highest index in both dimensions counts as the last bullet. For example, a 3 by
            // 5 grid gives V2Pos[2, 4], which reaches IsLastChk through the shared V2Temp field.
            V2Temp = this.blt.V2Pos[this.blt.V2Pos.GetLength(0) - 1, this.blt.V2Pos.GetLength(1) - 1];

            IsLastChk(V2Temp);
        }
    }
}
