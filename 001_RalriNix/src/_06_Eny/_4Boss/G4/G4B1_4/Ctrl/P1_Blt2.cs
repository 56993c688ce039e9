/*
 * Runs a boss bullet pattern made of four BltMov012_1 emitters placed at fixed offsets around the
 * boss, each emitter tracking three position arrays per bullet index. Draw follows the same
 * per-frame sequence as the other pattern controllers. On zero HP it gathers nearby bullets once
 * into storm.StormPos for the storm and breakFA effects and advances the two counters. While
 * MovTimeHlp.IsBeginDefenseField reports true, it gathers bullets near the player into
 * storm.BombPos. It draws the emitters until the bullet counter reaches its limit. Above zero HP,
 * IsOver instead follows ChkLastOutScreen.Chk500 for blt1's last position.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P1_Blt2;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl
{
    public class P1_Blt2 : BltBase, IBlt
    {
        BltMov012_1 blt1 = new BltMov012_1();
        BltMov012_1 blt2 = new BltMov012_1();
        BltMov012_1 blt3 = new BltMov012_1();
        BltMov012_1 blt4 = new BltMov012_1();

        /// <summary>
        /// Emitter positions, overwritten from the boss position on each frame before drawing.
        /// </summary>
        public Vector2 pos1 = new Vector2();
        public Vector2 pos2 = new Vector2();
        public Vector2 pos3 = new Vector2();
        public Vector2 pos4 = new Vector2();

        public P1_Blt2() { }

        public void Init()
        {
            BaseInit();

            blt1.Init();
            blt2.Init();
            blt3.Init();
            blt4.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                if (! storm.IsLoadPos)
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
                // Offsets are scaled by Res.W and Res.H. For example, a boss at (300, 200) with
                // both scales 1 puts pos1 at (257, 146), pos2 at (374, 146), pos3 at (265, 205)
                // and pos4 at (374, 205).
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

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }

        #region private

        /// <summary>
        /// Uses blt1.BNum as the count for all four emitters, so each emitter's RealPos arrays need
        /// at least BNum entries. For each index, an emitter is passed to the sub-scan only when
        /// its RealPos1[i].X is not 9999.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt1 == null) return;
            if (blt1.RealPos1 == null) return;

            for (int i = 0; i < blt1.BNum; i++)
            {
                if (blt1.RealPos1[i] ==null)
                    continue;
                else { if(blt1.RealPos1[i].X != 9999f) Draw_Hp0_StormColl_Sub(blt1, _pos, i, _listP, _dist); }


                if (blt2.RealPos1[i] == null)
                    continue;
                else { if (blt2.RealPos1[i].X != 9999f) Draw_Hp0_StormColl_Sub(blt2, _pos, i, _listP, _dist); }


                if (blt3.RealPos1[i] == null)
                    continue;
                else { if (blt3.RealPos1[i].X != 9999f) Draw_Hp0_StormColl_Sub(blt3, _pos, i, _listP, _dist); }


                if (blt4.RealPos1[i] == null)
                    continue;
                else { if (blt4.RealPos1[i].X != 9999f) Draw_Hp0_StormColl_Sub(blt4, _pos, i, _listP, _dist); }



            }
        }

        /// <summary>
        /// Tests the three positions RealPos1..RealPos3 at index i, each guarded by its own IsStorm
        /// flag, so a bullet is added at most once across the storm and bomb scans.
        /// </summary>
        void Draw_Hp0_StormColl_Sub(BltMov012_1 _blt, Vector2 _enyPos, int i, List<Vector2> _listP, float _dist)
        {
            

            distX = MathHelper.Distance(_blt.RealPos1[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.RealPos1[i].Y, _enyPos.Y);

            if (!_blt.IsStorm1[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.RealPos1[i]);
                _blt.IsStorm1[i] = true;
            }

            distX = MathHelper.Distance(_blt.RealPos2[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.RealPos2[i].Y, _enyPos.Y);

            if (!_blt.IsStorm2[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.RealPos2[i]);
                _blt.IsStorm2[i] = true;
            }


            distX = MathHelper.Distance(_blt.RealPos3[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.RealPos3[i].Y, _enyPos.Y);

            if (!_blt.IsStorm3[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.RealPos3[i]);
                _blt.IsStorm3[i] = true;
            }
        }
    

        /// <summary>
        /// Only blt1's final RealPos1 entry is checked, and IsOver takes Chk500's result directly.
        /// This cannot clear an earlier true, because Draw returns before reaching here once IsOver
        /// is set.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = blt1.RealPos1[blt1.RealPos1.Length - 1];
            IsOver = ChkLastOutScreen.Chk500(V2Temp);
        }
        #endregion

    }
}
