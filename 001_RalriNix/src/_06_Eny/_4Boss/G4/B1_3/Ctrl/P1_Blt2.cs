/*
 * Runs four copies of one bullet movement, each fired from its own point offset around the boss,
 * through the same per-frame flow as the other boss bullet controllers. At zero HP, a one-time
 * big-radius sweep fills storm.StormPos, and the storm and break effects play while the timers
 * run. A small-radius sweep around the player fills storm.BombPos while IsBeginDefenseField
 * returns true. While HP remains, IsOver takes the Chk500 result for the last RealPos1 entry of
 * blt1.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl
{
    using P1_Blt2_Blt = Blt.P1_Blt2;

    public class P1_Blt2 : BltBase, IBlt
    {
        #region 變數.
        /// <summary>
        /// The four movement objects are created with the fields, so they exist before Init, which
        /// calls each one's Init.
        /// </summary>
        P1_Blt2_Blt.BltMov012_1
        blt1 = new P1_Blt2_Blt.BltMov012_1(),
        blt2 = new P1_Blt2_Blt.BltMov012_1(),
        blt3 = new P1_Blt2_Blt.BltMov012_1(),
        blt4 = new P1_Blt2_Blt.BltMov012_1();

        /// <summary>
        /// Spawn points, rewritten every frame from the boss position just before the four
        /// Draw_Boss calls.
        /// </summary>
        public Vector2 pos1 = new Vector2();
        public Vector2 pos2 = new Vector2();
        public Vector2 pos3 = new Vector2();
        public Vector2 pos4 = new Vector2();

        #endregion

        #region 建構.
        public P1_Blt2() { }

        #endregion

        #region 通用.
        public void Init()
        {
            BaseInit();

            blt1.Init();
            blt2.Init();
            blt3.Init();
            blt4.Init();
        }

        public void Draw(
             Vector2 _enyPos,
             bool _isHp0
        )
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

            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                // Offsets are in base units scaled by Res.W and Res.H. The two upper points are 54
                // less in Y and the two lower points 5 more. On the left, pos1 is 43 and pos3 is
                // 35 units back in X; both right points are 74 ahead. Boss (200, 300) with scale 1
                // gives pos1 (157, 246).
                pos1.X = _enyPos.X - 43f * AldeRen.Res.W;
                pos1.Y = _enyPos.Y - 54f * AldeRen.Res.H;

                pos2.X = _enyPos.X + 74f * AldeRen.Res.W;
                pos2.Y = _enyPos.Y - 54f * AldeRen.Res.H;

                pos3.X = _enyPos.X - 35f * AldeRen.Res.W;
                pos3.Y = _enyPos.Y + 5f * AldeRen.Res.H;

                pos4.X = _enyPos.X + 74f * AldeRen.Res.W;
                pos4.Y = _enyPos.Y + 5f * AldeRen.Res.H;

                blt1.Draw_Boss(pos1, _isHp0);
                blt2.Draw_Boss(pos2, _isHp0);
                blt3.Draw_Boss(pos3, _isHp0);
                blt4.Draw_Boss(pos4, _isHp0);
            }

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Only blt1 and its RealPos1 are null-checked, and blt1.BNum sets the loop bound, so blt2
        /// to blt4 need RealPos1 arrays of at least BNum entries. A copy whose RealPos1[c].X is
        /// 9999f is skipped at that index.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt1 == null) return;
            if (blt1.RealPos1 == null) return;

            for (int c = 0; c < blt1.BNum; ++c)
            {
                Vector2 v2Temp1 = blt1.RealPos1[c];
                if (blt1.RealPos1[c].X != 9999f) Draw_Hp0_StormColl_Sub(blt1, _pos, c, _listP, _dist);

                Vector2 v2Temp2 = blt2.RealPos1[c];
                if (blt2.RealPos1[c].X != 9999f) Draw_Hp0_StormColl_Sub(blt2, _pos, c, _listP, _dist);

                Vector2 v2Temp3 = blt3.RealPos1[c];
                if (blt3.RealPos1[c].X != 9999f) Draw_Hp0_StormColl_Sub(blt3, _pos, c, _listP, _dist);

                Vector2 v2Temp4 = blt4.RealPos1[c];
                if (blt4.RealPos1[c].X != 9999f) Draw_Hp0_StormColl_Sub(blt4, _pos, c, _listP, _dist);
            }
        }

        /// <summary>
        /// Tests RealPos1, RealPos2 and RealPos3 at index i, each against its own IsStorm flag. The
        /// caller checked only RealPos1 for the 9999f marker.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(P1_Blt2_Blt.BltMov012_1 _blt, Vector2 _enyPos, int i, List<Vector2> _listP, float _dist)
        {
            distX = MathHelper.Distance
            (
                _blt.RealPos1[i].X,
                _enyPos.X
            );
            distY = MathHelper.Distance
            (
                _blt.RealPos1[i].Y,
                _enyPos.Y
            );

            // Flag first, so a position enters _listP at most once across both the boss sweep and
            // the bomb sweep.
            if (!_blt.IsStorm1[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.RealPos1[i]);
                _blt.IsStorm1[i] = true;
            }

            distX = MathHelper.Distance
            (
                _blt.RealPos2[i].X,
                _enyPos.X
            );
            distY = MathHelper.Distance
            (
                _blt.RealPos2[i].Y,
                _enyPos.Y
            );

            if (!_blt.IsStorm2[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.RealPos2[i]);
                _blt.IsStorm2[i] = true;
            }

            distX = MathHelper.Distance
            (
                _blt.RealPos3[i].X,
                _enyPos.X
            );
            distY = MathHelper.Distance
            (
                _blt.RealPos3[i].Y,
                _enyPos.Y
            );

            if (!_blt.IsStorm3[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.RealPos3[i]);
                _blt.IsStorm3[i] = true;
            }
        }

        /// <summary>
        /// Looks only at the last RealPos1 entry of blt1. Since IsOver is assigned the Chk500
        /// result directly, each frame with HP left sets it to that result.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = blt1.RealPos1[blt1.RealPos1.Length - 1];
            IsOver = AldeRen.ChkLastOutScreen.Chk500(V2Temp);
        }
        #endregion

    }
}
