/*
 * Runs a single boss bullet emitter, a G1_BossBlt_5_L holding thirty-nine models m01 to m39, each
 * with a Pos array and a matching IsStorm flag array. At zero HP, the first Draw call collects
 * bullets near the boss into the inherited storm.StormPos list and hands it to breakFA. Later
 * calls draw storm and breakFA while two inherited counters advance by elapsed time. Outside zero
 * HP, only the last bullet of m01 is passed to IsLastChk. A bomb defence field adds bullets near
 * the player to storm.BombPos, and the object ends on the frame either counter reaches its limit.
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
    public class Blt3_1 : BltBase, IBlt
    {
        /// <summary>
        /// The emitter lives as long as this object, and Init sets it up after BaseInit.
        /// </summary>
        public G1_BossBlt_5_L blt1 = new G1_BossBlt_5_L();

        public Blt3_1()
          : base()
        {
        }

        public void Init()
        {
            base.BaseInit();
            blt1.Init();
        }

        /// <summary>
        /// 玩家碰震波炸死子彈(階段01)
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Returning early on IsOver means a finished object neither draws, scans nor counts.
            if (IsOver)
                return;

            //震波暗器
            if (_isHp0) //0blood階段玩家被電死子彈結束攻擊
            {
                // The first zero-HP frame fills the list and hands it on; storm.Draw and
                // breakFA.Draw first run on the frame after.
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
                    // Storm and breakFA stop drawing as soon as the storm counter reaches its
                    // limit, whatever the bullet counter holds.
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        //防禦狀態的碰撞偵測
                        breakFA.Draw();
                    }
                }

                // Both counters advance on every zero-HP frame, the scan frame included, and a
                // counter at or past its limit is not increased again.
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

            // With a TElps of 20 and a bullet limit of 60, the counter is 20 and then 40 after the
            // first two zero-HP frames, and the emitter is drawn. On the third frame it reaches
            // 60, drawing is skipped and IsOver is set below.
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
            {
                blt1.Draw_Boss(_enyPos, _isHp0);
            }

            //避免wave.CrtAnimU==wave.AnimUMax，final還要執行程式一次
            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt)
                IsOver = true;
            // Either counter alone ends the object, so whichever limit is reached first decides
            // when it stops.
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }


        /// <summary>
        /// 打盒子被擊破, 那data死亡暗器也會被回收到系統暫存區
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Only m01.Pos is tested for null; the loop goes on to read all thirty-nine models'
            // Pos arrays.
            if (blt1 == null) return;
            if (blt1.m01.Pos == null) return;

            // The length of m01.Pos bounds the index for every model, so each of the thirty-nine
            // Pos and IsStorm arrays must hold at least that many entries. With a length of 5, the
            // loop makes up to 195 checks.
            for (int i = 0; i < blt1.m01.Pos.Length; i++)//G0
            {//G1
                // For one index the models are visited from m01 to m39, so bullets added in the
                // same call enter the list in that order.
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
                if (blt1.m16.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m16, _pos, blt1.IsStorm16, i, _listP, _dist);
                if (blt1.m17.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m17, _pos, blt1.IsStorm17, i, _listP, _dist);
                if (blt1.m18.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m18, _pos, blt1.IsStorm18, i, _listP, _dist);
                if (blt1.m19.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m19, _pos, blt1.IsStorm19, i, _listP, _dist);
                if (blt1.m20.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m20, _pos, blt1.IsStorm20, i, _listP, _dist);
                if (blt1.m21.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m21, _pos, blt1.IsStorm21, i, _listP, _dist);
                if (blt1.m22.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m22, _pos, blt1.IsStorm22, i, _listP, _dist);
                if (blt1.m23.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m23, _pos, blt1.IsStorm23, i, _listP, _dist);
                if (blt1.m24.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m24, _pos, blt1.IsStorm24, i, _listP, _dist);
                if (blt1.m25.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m25, _pos, blt1.IsStorm25, i, _listP, _dist);
                if (blt1.m26.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m26, _pos, blt1.IsStorm26, i, _listP, _dist);
                if (blt1.m27.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m27, _pos, blt1.IsStorm27, i, _listP, _dist);
                if (blt1.m28.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m28, _pos, blt1.IsStorm28, i, _listP, _dist);
                if (blt1.m29.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m29, _pos, blt1.IsStorm29, i, _listP, _dist);
                if (blt1.m30.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m30, _pos, blt1.IsStorm30, i, _listP, _dist);
                if (blt1.m31.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m31, _pos, blt1.IsStorm31, i, _listP, _dist);
                if (blt1.m32.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m32, _pos, blt1.IsStorm32, i, _listP, _dist);
                if (blt1.m33.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m33, _pos, blt1.IsStorm33, i, _listP, _dist);
                if (blt1.m34.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m34, _pos, blt1.IsStorm34, i, _listP, _dist);
                if (blt1.m35.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m35, _pos, blt1.IsStorm35, i, _listP, _dist);
                if (blt1.m36.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m36, _pos, blt1.IsStorm36, i, _listP, _dist);
                if (blt1.m37.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m37, _pos, blt1.IsStorm37, i, _listP, _dist);
                if (blt1.m38.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m38, _pos, blt1.IsStorm38, i, _listP, _dist);
                if (blt1.m39.Pos[i] != null)
                    Draw_Hp0_StormColl_Sub(blt1, blt1.m39, _pos, blt1.IsStorm39, i, _listP, _dist);

            }
        }

        /// <summary>
        /// The test reads only the model, the flag array, the index and the centre. The models here
        /// are G1_BossBlt_4_L_BltModel, the same model type the 4_L emitter uses.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(G1_BossBlt_5_L _blt, G1_BossBlt_4_L_BltModel _model, Vector2 _pos, bool[] _IsStorm, int i, List<Vector2> _listP, float _dist)
        {
            // Entries with X of 9999f are skipped. For a bullet at (210, 90) against a centre at
            // (200, 130), distX is 10 and distY is 40, and IsInStorm weighs these against _dist:
            // Storm_Big around the boss or Storm_Small around the player.
            if (_model.Pos[i].X != 9999f)
            {
                //有技能才呼叫
                distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
                distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);
                // The flag check comes first, so a bullet taken in an earlier scan is not added
                // again. Setting the flag right after the add keeps later scans in this phase from
                // repeating it.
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
            // Only the final entry of m01.Pos reaches IsLastChk; the other thirty-eight models are
            // not checked.
            V2Temp = blt1.m01.Pos[blt1.m01.Pos.Length - 1];
            IsLastChk(V2Temp);
        }
    }
}
