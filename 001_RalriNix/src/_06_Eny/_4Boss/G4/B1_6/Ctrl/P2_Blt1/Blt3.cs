/*
 * Controls a bullet with two kinds of positions: a two-dimensional Pos1 array and a pair of
 * three-dimensional arrays, Pos2_L and Pos2_R, each with its own IsStorm flag array. Draw uses the
 * same frame sequence as the other controllers: storm and breakFA once boss HP is zero, bomb-field
 * collection, drawing while the bullet timer runs, and IsOver when a timer ends. Storm collection
 * scans Pos1 first and then the Pos2 pair, so Pos1 matches come first in _listP. The out-of-screen
 * check uses only the last cell of Pos1.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl.P2_Blt1
{
    public class Blt3 : BltBase, IBlt
    {
        /// <summary>
        /// Created with the controller; Init re-initialises it after BaseInit.
        /// </summary>
        public global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt1.Blt3 blt = new global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt1.Blt3();

		public Blt3()
		{
		}

        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) { return; }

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

            if (MovTimeHlp.IsBeginDefenseField(
                Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
            {
                IsOver = true;
            }

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
            {
                IsOver = true;
            }
        }

        // Draw_Hp0_StormColl
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            Draw_Hp0_StormColl1(_pos, _dist, _listP);
            Draw_Hp0_StormColl2(_pos, _dist, _listP);
        }
        /// <summary>
        /// Visits every cell of Pos1 row by row, skipping cells whose X is 9999. IsStorm1 is read
        /// at the same m and p, so it must be at least as large as Pos1.
        /// </summary>
        private void Draw_Hp0_StormColl1(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) { return; }
            if (blt.Pos1 == null) { return; }

            for (int m = 0; m < blt.Pos1.GetLength(0); m++)
            for (int p = 0; p < blt.Pos1.GetLength(1); p++)
            {
                if (blt.Pos1[m, p].X != 9999)
                {
                    float distX = MathHelper.Distance(blt.Pos1[m, p].X, _pos.X);
                    float distY = MathHelper.Distance(blt.Pos1[m, p].Y, _pos.Y);
                    if (!blt.IsStorm1[m, p] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos1[m, p]);
                        blt.IsStorm1[m, p] = true;
                    }
                }
            }
        }
        /// <summary>
        /// Pos2_R, IsStormL and IsStormR are indexed with Pos2_L's bounds, so all four arrays need
        /// at least Pos2_L's size; only Pos2_L is null-checked. At each cell the left position is
        /// tested before the right one, and each has its own 9999 skip and flag.
        /// </summary>
        private void Draw_Hp0_StormColl2(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) { return; }
            if (blt.Pos2_L == null) { return; }

            for (int m = 0; m < blt.Pos2_L.GetLength(0); m++)
            for (int p = 0; p < blt.Pos2_L.GetLength(1); p++)
            for (int q = 0; q < blt.Pos2_L.GetLength(2); q++)
            {
                if (blt.Pos2_L[m, p, q].X != 9999)
                {
                    float distX = MathHelper.Distance(blt.Pos2_L[m, p, q].X, _pos.X);
                    float distY = MathHelper.Distance(blt.Pos2_L[m, p, q].Y, _pos.Y);
                    if (!blt.IsStormL[m, p, q] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos2_L[m, p, q]);
                        blt.IsStormL[m, p, q] = true;
                    }
                }

                if (blt.Pos2_R[m, p, q].X != 9999)
                {
                    float distX = MathHelper.Distance(blt.Pos2_R[m, p, q].X, _pos.X);
                    float distY = MathHelper.Distance(blt.Pos2_R[m, p, q].Y, _pos.Y);
                    if (!blt.IsStormR[m, p, q] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos2_R[m, p, q]);
                        blt.IsStormR[m, p, q] = true;
                    }
                }
            }
        }

        // Draw_NoHp0_IsLastOutScreen
        int tmp1;
        /// <summary>
        /// tmp1 and tmp2 are the last row and last column of Pos1, recomputed on each call.
        /// </summary>
        int tmp2;
        /// <summary>
        /// For a Pos1 of 4 by 6, the checked cell is Pos1[3, 5], and IsLastChk is skipped while its
        /// X is 9999. Only Pos1 is null-checked here, not blt itself.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt.Pos1 == null) { return; }

            tmp1 = blt.Pos1.GetLength(0) - 1;
            tmp2 = blt.Pos1.GetLength(1) - 1;
            V2Temp = blt.Pos1[tmp1, tmp2];
            if (V2Temp.X != 9999) IsLastChk(V2Temp);
        }
    }
}
