/*
 * Controls a Blt3 mover whose bullets sit in a 2D array Pos1 and two 3D arrays Pos2_L and Pos2_R,
 * each paired with an IsStorm flag array. Before HP zero, the last Pos1 entry is passed to
 * IsLastChk. At HP zero, nearby bullets are gathered once into storm.StormPos and the storm and
 * breakFA effects play until a timer runs out, while bomb defense fields gather around the player
 * into storm.BombPos. IsOver ends the pattern when either timer reaches its limit.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P2_Blt1;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl.P2_Blt1
{
    public class Blt3 : BltBase, IBlt
    {
        /// <summary>
        /// Fully qualified because, inside this class, the simple name Blt3 refers to the
        /// controller rather than the mover.
        /// </summary>
        public RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P2_Blt1.Blt3 blt = new
            RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P2_Blt1.Blt3();

        /// <summary>
        /// Scratch indexes of the last Pos1 entry, used by Draw_NoHp0_IsLastOutScreen.
        /// </summary>
        int tmp1, tmp2;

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
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            if (AldeRen.MovTimeHlp.IsBeginDefenseField(
                Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            // The mover is given the enemy position unchanged; any offset is left to the mover
            // itself.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }

        /// <summary>
        /// Gathers from Pos1 first, then from the left and right Pos2 arrays, all into the same
        /// _listP.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            Draw_Hp0_StormColl1(_pos, _dist, _listP);
            Draw_Hp0_StormColl2(_pos, _dist, _listP);
        }

        /// <summary>
        /// Every Pos1[c, d] whose X is not 9999f is tested; IsStorm1 must have at least the shape
        /// of Pos1.
        /// </summary>
        private void Draw_Hp0_StormColl1(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.Pos1 == null) return;

            for (int c = 0; c < blt.Pos1.GetLength(0); c++)
            for (int d = 0; d < blt.Pos1.GetLength(1); d++)
            {
                if (blt.Pos1[c, d].X != 9999f)
                {
                    distX = MathHelper.Distance(blt.Pos1[c, d].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos1[c, d].Y, _pos.Y);
                    if (!blt.IsStorm1[c, d] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos1[c, d]);
                        blt.IsStorm1[c, d] = true;
                    }
                }
            }
        }

        private void Draw_Hp0_StormColl2(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.Pos2_L == null) return;
            
            // All three loop bounds come from Pos2_L alone, so Pos2_R and both flag arrays must be
            // at least as large; the left and right bullets at the same index are tested
            // independently.
            for (int c = 0; c < blt.Pos2_L.GetLength(0); c++)
            for (int d = 0; d < blt.Pos2_L.GetLength(1); d++)
            for (int e = 0; e < blt.Pos2_L.GetLength(2); e++)
            {
                if (blt.Pos2_L[c, d, e].X != 9999f)
                {
                    distX = MathHelper.Distance(blt.Pos2_L[c, d, e].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos2_L[c, d, e].Y, _pos.Y);
                    if (!blt.IsStormL[c, d, e] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos2_L[c, d, e]);
                        blt.IsStormL[c, d, e] = true;
                    }
                }
                if (blt.Pos2_R[c, d, e].X != 9999f)
                {
                    distX = MathHelper.Distance(blt.Pos2_R[c, d, e].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos2_R[c, d, e].Y, _pos.Y);
                    if (!blt.IsStormR[c, d, e] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos2_R[c, d, e]);
                        blt.IsStormR[c, d, e] = true;
                    }
                }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt.Pos1 == null) return;

            // Example: Pos1 sized [4, 6] gives tmp1 3 and tmp2 5, so the entry at [3, 5] decides;
            // if its X is 9999f, nothing is passed on.
            tmp1 = blt.Pos1.GetLength(0) - 1;
            tmp2 = blt.Pos1.GetLength(1) - 1;
            V2Temp = blt.Pos1[tmp1, tmp2];
            if (V2Temp.X != 9999f)
                IsLastChk(V2Temp);
        }
    }
}
