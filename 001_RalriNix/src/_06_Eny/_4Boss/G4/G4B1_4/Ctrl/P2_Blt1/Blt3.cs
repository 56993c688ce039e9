/*
 * Controls a boss bullet pattern whose model keeps a 2D position grid Pos1 and two 3D grids,
 * Pos2_L and Pos2_R, each with a matching IsStorm flag array. On zero HP, Draw gathers once every
 * tracked position within Storm_Big of the boss into storm.StormPos, then plays the storm and
 * breakFA effects. While MovTimeHlp.IsBeginDefenseField reports true, it gathers positions within
 * Storm_Small of the player into storm.BombPos. Both counters run, and the model draws until the
 * bullet counter reaches its limit. Above zero HP, the last cell of Pos1 is passed to the base
 * IsLastChk.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
using Blt3_M = RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt1.Blt3;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl.P2_Blt1
{
    public class Blt3 : BltBase, IBlt
    {
        /// <summary>
        /// Indices of Pos1's last cell, recomputed on each call of Draw_NoHp0_IsLastOutScreen.
        /// </summary>
        int tmp1;
        int tmp2;
        public Blt3_M blt = new Blt3_M();

        public Blt3() { }

        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);  //돌풍 붙인거.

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

            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);  //폭탄 붙인거.

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                blt.Draw(_enyPos, _isHp0);
            }

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }



        #region private

        /// <summary>
        /// Pos1 is scanned before the left and right grids, so its positions come first in _listP.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            Draw_Hp0_StormColl1(_pos, _dist, _listP);
            Draw_Hp0_StormColl2(_pos, _dist, _listP);
        }

        void Draw_Hp0_StormColl1(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.Pos1 == null) return;

            // The first dimension is the row and the second the instance; IsStorm1 uses the same
            // indices, so a position is added at most once across the storm and bomb scans.
            for (int i = 0; i < blt.Pos1.GetLength(0) ; i++)  //일렬 갯수
            {
                for (int j = 0; j < blt.Pos1.GetLength(1) ; j++)  //화살표 인스턴스
                {
                    if ( blt.Pos1[i, j] == null) continue;

                    if (blt.Pos1[i, j].X != 9999)
                    {
                        distX = MathHelper.Distance(blt.Pos1[i, j].X, _pos.X);
                        distY = MathHelper.Distance(blt.Pos1[i, j].Y, _pos.Y);

                        if (!blt.IsStorm1[i, j] && IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.Pos1[i, j]);
                            blt.IsStorm1[i, j] = true;
                        }
                    }
                }
            }
        }

        void Draw_Hp0_StormColl2(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.Pos2_L == null) return;

            // Pos2_R is read with Pos2_L's dimensions, so both grids and their IsStormL and
            // IsStormR flags must share one shape. The 9999 test runs separately per side, so one
            // side can be collected while the other is skipped.
            for (int i = 0; i < blt.Pos2_L.GetLength(0) ; i++)
            {
                for (int j = 0; j < blt.Pos2_L.GetLength(1) ; j++)  //화살표 인스턴스
                {
                    for (int k = 0; k < blt.Pos2_L.GetLength(2); k++)  //화살표 인스턴스
                    {
                        if ( blt.Pos2_L[i, j, k] == null) continue;

                        if (blt.Pos2_L[i, j, k].X != 9999)
                        {
                            distX = MathHelper.Distance(blt.Pos2_L[i, j, k].X, _pos.X);
                            distY = MathHelper.Distance(blt.Pos2_L[i, j, k].Y, _pos.Y);

                            if (!blt.IsStormL[i, j, k] && IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.Pos2_L[i, j, k]);
                                blt.IsStormL[i, j, k] = true;
                            }
                        }

                        if (blt.Pos2_R[i, j, k].X != 9999)
                        {
                            distX = MathHelper.Distance(blt.Pos2_R[i, j, k].X, _pos.X);
                            distY = MathHelper.Distance(blt.Pos2_R[i, j, k].Y, _pos.Y);

                            if (!blt.IsStormR[i, j, k] && IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.Pos2_R[i, j, k]);
                                blt.IsStormR[i, j, k] = true;
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Uses the highest index in each dimension; e.g. a 3 x 5 Pos1 checks Pos1[2, 4]. Positions
        /// whose X is 9999 never reach IsLastChk.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt.Pos1 == null) return;
            tmp1 = blt.Pos1.GetLength(0) - 1;
            tmp2 = blt.Pos1.GetLength(1) - 1;

            V2Temp = blt.Pos1[tmp1, tmp2];
            if (V2Temp == null) return;
            if (V2Temp.X != 9999f) IsLastChk(V2Temp);
        }


        #endregion
    }
}
