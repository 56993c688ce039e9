/*
 * Runs a boss bullet pattern from four BltMov012_1 emitters placed at fixed offsets around the
 * enemy. Draw follows the same death sequence as the other patterns: one collection pass into
 * storm.StormPos, then storm and breakFA drawing, with IsOver set when either timer reaches its
 * limit. While the boss is alive, Draw_NoHp0_IsLastOutScreen sets IsOver from Chk500 on the last
 * entry of blt1.RealPos1, so the pattern can end before the boss dies.
 */
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Ctrl
{
    /// <summary> Part.1 | Blt.2 | 由Game1调用启动 /// </summary>
    public class P1_Blt2 : BltBase, IBlt
    {
        /// <summary>
        /// The four emitters are created once when the object is built. Init resets them in place
        /// rather than replacing them.
        /// </summary>
        private Blt.P1_Blt2.BltMov012_1
            blt1 = new Blt.P1_Blt2.BltMov012_1(),
            blt2 = new Blt.P1_Blt2.BltMov012_1(),
            blt3 = new Blt.P1_Blt2.BltMov012_1(),
            blt4 = new Blt.P1_Blt2.BltMov012_1();

        /// <summary>
        /// These public positions are rewritten on every drawing frame from the enemy position.
        /// </summary>
        public Microsoft.Xna.Framework.Vector2
            pos1 = new Microsoft.Xna.Framework.Vector2(),
            pos2 = new Microsoft.Xna.Framework.Vector2(),
            pos3 = new Microsoft.Xna.Framework.Vector2(),
            pos4 = new Microsoft.Xna.Framework.Vector2();

        public P1_Blt2()
        {
        }
        public void Init()
        {
            BaseInit();

            blt1.Init();
            blt2.Init();
            blt3.Init();
            blt4.Init();
        }

        public void Draw(
            Microsoft.Xna.Framework.Vector2 _enyPos,
            bool _isHp0)
        {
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
                {
                    // Example: with the enemy at (400,300) and Res.W and Res.H both 1, pos1 is
                    // (357,246), pos2 (474,246), pos3 (365,305) and pos4 (474,305).
                    pos1.X = _enyPos.X - 43 * Res.W;
                    pos1.Y = _enyPos.Y - 54 * Res.H;
                    pos2.X = _enyPos.X + 74 * Res.W;
                    pos2.Y = _enyPos.Y - 54 * Res.H;
                    pos3.X = _enyPos.X - 35 * Res.W;
                    pos3.Y = _enyPos.Y + 5 * Res.H;
                    pos4.X = _enyPos.X + 74 * Res.W;
                    pos4.Y = _enyPos.Y + 5 * Res.H;

                    blt1.Draw_Boss(pos1, _isHp0);
                    blt2.Draw_Boss(pos2, _isHp0);
                    blt3.Draw_Boss(pos3, _isHp0);
                    blt4.Draw_Boss(pos4, _isHp0);
                }


                if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
                if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
            }
        }

        private void Draw_Hp0_StormColl(
            Microsoft.Xna.Framework.Vector2 _pos,
            float _dist,
            System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2> _listP)
        {
            // Only blt1 is null-checked, yet blt1.BNum bounds the loop for all four emitters. The
            // RealPos1 of blt2, blt3 and blt4 must therefore hold at least BNum entries.
            if (blt1 == null) return;
            if (blt1.RealPos1 == null) return;


            for (int c = 0; c < blt1.BNum; c++)
            {
                Microsoft.Xna.Framework.Vector2 v2 = blt1.RealPos1[c];
                // The X of RealPos1 at index c decides whether all three position arrays of that
                // emitter are tested at index c.
                if (blt1.RealPos1[c].X != 9999)
                    Draw_Hp0_StormColl_Sub(blt1, _pos, c, _listP, _dist);

                v2 = blt2.RealPos1[c];
                if (blt2.RealPos1[c].X != 9999)
                    Draw_Hp0_StormColl_Sub(blt2, _pos, c, _listP, _dist);

                v2 = blt3.RealPos1[c];
                if (blt3.RealPos1[c].X != 9999)
                    Draw_Hp0_StormColl_Sub(blt3, _pos, c, _listP, _dist);

                v2 = blt4.RealPos1[c];
                if (blt4.RealPos1[c].X != 9999)
                    Draw_Hp0_StormColl_Sub(blt4, _pos, c, _listP, _dist);
            }
        }

        /// <summary>
        /// RealPos1, RealPos2 and RealPos3 are each tested against _dist. Each has its own IsStorm
        /// flag, so a bullet enters the list at most once.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(
            Blt.P1_Blt2.BltMov012_1 _blt,
            Microsoft.Xna.Framework.Vector2 _enyPos,
            int i,
            System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2> _listP,
            float _dist)
        {
            distX = Microsoft.Xna.Framework.MathHelper.Distance(_blt.RealPos1[i].X, _enyPos.X);
            distY = Microsoft.Xna.Framework.MathHelper.Distance(_blt.RealPos1[i].Y, _enyPos.Y);

            if (!_blt.IsStorm1[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.RealPos1[i]);
                _blt.IsStorm1[i] = true;
            }

            distX = Microsoft.Xna.Framework.MathHelper.Distance(_blt.RealPos2[i].X, _enyPos.X);
            distY = Microsoft.Xna.Framework.MathHelper.Distance(_blt.RealPos2[i].Y, _enyPos.Y);

            if (!_blt.IsStorm2[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.RealPos2[i]);
                _blt.IsStorm2[i] = true;
            }

            distX = Microsoft.Xna.Framework.MathHelper.Distance(_blt.RealPos3[i].X, _enyPos.X);
            distY = Microsoft.Xna.Framework.MathHelper.Distance(_blt.RealPos3[i].Y, _enyPos.Y);

            if (!_blt.IsStorm3[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.RealPos3[i]);
                _blt.IsStorm3[i] = true;
            }

        }
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Only the last entry of blt1.RealPos1 is checked. IsOver takes Chk500's result on
            // every alive frame, but once it is true the early return in Draw keeps it true.
            V2Temp = blt1.RealPos1[blt1.RealPos1.Length - 1];
            IsOver = ChkLastOutScreen.Chk500(V2Temp);
        }
    }
}
