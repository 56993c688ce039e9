/*
 * Runs a boss bullet pattern whose inner Blt1_RToLs object is built with the given speeds. It
 * holds an array of groups, each with an array m of models that carry a position p and an IsStorm
 * flag. Draw is called every frame after Init and sends the last model of the last group to
 * IsLastChk while the enemy lives. On the first Hp0 frame it gathers unflagged models within
 * Storm_Big of the enemy into storm.StormPos for breakFA, then draws both while the storm timer
 * runs. An active bomb gathers models near the player into storm.BombPos, and IsOver ends all work
 * once a timer hits its limit.
 */
using System.Collections.Generic;
using RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt02_1;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl.P2_Blt02_1
{
    public class Blt1_RToLs : BltBase,IBlt
    {
        public RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt02_1.Blt1_RToLs blt;  //炮弹对象, Blt1_RToLs 表示奔跑右到左s
        /// <summary>
        /// These are scratch indices for the last-model lookup and are rewritten on every call.
        /// </summary>
        private int tmpX;
        private int tmpY;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_spdX"></param>
        /// <param name="_spdY"></param>
        public Blt1_RToLs(float _spdX, float _spdY)
        {
            this.blt = new RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt02_1.Blt1_RToLs(_spdX, _spdY);
        }
        #endregion 构造函数

        #region 重写Init
        /// <summary>
        /// 重写Init
        /// </summary>
        public void Init()
        {
            BaseInit();

            this.blt.Init(); //2c必加必加Blt原Init里的Only
        }
        #endregion 重写Init

        #region Draw/DrawHp0_起点在左边s
        /// <summary>
        /// Draw/DrawHp0_起点在左边s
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
                    // This flag turns the gather into a single snapshot taken on the first Hp0
                    // frame. Storm and breakFA are first drawn on the frame after it.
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
            if (this.isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) this.IsOver = true;
            // Either timer alone ends the controller. With assumed values, a limit of 1000 and
            // TElps of 16 starting from 0 reach 1008 on the 63rd Hp0 frame. The bullet timer rises
            // before the blt.Draw check, so that frame already draws no bullets.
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
            if (this.blt.list == null) return;

            //以炸弹为中心炸弹内
            for (int i = 0; i < this.blt.list.Length; i++)
            {
                for (int j = 0; j < this.blt.list[i].m.Length; j++)
                {
                    // Models whose p.X equals 9999 are passed over without being measured or
                    // flagged.
                    if (this.blt.list[i].m[j].p.X == 9999) continue;

                    // These are absolute per-axis gaps. For example, p at (300, 120) against (250,
                    // 200) gives 50 and 80, which IsOutScr.IsInStorm compares with _dist.
                    distX = MathHelper.Distance(this.blt.list[i].m[j].p.X, _pos.X);
                    distY = MathHelper.Distance(this.blt.list[i].m[j].p.Y, _pos.Y);
                    if (!this.blt.list[i].m[j].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        // The bomb path calls this every frame while the bomb is active, but an
                        // entry already flagged is skipped, so BombPos gets each position once.
                        _listP.Add(this.blt.list[i].m[j].p);  //ac收集Pos
                        this.blt.list[i].m[j].IsStorm = true; //ad渲染后IsStorm设置true后收集618后会以爆
                    }
                }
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
            if (this.blt.list == null) return;

            tmpX = this.blt.list.Length - 1;
            // With, say, 3 groups of 8 models, the lookup reads list[2].m[7].
            tmpY = this.blt.list[tmpX].m.Length - 1;
            if (this.blt.list[tmpX].m[tmpY] == null) return;
            // A missing last model, or one whose p.X is 9999, returns without calling IsLastChk.
            if (this.blt.list[tmpX].m[tmpY].p.X == 9999) return;

            //Hp0死了炮台不会开火时自爆
            IsLastChk(this.blt.list[tmpX].m[tmpY].p);
        }
        #endregion Draw_NoHp0_IsLastOutScreen 不是敌人Hp0死了炮台不会开火时自爆
    }
}
