/*
 * Controls a boss attack of four BltMov012_1 emitters placed at fixed offsets around the enemy.
 * Before HP zero, each frame sets IsOver from ChkLastOutScreen.Chk500 applied to blt1's last
 * bullet. At HP zero it gathers nearby bullets into storm.StormPos once, then draws the storm and
 * breakFA effects while two timers run, and either timer reaching its limit sets IsOver. When a
 * bomb's defense field begins, bullets near the player are gathered into storm.BombPos, and the
 * IsStorm flags keep any bullet from being listed twice.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt2;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl
{
    public class P1_Blt2 : BltBase, IBlt
    {
        /// <summary>
        /// The emitters are created with the object and set up by Init; blt1 alone decides how many
        /// slots are scanned and when the pattern has left the screen.
        /// </summary>
        BltMov012_1 blt1 = new BltMov012_1();
        BltMov012_1 blt2 = new BltMov012_1();
        BltMov012_1 blt3 = new BltMov012_1();
        BltMov012_1 blt4 = new BltMov012_1();

        /// <summary>
        /// Firing points, recomputed from the enemy position on every frame in which bullets are
        /// still drawn.
        /// </summary>
        public Vector2 pos1 = new Vector2();
        public Vector2 pos2 = new Vector2();
        public Vector2 pos3 = new Vector2();
        public Vector2 pos4 = new Vector2();

        public P1_Blt2() {}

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
            
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                // Offsets are scaled by Res.W and Res.H; e.g. an enemy at (200, 300) with both
                // scales at 1 gives (157, 246), (274, 246), (165, 305) and (274, 305).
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

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }


        /// <summary>
        /// Loops e up to blt1.BNum for all four emitters, so blt2 to blt4 need at least that many
        /// RealPos1 entries; only blt1 and its RealPos1 are null-checked, and an entry whose
        /// RealPos1 X is 9999f is skipped.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt1 == null) return;
            if (blt1.RealPos1 == null) return;

            for (int e = 0; e < blt1.BNum; e++)
            {
                if (blt1.RealPos1[e].X != 9999f)
                    Draw_Hp0_StormColl_Sub(blt1, _pos, e, _listP, _dist);
                if (blt2.RealPos1[e].X != 9999f)
                    Draw_Hp0_StormColl_Sub(blt2, _pos, e, _listP, _dist);
                if (blt3.RealPos1[e].X != 9999f)
                    Draw_Hp0_StormColl_Sub(blt3, _pos, e, _listP, _dist);
                if (blt4.RealPos1[e].X != 9999f)
                    Draw_Hp0_StormColl_Sub(blt4, _pos, e, _listP, _dist);
            }
        }

        /// <summary>
        /// Tests RealPos1, RealPos2 and RealPos3 at index i, each against its own IsStorm flag, so
        /// each of the three can be caught once; the 9999f test on RealPos1[i] by the caller gates
        /// all three.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(BltMov012_1 _blt, Vector2 _enyPos, int i, List<Vector2> _listP,float _dist)
        {
            distX = MathHelper.Distance(_blt.RealPos1[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.RealPos1[i].Y, _enyPos.Y);
            if (!_blt.IsStorm1[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.RealPos1[i]);
                _blt.IsStorm1[i] = true;
            }

            distX = MathHelper.Distance(_blt.RealPos2[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.RealPos2[i].Y, _enyPos.Y);
            if (!_blt.IsStorm2[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.RealPos2[i]);
                _blt.IsStorm2[i] = true;
            }

            distX = MathHelper.Distance(_blt.RealPos3[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.RealPos3[i].Y, _enyPos.Y);
            if (!_blt.IsStorm3[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.RealPos3[i]);
                _blt.IsStorm3[i] = true;
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            // IsOver takes the Chk500 result for the last RealPos1 entry of blt1, so when it is
            // true the next Draw call returns at once.
            V2Temp = blt1.RealPos1[blt1.RealPos1.Length - 1];
            IsOver = AldeRen.ChkLastOutScreen.Chk500(V2Temp);
        }
    }
}
