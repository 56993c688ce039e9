/*
 * Controls a boss pattern built from two bullet sets, a G1_BossBlt_4_L and a G1_BossBlt_4_R, each
 * with fifteen models that share the model type G1_BossBlt_4_L_BltModel. While the enemy lives,
 * Draw sends the last position of the left set's model01 to IsLastChk. Once HP is zero, the first
 * call gathers every model bullet near the enemy into storm.StormPos, and later calls draw storm
 * and breakFA until one of two time counters reaches its limit. Both sets are drawn together and
 * stop together. A bomb defense field can gather bullets near the player into storm.BombPos at any
 * stage.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P1_Blt3;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl.P1_Blt3
{
    public class Blt2 : BltBase, IBlt
    {
        /// <summary>
        /// The two sets are initialised and drawn in the same order, left before right, and both
        /// are read by the gathering loop.
        /// </summary>
        public G1_BossBlt_4_L blt1 = new G1_BossBlt_4_L();
        public G1_BossBlt_4_R blt2 = new G1_BossBlt_4_R();

        public void Init()
        {
            BaseInit();
            blt1.Init();
            blt2.Init();
        }
        
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            if (_isHp0)
            {
                if (!storm.IsLoadPos)
                {
                    // The first HP-zero frame only gathers positions, then marks IsLoadPos. storm
                    // and breakFA are first drawn on the next frame, though both counters already
                    // advance on this one.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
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
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    // Time is added only while each counter is below its limit. The bullet counter
                    // controls when Draw_Boss stops, and the storm counter controls when storm and
                    // breakFA stop.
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
            // This gathering uses Game1.Storm_Small around Game1.Braver.PReal and does not depend
            // on _isHp0, so it can run before the enemy's HP reaches zero.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                // Both sets receive the same enemy position and HP flag, and they are skipped
                // together once the bullet counter reaches its limit.
                blt1.Draw_Boss(_enyPos, _isHp0);
                blt2.Draw_Boss(_enyPos, _isHp0);
            }
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Only model01's Pos array is checked for null in each set. The loop below reads every
            // other model without a check.
            if (blt1 == null) return;
            if (blt1.model01.Pos == null) return;
            if (blt2 == null) return;
            if (blt2.model01.Pos == null) return;

            // The index range comes from blt1.model01.Pos, and that same j is applied to all
            // thirty models in both sets. Every model's Pos array and IsStorm array must therefore
            // be at least that long.
            for (int j = 0; j < blt1.model01.Pos.Length; j++)
            {
                // For each index, the fifteen left models are tested first, then the fifteen right
                // models. Because bullets are added in that order, storm.StormPos lists them
                // interleaved by index, not grouped by model.
                Draw_Hp0_StormColl_Sub(blt1, blt1.model01, _pos, blt1.IsStorm01, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model02, _pos, blt1.IsStorm02, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model03, _pos, blt1.IsStorm03, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model04, _pos, blt1.IsStorm04, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model05, _pos, blt1.IsStorm05, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model06, _pos, blt1.IsStorm06, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model07, _pos, blt1.IsStorm07, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model08, _pos, blt1.IsStorm08, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model09, _pos, blt1.IsStorm09, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model10, _pos, blt1.IsStorm10, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model11, _pos, blt1.IsStorm11, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model12, _pos, blt1.IsStorm12, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model13, _pos, blt1.IsStorm13, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model14, _pos, blt1.IsStorm14, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model15, _pos, blt1.IsStorm15, j, _listP, _dist);

                Draw_Hp0_StormColl_Sub(blt2, blt2.model01, _pos, blt2.IsStorm01, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model02, _pos, blt2.IsStorm02, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model03, _pos, blt2.IsStorm03, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model04, _pos, blt2.IsStorm04, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model05, _pos, blt2.IsStorm05, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model06, _pos, blt2.IsStorm06, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model07, _pos, blt2.IsStorm07, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model08, _pos, blt2.IsStorm08, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model09, _pos, blt2.IsStorm09, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model10, _pos, blt2.IsStorm10, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model11, _pos, blt2.IsStorm11, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model12, _pos, blt2.IsStorm12, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model13, _pos, blt2.IsStorm13, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model14, _pos, blt2.IsStorm14, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt2, blt2.model15, _pos, blt2.IsStorm15, j, _listP, _dist);
            }
        }

        /// <summary>
        /// Adds _model.Pos[i] to _listP when its X is not 9999f, its flag in _IsStorm is still
        /// clear, and IsOutScr.IsInStorm accepts the per-axis distances for _dist. It then sets the
        /// flag, so later passes skip that bullet. The result goes into the shared distX and distY
        /// fields.
        /// </summary>
        void Draw_Hp0_StormColl_Sub(G1_BossBlt_4_L _blt, G1_BossBlt_4_L_BltModel _model, Vector2 _pos, bool[] _IsStorm, int i, List<Vector2> _listP, float _dist)
        {
            if (_model.Pos[i].X != 9999f)
            {
                distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
                distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);
                if (!_IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_model.Pos[i]);
                    _IsStorm[i] = true;
                }
            }
        }

        /// <summary>
        /// Has the same body as the left-set overload. Only the type of the first parameter
        /// differs, which lets the calls for blt2 resolve to this version. Both sets use the same
        /// model type.
        /// </summary>
        void Draw_Hp0_StormColl_Sub(G1_BossBlt_4_R _blt, G1_BossBlt_4_L_BltModel _model, Vector2 _pos, bool[] _IsStorm, int i, List<Vector2> _listP, float _dist)
        {
            if (_model.Pos[i].X != 9999f)
            {
                distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
                distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);
                if (!_IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_model.Pos[i]);
                    _IsStorm[i] = true;
                }
            }
        }

        void Draw_NoHp0_IsLastOutScreen()
        {
            // Only the left set's model01 decides IsLastChk. The right set and the other models
            // are not consulted while the enemy lives.
            V2Temp = blt1.model01.Pos[blt1.model01.Pos.Length - 1];
            IsLastChk(V2Temp);
        }
    }    
}
