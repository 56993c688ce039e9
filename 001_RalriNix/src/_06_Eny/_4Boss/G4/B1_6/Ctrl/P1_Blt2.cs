/*
 * Drives a boss pattern of four BltMov012_1 emitters placed at fixed offsets around the boss, all
 * redrawn every frame. Draw follows the same frame sequence as the other controllers: the HP-zero
 * storm and breakFA setup, the bomb-field collection, bullet drawing while the bullet timer runs,
 * and IsOver once a timer ends. While the boss is alive, the pattern can also end when
 * ChkLastOutScreen.Chk500 accepts the last entry of blt1's RealPos1.
 */
using RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P1_Blt2;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl
{
    public class P1_Blt2 : BltBase, IBlt
    {
        BltMov012_1 blt1 = new BltMov012_1();
        BltMov012_1 blt2 = new BltMov012_1();
        BltMov012_1 blt3 = new BltMov012_1();
        BltMov012_1 blt4 = new BltMov012_1();

        /// <summary>
        /// The emitter points are public fields, overwritten from the boss position on every frame
        /// that bullets are drawn.
        /// </summary>
        public Vector2 pos1 = new Vector2();
        public Vector2 pos2 = new Vector2();
        public Vector2 pos3 = new Vector2();
        public Vector2 pos4 = new Vector2();

        public P1_Blt2()
		{
		}

        /// <summary>
        /// BaseInit runs before the four emitters are initialised.
        /// </summary>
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
            {
                // Offsets are scaled by Res.W and Res.H. With _enyPos (400, 300) and both scales
                // 1, the points are (357, 246), (474, 246), (365, 305) and (474, 305).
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
            {
                IsOver = true;
            }

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
            {
                IsOver = true;
            }
        }

        /// <summary>
        /// The loop count comes from blt1.BNum, and the same index m is used on all four emitters,
        /// so each needs at least BNum entries in RealPos1. Only blt1 and its RealPos1 are
        /// null-checked. An index is passed on only when that emitter's RealPos1 X is not 9999.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt1 == null) { return; }
            if (blt1.RealPos1 == null) { return; }

            for (int m = 0; m < blt1.BNum; m++)
            {
                if (blt1.RealPos1[m].X != 9999)
                    Draw_Hp0_StormColl_Sub(blt1, _pos, m, _listP, _dist);
                if (blt2.RealPos1[m].X != 9999)
                    Draw_Hp0_StormColl_Sub(blt2, _pos, m, _listP, _dist);
                if (blt3.RealPos1[m].X != 9999)
                    Draw_Hp0_StormColl_Sub(blt3, _pos, m, _listP, _dist);
                if (blt4.RealPos1[m].X != 9999)
                    Draw_Hp0_StormColl_Sub(blt4, _pos, m, _listP, _dist);
            }
        }

        /// <summary>
        /// Tests the three position streams RealPos1 to RealPos3 at index i against _dist, each
        /// with its own IsStorm flag, and adds each match once. The caller checks only RealPos1's X
        /// against 9999, so the other two streams are tested whenever the first is live.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(BltMov012_1 _blt, Vector2 _enyPos, int i, System.Collections.Generic.List<Vector2> _listP, float _dist)
        {
            float distX = MathHelper.Distance(_blt.RealPos1[i].X, _enyPos.X);
            float distY = MathHelper.Distance(_blt.RealPos1[i].Y, _enyPos.Y);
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
        /// Assigns IsOver directly from the check on blt1's last RealPos1 entry, so only blt1
        /// decides whether the pattern ends this way; blt2 to blt4 are not consulted.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = blt1.RealPos1[blt1.RealPos1.Length - 1];
            IsOver = ChkLastOutScreen.Chk500(V2Temp);
        }
    }
}
