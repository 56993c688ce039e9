/*
 * Runs one boss bullet pattern held in a G1_BossBlt_5_R and decides when it ends. While the boss
 * lives, Draw passes the last shot of model01 to IsLastChk. At zero HP it collects every placed
 * shot near the enemy into storm.StormPos once, then plays storm and breakFA while two timers
 * count up. Shots near the braver when a defence-field bomb begins go into storm.BombPos the same
 * way. The bullets keep drawing until the bullet timer reaches its limit, and IsOver is set when
 * either timer reaches its limit.
 */
using RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt3;
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P1_Blt3
{
    public class Blt3_2 : BltBase, IBlt
    {
        public G1_BossBlt_5_R blt1 = new G1_BossBlt_5_R();
        
        public void Init()
        {
            BaseInit();
            blt1.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once IsOver is set, Draw does nothing.
            if (IsOver) return;

            if (_isHp0)
            {
                // The capture runs only on the first zero-HP frame; after that, IsLoadPos switches
                // Draw to playing storm and breakFA.
                if (storm.IsLoadPos == false)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    // breakFA receives the same list object as storm, so both see the positions
                    // captured on that frame.
                    breakFA.ListPos = storm.StormPos;

                    storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // Both timers stop at their limits, and reaching either limit sets IsOver at the
                // end of this call.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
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

            // This runs regardless of HP. When MovTimeHlp.IsBeginDefenseField reports true, shots
            // within Game1.Storm_Small of the braver's PReal are collected into storm.BombPos.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) == true)
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            // The bullets stop drawing on the frame the bullet timer reaches its limit, which is
            // the same frame IsOver is set.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt1.Draw_Boss(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Without blt1 or model01.Pos nothing is checked. The loop length comes from model01,
            // so each of the 39 models must hold at least that many entries.
            if (blt1 == null) return;
            if (blt1.model01.Pos == null) return;

            // For shot index i, the 39 model/flag pairs are tested in turn, each with its own
            // IsStorm array.
            for (int i = 0; i < blt1.model01.Pos.Length; i++)
            {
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

        private void Draw_Hp0_StormColl_Sub(G1_BossBlt_5_R _blt, G1_BossBlt_4_L_BltModel _model, Vector2 _pos, bool[] _IsStorm, int i, List<Vector2> _listP, float _dist)
        {
            // Shots not yet placed (X 9999) are never captured.
            if (_model.Pos[i].X == 9999) return;

            // MathHelper.Distance gives the absolute difference on each axis; for example, shot X
            // 100 and centre X 130 give 30.
            distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
            distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);

            // Capture needs the shot to be unflagged and IsOutScr.IsInStorm to accept both
            // distances against _dist. The shot's flag in the model's IsStorm array is then set.
            if (!_IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                // A shot already flagged in IsStorm is skipped above, so it is added only once.
                _listP.Add(_model.Pos[i]);
                _IsStorm[i] = true;
            }
        }

        /// <summary>
        /// Only the final entry of model01.Pos is checked, through IsLastChk.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = blt1.model01.Pos[blt1.model01.Pos.Length - 1];
            IsLastChk(V2Temp);
        }
    }
}
