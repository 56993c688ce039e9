/*
 * Wraps one Blt.P2_Blt1.Blt3 mover and runs it through the shared life cycle. It draws while alive
 * and, after HP reaches zero, makes one collection pass into storm.StormPos, then draws the storm
 * and breakFA until a timer reaches its limit, which sets IsOver. The collection scans the
 * two-dimensional Pos1 and the three-dimensional Pos2_L and Pos2_R. While alive, the last cell of
 * Pos1 is passed to IsLastChk.
 */
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Ctrl.P2_Blt1
{
    /// <summary> 
    /// Part.2 | Blt.1 | 由Game1调用启动 
    /// <para /> 版留 顺时针发射的枪管piu的子弹  </summary>
    public class Blt3 : BltBase, IBlt
    {
        /// <summary>
        /// This mover is public and created together with the wrapper. Init resets it in place.
        /// </summary>
        public Blt.P2_Blt1.Blt3
            blt = new Blt.P2_Blt1.Blt3();
        public Blt3()
        {
        }
        public void Init()
        {
            BaseInit();

            blt.Init();
        }

        public void Draw(
            Microsoft.Xna.Framework.Vector2 _enyPos,
            bool _isHp0)
        {
            // After IsOver nothing below runs, so the mover stops drawing and no longer collects
            // bullets for bombs.
            if (IsOver) return;

            else
            {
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

                    if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) { isHp0_BltDeadCount += MovTimeHlp.TElps; }
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) { isHp0_StormDeadCount += MovTimeHlp.TElps; }
                }
                else
                {
                    Draw_NoHp0_IsLastOutScreen();
                }

                if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                    Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                    blt.Draw(_enyPos, _isHp0);

                if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
                if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;

            }
        }

        private void Draw_Hp0_StormColl(
            Microsoft.Xna.Framework.Vector2 _pos,
            float _dist,
            System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2> _listP)
        {
            // Both scans use the same radius and add to the same list, so Pos1 bullets come before
            // Pos2 bullets in the list.
            Draw_Hp0_StormColl1(_pos, _dist, _listP);
            Draw_Hp0_StormColl2(_pos, _dist, _listP);
        }

        private void Draw_Hp0_StormColl1(
            Microsoft.Xna.Framework.Vector2 _pos,
            float _dist,
            System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.Pos1 == null) return;

            // Every cell of Pos1 is visited. Cells whose X equals 9999 are skipped.
            for (int c = 0; c < blt.Pos1.GetLength(0); c++)
                for (int c2 = 0; c2 < blt.Pos1.GetLength(1); c2++)
                {
                    Microsoft.Xna.Framework.Vector2 v2 = blt.Pos1[c, c2];

                    if (blt.Pos1[c, c2].X != 9999)
                    {
                        distX = Microsoft.Xna.Framework.MathHelper.Distance(blt.Pos1[c, c2].X, _pos.X);
                        distY = Microsoft.Xna.Framework.MathHelper.Distance(blt.Pos1[c, c2].Y, _pos.Y);


                        if (!blt.IsStorm1[c, c2] && IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.Pos1[c, c2]);
                            blt.IsStorm1[c, c2] = true;
                        }
                    }
                }
        }

        private void Draw_Hp0_StormColl2(
            Microsoft.Xna.Framework.Vector2 _pos,
            float _dist,
            System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.Pos2_L == null) return;

            // Pos2_L's dimensions bound the loop for Pos2_R too, and only Pos2_L is null-checked.
            // Pos2_R must be at least as large. For a 2×3×4 Pos2_L, the loop visits 24 index
            // triples and tests L and R at each one.
            for (int c = 0; c < blt.Pos2_L.GetLength(0); c++)
                for (int c2 = 0; c2 < blt.Pos2_L.GetLength(1); c2++)
                    for (int c3 = 0; c3 < blt.Pos2_L.GetLength(2); c3++)
                    {
                        Microsoft.Xna.Framework.Vector2 v2 = blt.Pos2_L[c, c2, c3];

                        if (blt.Pos2_L[c, c2, c3].X != 9999)
                        {
                            distX = Microsoft.Xna.Framework.MathHelper.Distance(blt.Pos2_L[c, c2, c3].X, _pos.X);
                            distY = Microsoft.Xna.Framework.MathHelper.Distance(blt.Pos2_L[c, c2, c3].Y, _pos.Y);

                            if (!blt.IsStormL[c, c2, c3] && IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.Pos2_L[c, c2, c3]);
                                blt.IsStormL[c, c2, c3] = true;
                            }
                        }

                        // R is tested apart from L, so either side can be gathered even when the
                        // other side's X is 9999.
                        if (blt.Pos2_R[c, c2, c3].X != 9999)
                        {
                            distX = Microsoft.Xna.Framework.MathHelper.Distance(blt.Pos2_R[c, c2, c3].X, _pos.X);
                            distY = Microsoft.Xna.Framework.MathHelper.Distance(blt.Pos2_R[c, c2, c3].Y, _pos.Y);

                            if (!blt.IsStormR[c, c2, c3] && IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.Pos2_R[c, c2, c3]);
                                blt.IsStormR[c, c2, c3] = true;
                            }
                        }
                    }
        }

        private int tmp1, tmp2;
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Until the mover has created Pos1, the check is skipped, so IsOver cannot change
            // here.
            if (blt.Pos1 == null) return;
            // For a 5×8 Pos1, tmp1 and tmp2 become 4 and 7, which selects the last cell,
            // Pos1[4,7].
            tmp1 = blt.Pos1.GetLength(0) - 1;
            tmp2 = blt.Pos1.GetLength(1) - 1;

            V2Temp = blt.Pos1[tmp1, tmp2];

            Microsoft.Xna.Framework.Vector2 v2 = V2Temp;

            // IsLastChk runs only when the last cell's X is not 9999.
            if (V2Temp.X != 9999) IsLastChk(V2Temp);
        }
    }
}
