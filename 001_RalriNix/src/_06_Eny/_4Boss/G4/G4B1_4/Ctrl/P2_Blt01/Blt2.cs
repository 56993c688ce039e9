/*
 * Runs a boss bullet pattern whose inner Blt2 object keeps bullets in an array of groups. Each
 * group has six lists, list0 to list5, of models that carry a position P and an IsStorm flag. Draw
 * is called every frame after Init. Before Hp0, it passes the last model of the last group's list5
 * to IsLastChk. On the first Hp0 frame, it gathers models within Storm_Big of the enemy into
 * storm.StormPos for breakFA, then draws both while the storm timer runs. An active bomb gathers
 * models near the player into storm.BombPos, and IsOver ends everything once a timer hits its
 * limit.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt01;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl.P2_Blt01
{
    public class Blt2 : BltBase,IBlt
    {
        public RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt01.Blt2 blt = new RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt01.Blt2();
        /// <summary>
        /// These are scratch indices for the last-bullet lookup and are rewritten on every call.
        /// </summary>
        private int tmpX;
        private int tmpY;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Blt2()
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
                    // Only the first Hp0 frame gathers positions. Later Hp0 frames take the else
                    // branch and draw from the positions captured then.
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
            if (this.isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            // The bullet timer is raised before the blt.Draw check, so the frame that reaches the
            // limit already skips drawing. With assumed values, a limit of 1000 and TElps of 16
            // reach 1008 on the 63rd Hp0 frame, which draws no bullets and sets IsOver.
            if (this.isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) this.IsOver = true;
            if (this.isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt) this.IsOver = true;
        }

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
                // Each group is checked list by list in fixed order, list0 to list5, so gathered
                // positions enter _listP in that order.
                Draw_Hp0_StormColl_Sub(ref this.blt.list[i].list0, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref this.blt.list[i].list1, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref this.blt.list[i].list2, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref this.blt.list[i].list3, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref this.blt.list[i].list4, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref this.blt.list[i].list5, _pos, _dist, _listP);
            }
        }

        private void Draw_Hp0_StormColl_Sub(ref List<RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt01.Blt2备份Blt2备份_Model> _list, Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (_list != null)
            {
                for (int j = 0; j < _list.Count; j++)
                {
                    // Models whose P.X equals 9999 are skipped without being measured or flagged.
                    if (_list[j].P.X == 9999) continue;

                    // MathHelper.Distance yields absolute per-axis gaps. For example, P at (300,
                    // 120) and a centre at (250, 200) give 50 and 80, which IsOutScr.IsInStorm
                    // weighs against _dist.
                    distX = MathHelper.Distance(_list[j].P.X, _pos.X);
                    distY = MathHelper.Distance(_list[j].P.Y, _pos.Y);
                    if (!_list[j].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        // A flagged item is skipped, so BombPos gets each bullet only once.
                        _listP.Add(_list[j].P);  //ac收集Pos
                        _list[j].IsStorm = true; //ad渲染后IsStorm设置true后收集618后会以爆
                    }
                }
            }
        }

        /// <summary>
        /// Draw_NoHp0_IsLastOutScreen 不是敌人Hp0死了炮台不会开火时自爆
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (this.blt == null) return;
            if (this.blt.list == null) return;

            // With, say, 4 groups and 7 entries in list[3].list5, the lookup reads
            // list[3].list5[6].
            if (this.blt.list[this.blt.list.Length - 1] == null) return;
            tmpX = this.blt.list.Length - 1;
            tmpY = this.blt.list[tmpX].list5.Count - 1;

            V2Temp = this.blt.list[tmpX].list5[tmpY].P;

            IsLastChk(V2Temp);
        }
    }
}
