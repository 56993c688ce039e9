/*
 * Runs a pair of boss bullet emitters, a G1_BossBlt_4_L and a G1_BossBlt_4_R, each holding fifteen
 * models m01 to m15 with a Pos array and a matching IsStorm flag array per model. At zero HP, each
 * Draw call collects bullets near the boss once into the inherited storm list, hands the list to
 * breakFA, and draws both on later frames. Outside zero HP, it passes the last m01 bullet of the
 * left emitter to IsLastChk. During a bomb defence field, bullets near the player are added to
 * storm.BombPos. Both emitters are drawn while the bullet counter is below its limit, and either
 * counter reaching its limit ends the object.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._06_Eny._4Boss;
using RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P1_Blt3;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl.P1_Blt3
{
    using G1_BossBlt_4_L = RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P1_Blt4.G1_BossBlt_4_L;
    /// <summary>
    /// 跟打蛋不用同步，玩家會消滅的
    /// </summary>
    public class Blt2 : BltBase, IBlt
    {
        /// <summary>
        /// Both emitters are created with this object and are set up by Init after BaseInit.
        /// </summary>
        public G1_BossBlt_4_L blt1 = new G1_BossBlt_4_L();
        public G1_BossBlt_4_R blt2 = new G1_BossBlt_4_R();

        public Blt2()
          : base()
        {
        }

        public void Init()
        {
            base.BaseInit();
            blt1.Init();
            blt2.Init();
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
                // The boss-range scan happens once per zero-HP phase, and bullets from both
                // emitters go into the same storm.StormPos list.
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

                // The counters tick only in the zero-HP branch, so outside zero HP they stay where
                // they are and neither of them can end the object.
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

            // Both emitters receive the same boss position and zero-HP flag, and both stop drawing
            // on the same frame.
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
            {
                blt1.Draw_Boss(_enyPos, _isHp0);
                blt2.Draw_Boss(_enyPos, _isHp0);
            }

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
            // Only each emitter's m01.Pos is tested for null; the loop then reads all thirty
            // models' Pos arrays.
            if (blt1 == null) return;
            if (blt1.m01.Pos == null) return;
            if (blt2 == null) return;
            if (blt2.m01.Pos == null) return;

            // The length of the left emitter's m01.Pos sets the count for all thirty models, so
            // every model's Pos and IsStorm array on both emitters must hold at least that many
            // entries. With a length of 8, the loop makes up to 240 checks.
            for (int i = 0; i < blt1.m01.Pos.Length; i++)//G0
            {//G1
                // Models are tested from m01 to m15 on the left emitter and then on the right, so
                // for one index the list gets left bullets before right ones.
                if (blt1.m01.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m01, _pos, blt1.IsStorm01, i, _listP, _dist);
                if (blt1.m02.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m02, _pos, blt1.IsStorm02, i, _listP, _dist);
                if (blt1.m03.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m03, _pos, blt1.IsStorm03, i, _listP, _dist);
                if (blt1.m04.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m04, _pos, blt1.IsStorm04, i, _listP, _dist);
                if (blt1.m05.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m05, _pos, blt1.IsStorm05, i, _listP, _dist);
                if (blt1.m06.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m06, _pos, blt1.IsStorm06, i, _listP, _dist);
                if (blt1.m07.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m07, _pos, blt1.IsStorm07, i, _listP, _dist);
                if (blt1.m08.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m08, _pos, blt1.IsStorm08, i, _listP, _dist);
                if (blt1.m09.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m09, _pos, blt1.IsStorm09, i, _listP, _dist);
                if (blt1.m10.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m10, _pos, blt1.IsStorm10, i, _listP, _dist);
                if (blt1.m11.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m11, _pos, blt1.IsStorm11, i, _listP, _dist);
                if (blt1.m12.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m12, _pos, blt1.IsStorm12, i, _listP, _dist);
                if (blt1.m13.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m13, _pos, blt1.IsStorm13, i, _listP, _dist);
                if (blt1.m14.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m14, _pos, blt1.IsStorm14, i, _listP, _dist);
                if (blt1.m15.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m15, _pos, blt1.IsStorm15, i, _listP, _dist);

                if (blt2.m01.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt2, blt2.m01, _pos, blt2.IsStorm01, i, _listP, _dist);
                if (blt2.m02.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt2, blt2.m02, _pos, blt2.IsStorm02, i, _listP, _dist);
                if (blt2.m03.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt2, blt2.m03, _pos, blt2.IsStorm03, i, _listP, _dist);
                if (blt2.m04.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt2, blt2.m04, _pos, blt2.IsStorm04, i, _listP, _dist);
                if (blt2.m05.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt2, blt2.m05, _pos, blt2.IsStorm05, i, _listP, _dist);
                if (blt2.m06.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt2, blt2.m06, _pos, blt2.IsStorm06, i, _listP, _dist);
                if (blt2.m07.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt2, blt2.m07, _pos, blt2.IsStorm07, i, _listP, _dist);
                if (blt2.m08.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt2, blt2.m08, _pos, blt2.IsStorm08, i, _listP, _dist);
                if (blt2.m09.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt2, blt2.m09, _pos, blt2.IsStorm09, i, _listP, _dist);
                if (blt2.m10.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt2, blt2.m10, _pos, blt2.IsStorm10, i, _listP, _dist);
                if (blt2.m11.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt2, blt2.m11, _pos, blt2.IsStorm11, i, _listP, _dist);
                if (blt2.m12.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt2, blt2.m12, _pos, blt2.IsStorm12, i, _listP, _dist);
                if (blt2.m13.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt2, blt2.m13, _pos, blt2.IsStorm13, i, _listP, _dist);
                if (blt2.m14.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt2, blt2.m14, _pos, blt2.IsStorm14, i, _listP, _dist);
                if (blt2.m15.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt2, blt2.m15, _pos, blt2.IsStorm15, i, _listP, _dist);

            }
        }

        /// <summary>
        /// The two overloads have the same body and differ only in the emitter type, which lets the
        /// loop above pass either emitter; both take a G1_BossBlt_4_L_BltModel.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(G1_BossBlt_4_L _blt, RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P1_Blt4.G1_BossBlt_4_L_BltModel _model, Vector2 _pos, bool[] _IsStorm, int i, List<Vector2> _listP, float _dist)
        {
            // Entries with X equal to 9999f never reach the distance test. For a bullet at (300,
            // 120) and a centre at (260, 150), distX is 40 and distY is 30, and IsInStorm decides
            // from these and _dist.
            if (_model.Pos[i].X != 9999f)
            {
                //有技能才呼叫
                distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
                distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);
                // Testing the flag first keeps a bullet already taken, by the boss scan or an
                // earlier bomb scan, from being added again. The flag written is the element of
                // the array passed in, one of IsStorm01 to IsStorm15.
                if (!_IsStorm[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_model.Pos[i]);
                    _IsStorm[i] = true;
                }
            }
        }

        /// <summary>
        /// Same test as the overload above, for the right emitter; the model type is shared with
        /// the left one.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(G1_BossBlt_4_R _blt, G1_BossBlt_4_L_BltModel _model, Vector2 _pos, bool[] _IsStorm, int i, List<Vector2> _listP, float _dist)
        {
            if (_model.Pos[i].X != 9999f)
            {
                //有技能才呼叫
                distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
                distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);
                if (!_IsStorm[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_model.Pos[i]);
                    _IsStorm[i] = true;
                }
            }
        }

        /// <summary>
        /// 0blood階段玩家被電死子彈結束攻擊
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Only the last bullet of the left emitter's first model is checked; the right emitter
            // does not take part.
            V2Temp = blt1.m01.Pos[blt1.m01.Pos.Length - 1];
            IsLastChk(V2Temp);
        }
    }
}
