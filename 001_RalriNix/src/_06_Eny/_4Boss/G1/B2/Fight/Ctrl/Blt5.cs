/*
 * Runs the Fight.Blt.Blt5 pattern through the shared boss Draw flow: an off-screen end test while
 * alive, a one-time storm collection and two death timers once HP is zero, and bomb collection
 * around the player. Its bullets sit in a one-dimensional listPtp1 and a two-dimensional listPtp2,
 * paired with IsStorm1 and IsStorm2. Collection walks both lists, but ending while alive depends
 * only on the last cell of listPtp2.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt.Blt1.Blt1;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Ctrl
{
    public class Blt5 : BltBase, IBlt
    {
        /// <summary>
        /// Fully qualified because inside this class the simple name Blt5 means the enclosing
        /// controller; Blt.Blt5 resolves through the Fight.Blt namespace.
        /// </summary>
        public RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt.Blt5 blt = new Blt.Blt5();

        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        /// <summary>
        /// Once IsOver is true, every later call returns immediately, so the pattern stays finished
        /// until Init resets the base state.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            if (_isHp0)
            {
                #region storm
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big2, storm.StormPos);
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
                #endregion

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

            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Two passes share one rule: null slots and X equal to 9999f are skipped, and an in-range
        /// bullet not yet flagged is added, flagged and worth one gem.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.listPtp1 == null) return;

            // The first pass covers listPtp1, matched to IsStorm1 by index.
            for (int i = 0; i < blt.listPtp1.Length; i++)
                if (blt.listPtp1[i] != null)
                {
                    if (blt.listPtp1[i].RealPos.X != 9999f)
                    {
                        #region substance
                        distX = MathHelper.Distance(blt.listPtp1[i].RealPos.X, _pos.X);
                        distY = MathHelper.Distance(blt.listPtp1[i].RealPos.Y, _pos.Y);
                        if (!blt.IsStorm1[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.listPtp1[i].RealPos);
                            blt.IsStorm1[i] = true;
                            Game1.score.AddGem(1);
                        }
                        #endregion substance
                    }
                }

            // The second pass covers every [i, j] of listPtp2, and IsStorm2 is indexed the same
            // way, so its dimensions must match.
            for (int i = 0; i < blt.listPtp2.GetLength(0); i++)
            {
                for (int j = 0; j < blt.listPtp2.GetLength(1); j++)
                    if (blt.listPtp2[i, j] != null)
                    {
                        if (blt.listPtp2[i, j].RealPos.X != 9999f)
                        {
                            #region substance
                            distX = MathHelper.Distance(blt.listPtp2[i, j].RealPos.X, _pos.X);
                            distY = MathHelper.Distance(blt.listPtp2[i, j].RealPos.Y, _pos.Y);
                            if (!blt.IsStorm2[i, j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.listPtp2[i, j].RealPos);
                                blt.IsStorm2[i, j] = true;
                                Game1.score.AddGem(1);
                            }
                            #endregion substance
                        }
                    }
            }
        }

        /// <summary>
        /// The guards are checked in order: a null blt, a null listPtp2, a null last cell or an X
        /// equal to 9999f each leave IsOver unchanged. Otherwise cell [rows-1, cols-1], e.g. [3, 5]
        /// for a 4×6 array, is tested with Chk200.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.listPtp2 == null) return;
            if (blt.listPtp2[blt.listPtp2.GetLength(0) - 1, blt.listPtp2.GetLength(1) - 1] == null) return;
            V2Temp = blt.listPtp2[blt.listPtp2.GetLength(0) - 1, blt.listPtp2.GetLength(1) - 1].RealPos;
            if (V2Temp.X == 9999f) return;

            IsOver = AldeRen.ChkLastOutScreen.Chk200(V2Temp);
        }
    }
}
