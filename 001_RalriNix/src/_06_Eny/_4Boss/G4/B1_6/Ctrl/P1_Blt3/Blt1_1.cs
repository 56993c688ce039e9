/*
 * Runs one boss bullet pattern (a BltMov007) each frame and ends it once either of two inherited
 * time counters runs out. At zero HP, the first frame gathers the bullets near the boss into the
 * inherited storm list and hands that list to breakFA. Later frames draw storm and breakFA while
 * the counters tick toward their limits. Outside zero HP, only the last bullet is passed to
 * IsLastChk. During a bomb defence field, bullets near the player go into storm.BombPos, and the
 * IsStorm flags keep any bullet from being added twice.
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
    public class Blt1_1 : BltBase, IBlt
    {
        public BltMov007 blt = new BltMov007();

        public Blt1_1()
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
            if (IsOver)
                return;

            //震波暗器
            if (_isHp0) //0blood階段玩家被電死子彈結束攻擊
            {
                // The boss-range scan runs on the first zero-HP frame only; storm and breakFA are
                // drawn from the next frame on, so nothing is drawn on the frame the list is
                // filled.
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

                // Counting starts on the first zero-HP frame, the scan frame included, and a
                // counter already at its limit is not increased again.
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

            // With a TElps of 16 and a limit of 48, the counter reads 16 and 32 after two frames
            // and the bullets are drawn; on the third frame it reaches 48, drawing is skipped and
            // IsOver is set just below.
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
            if (blt.V2Pos == null) return;

            // Every cell of the 2D V2Pos grid is visited, and cells whose X equals 9999f are
            // skipped. For a bullet at (100, 50) against a centre at (130, 10), distX is 30 and
            // distY is 40, and IsInStorm decides from these and the radius passed in.
            for (int i = 0; i < blt.V2Pos.GetLength(0); i++)   //G0
                for (int j = 0; j < blt.V2Pos.GetLength(1); j++)//G1
                    if (blt.V2Pos[i, j] != null)
                        if (blt.V2Pos[i, j].X != 9999f)
                        {
                            //有技能才呼叫
                            distX = MathHelper.Distance(blt.V2Pos[i, j].X, _pos.X);
                            distY = MathHelper.Distance(blt.V2Pos[i, j].Y, _pos.Y);
                            // Checking IsStorm first means a bullet already taken by the boss scan
                            // or the bomb scan is never added again.
                            if (!blt.IsStorm[i, j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.V2Pos[i, j]);
                                blt.IsStorm[i, j] = true;
                            }
                        }
        }

        /// <summary>
        /// 0blood階段玩家被電死子彈結束攻擊
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.V2Pos == null) return;

            // Only the cell that is last in both dimensions is checked.
            V2Temp = blt.V2Pos[blt.V2Pos.GetLength(0) - 1, blt.V2Pos.GetLength(1) - 1];
            IsLastChk(V2Temp);
        }
    }
}
