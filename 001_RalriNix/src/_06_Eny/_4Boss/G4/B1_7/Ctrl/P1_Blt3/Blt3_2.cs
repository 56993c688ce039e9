/*
 * Runs one boss bullet pattern and decides when it ends, using state held in BltBase. While the
 * enemy lives, only the last entry of model01.Pos is passed to IsLastChk. On the first zero-HP
 * frame, every placed bullet within Game1.Storm_Big of the enemy is collected into storm.StormPos
 * and handed to breakFA, and both are then drawn until the storm counter runs out. An active bomb
 * defense field collects bullets within Game1.Storm_Small of the player into storm.BombPos in the
 * same way. IsOver is set once either zero-HP counter reaches its limit, after which Draw returns
 * at once.
 */
using System;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl.P1_Blt3
{
    public class Blt3_2 : BltBase, IBlt
    {
        public RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt3.G1_BossBlt_5_R blt1 = new RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt3.G1_BossBlt_5_R();

        public Blt3_2()
        {
        }

        /// <summary>
        /// Both BaseInit and blt1.Init must run before the first Draw.
        /// </summary>
        public void Init()
        {
            BaseInit();

            blt1.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // 是的话要删
            if (IsOver) return;

            if (_isHp0)
            {
                // 碰撞 开始
                if (!storm.IsLoadPos)
                {
                    // This runs only once, because IsLoadPos is set right after. The capture
                    // therefore uses the bullet positions of the first zero-HP frame.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true; // 以后别的值就不更改了
                }
                // 在黑洞里:冻结
                else
                {
                    // The storm and break effect are drawn from the frame after the capture until
                    // the storm counter reaches its limit.
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // 寿命
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    // Both counters advance by TElps only at zero HP and stop at their limits.
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            // 特殊效果用 攻击力场 开始
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            #region  特殊效果用

            // blt1 keeps being drawn until the bullet counter reaches its limit. That counter only
            // advances at zero HP, so while the enemy lives it has no effect.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt1.Draw_Boss(_enyPos, _isHp0);

            #endregion

            // The pattern ends when either counter reaches its limit, whichever comes first.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        #region ★Draw_Hp0() 碰撞黑洞 在生存场景内显示

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            // Returns early if the pattern or its first model's Pos array does not exist yet.
            if (blt1 == null) return;
            if (blt1.model01.Pos == null) return;

            // The loop length comes from model01 alone, and the same index is used on all 39
            // models. Every model's Pos must therefore have at least as many entries as
            // model01.Pos.
            for (int i = 0; i < blt1.model01.Pos.Length; i++)
            {
                // Each model is paired with its own IsStorm array. The enemy capture and the bomb
                // field write to the same arrays, so a bullet taken by one is skipped by the
                // other.
                Draw_Hp0_StormColl_Sub(blt1, blt1.model01, _pos, blt1.IsStorm01, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model02, _pos, blt1.IsStorm02, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model03, _pos, blt1.IsStorm03, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model04, _pos, blt1.IsStorm04, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model05, _pos, blt1.IsStorm05, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model06, _pos, blt1.IsStorm06, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model07, _pos, blt1.IsStorm07, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model08, _pos, blt1.IsStorm08, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model09, _pos, blt1.IsStorm09, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model10, _pos, blt1.IsStorm10, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model11, _pos, blt1.IsStorm11, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model12, _pos, blt1.IsStorm12, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model13, _pos, blt1.IsStorm13, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model14, _pos, blt1.IsStorm14, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model15, _pos, blt1.IsStorm15, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model16, _pos, blt1.IsStorm16, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model17, _pos, blt1.IsStorm17, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model18, _pos, blt1.IsStorm18, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model19, _pos, blt1.IsStorm19, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model20, _pos, blt1.IsStorm20, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model21, _pos, blt1.IsStorm21, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model22, _pos, blt1.IsStorm22, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model23, _pos, blt1.IsStorm23, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model24, _pos, blt1.IsStorm24, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model25, _pos, blt1.IsStorm25, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model26, _pos, blt1.IsStorm26, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model27, _pos, blt1.IsStorm27, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model28, _pos, blt1.IsStorm28, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model29, _pos, blt1.IsStorm29, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model30, _pos, blt1.IsStorm30, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model31, _pos, blt1.IsStorm31, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model32, _pos, blt1.IsStorm32, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model33, _pos, blt1.IsStorm33, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model34, _pos, blt1.IsStorm34, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model35, _pos, blt1.IsStorm35, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model36, _pos, blt1.IsStorm36, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model37, _pos, blt1.IsStorm37, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model38, _pos, blt1.IsStorm38, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model39, _pos, blt1.IsStorm39, i, _listP, _dist);
            }
        }

        private void Draw_Hp0_StormColl_Sub(
            RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt3.G1_BossBlt_5_R _blt,
            RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt3.G1_BossBlt_4_L_BltModel _model,
            Vector2 _pos, bool[] _IsStorm, int i,
            System.Collections.Generic.List<Vector2> _listP, float _dist)
        {
            // A bullet still at the 9999 marker has not been placed and is never captured.
            if (_model.Pos[i].X == 9999) return;

            // Distances are absolute and measured per axis. IsOutScr.IsInStorm then decides from
            // them and _dist whether the bullet lies inside the field.
            distX = Math.Abs(_model.Pos[i].X - _pos.X);
            distY = Math.Abs(_model.Pos[i].Y - _pos.Y);

            // A bullet already flagged is skipped, so it is appended to _listP only once.
            if (!_IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_model.Pos[i]);
                _IsStorm[i] = true;
            }
        }

        #endregion ★Draw_Hp0() 碰撞黑洞 在生存场景内显示

        #region ★Draw_NoHp0_IsLastOutScreen() 敌机死亡时 是否是所有物体都出屏的最后一帧

        private void Draw_NoHp0_IsLastOutScreen()
        {
            // The last entry of model01.Pos alone stands for the whole pattern in this check.
            V2Temp = blt1.model01.Pos[blt1.model01.Pos.Length - 1];
            IsLastChk(V2Temp);
        }

        #endregion ★Draw_NoHp0_IsLastOutScreen() 敌机死亡时 是否是所有物体都出屏的最后一帧
    }
}
