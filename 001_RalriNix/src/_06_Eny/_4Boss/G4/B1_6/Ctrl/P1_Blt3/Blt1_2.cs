/*
 * Drives one BltMov022_Old bullet pattern per frame, whose bullets sit in three parallel arrays
 * Pos1, Pos2 and Pos3 with matching flag arrays IsStorm1 to IsStorm3. At zero HP, the first frame
 * collects bullets near the boss into the inherited storm.StormPos list and gives it to breakFA.
 * Later frames draw storm and breakFA until the storm counter reaches its limit. Outside zero HP,
 * only the last Pos1 bullet goes to IsLastChk. During a bomb defence field, bullets near the
 * player are added to storm.BombPos, and the object ends when either inherited counter reaches its
 * limit.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._06_Eny._4Boss;
using RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P1_Blt3;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl.P1_Blt3
{
    /// <summary>
    /// 跟打蛋不用同步，玩家會消滅的
    /// </summary>
    public class Blt1_2 : BltBase, IBlt
    {
        BltMov022_Old blt = new BltMov022_Old();

        public Blt1_2()
          : base()
        {
        }

        public void Init()
        {
            base.BaseInit();
            blt.Init();
        }

        /// <summary>
        /// 玩家碰震波炸死子彈(階段01)
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once IsOver is set, every later call returns at once, so a finished object neither
            // draws nor counts.
            if (IsOver)
                return;

            //震波暗器
            if (_isHp0) //0blood階段玩家被電死子彈結束攻擊
            {
                // IsLoadPos makes the boss-range scan a one-time step per zero-HP phase; after it,
                // the list is only drawn.
                if (!storm.IsLoadPos)//沒有更新Pos
                {
                    // y=1-1.0*x   震波巨大搜尋
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    //定點，把巨大的Pos丟給定地雷使用
                    breakFA.ListPos = storm.StormPos;
                    //已經有資料了
                    storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        //防禦狀態的碰撞偵測
                        breakFA.Draw();
                    }
                }

                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                {//開始運算死亡值, 狀態 = IsHp0
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else//非0blood階段
            {
                Draw_NoHp0_IsLastOutScreen();
            }


            //震波暗器 防禦對應
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            // Bullet drawing stops on the frame the bullet counter reaches its limit, the same
            // frame IsOver is set.
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);

            //避免wave.CrtAnimU==wave.AnimUMax，final還要執行程式一次
            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt)
                IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }


        /// <summary>
        /// 打盒子被擊破, 那data死亡暗器也會被回收到系統暫存區
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.Pos1 == null) return;
            if (blt.Pos2 == null) return;
            if (blt.Pos3 == null) return;

            // One index i walks all three arrays together and is bounded by BNum rather than by an
            // array length, so Pos1, Pos2, Pos3 and the three IsStorm arrays must each hold at
            // least BNum entries.
            for (int i = 0; i < blt.BNum; i++)   //G0
            {
                //headX[0, index]
                if (blt.Pos1[i] != null)
                    if (blt.Pos1[i].X != 9999f)
                    {
                        //有技能才呼叫
                        distX = MathHelper.Distance(blt.Pos1[i].X, _pos.X);
                        // For a bullet at (40, 200) and a centre at (10, 180), distX is 30 and
                        // distY is 20. IsInStorm takes these with the radius passed in: Storm_Big
                        // for the boss scan and Storm_Small for the bomb scan.
                        distY = MathHelper.Distance(blt.Pos1[i].Y, _pos.Y);
                        // The flag is set right after the add, so each slot of each array lands in
                        // a list at most once across both scans.
                        if (!blt.IsStorm1[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.Pos1[i]);
                            blt.IsStorm1[i] = true;
                        }
                    }

                //headX[1, index]
                if (blt.Pos2[i] != null)
                    if (blt.Pos2[i].X != 9999f)
                    {
                        //有技能才呼叫
                        distX = MathHelper.Distance(blt.Pos2[i].X, _pos.X);
                        distY = MathHelper.Distance(blt.Pos2[i].Y, _pos.Y);
                        if (!blt.IsStorm2[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.Pos2[i]);
                            blt.IsStorm2[i] = true;
                        }
                    }

                //headX[2, index]
                if (blt.Pos3[i] != null)
                    if (blt.Pos3[i].X != 9999f)
                    {
                        //有技能才呼叫
                        distX = MathHelper.Distance(blt.Pos3[i].X, _pos.X);
                        distY = MathHelper.Distance(blt.Pos3[i].Y, _pos.Y);
                        if (!blt.IsStorm3[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.Pos3[i]);
                            blt.IsStorm3[i] = true;
                        }
                    }


            }
        }

        /// <summary>
        /// 0blood階段玩家被電死子彈結束攻擊
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Only the last element of Pos1 is checked; Pos2 and Pos3 take no part.
            V2Temp = blt.Pos1[blt.Pos1.Length - 1];
            IsLastChk(V2Temp);
        }


    }
}
