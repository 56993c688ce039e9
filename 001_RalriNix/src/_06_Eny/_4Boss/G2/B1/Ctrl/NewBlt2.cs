/*
 * Runs an attack made of one bullet object with three position arrays, anchored at an offset from
 * the enemy. It follows the same lifecycle as NewBlt1: Init before Draw, an off-screen end while
 * the enemy lives, storm collection on the first frame with HP at zero, then two timers. Each
 * position array has its own IsStorm flag array, read and set at the same index.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

using BltNewBlt2 = RalriNix._06_Eny._4Boss.G2.B1.Blt.NewBlt2;

namespace RalriNix._06_Eny._4Boss.G2.B1.Ctrl
{
    public class NewBlt2 : BltBase , IBlt
    {
        public NewBlt2()
        {
            blt = new BltNewBlt2();
        }
        private BltNewBlt2 blt;
        /// <summary>
        /// The X of this offset is the negative of NewBlt1's X, and Y is the same, so the two
        /// attacks sit mirrored about the enemy's X.
        /// </summary>
        private static Vector2 adj = new Vector2(56f, -15f) * Res.V2;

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
                // The first frame with HP at zero only collects positions; storm and breakFA draw
                // from the next frame on.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    //描画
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

            // Bomb collection fills storm.BombPos using the same flags, so no bullet is added to
            // both lists.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) Draw_Blt(_enyPos, _isHp0);


            // Either timer at its limit ends the attack on this frame.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        private void Draw_Blt(Vector2 _pos, bool _isHp0)
        {
            blt.Draw(_pos + adj, _isHp0);
        }

        /// <summary>
        /// Scans Pos1, Pos2 and Pos3 in that order. In each array, slots with an X of 9999f or
        /// already flagged are skipped; slots that IsInStorm accepts are appended to _listP and
        /// flagged.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;

            for (int i = 0; i < blt.Pos1.Length; i++)
            {
                Vector2 p = blt.Pos1[i];
                if (blt.Pos1[i].X != 9999f)
                {
                    distX = MathHelper.Distance(p.X, _pos.X);
                    distY = MathHelper.Distance(p.Y, _pos.Y);
                    if (!blt.IsStorm1[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos1[i]);
                        blt.IsStorm1[i] = true;
                    }
                }
            }
            for (int i = 0; i < blt.Pos2.Length; i++)
            {
                Vector2 p = blt.Pos2[i];
                if (blt.Pos2[i].X != 9999f)
                {
                    distX = MathHelper.Distance(p.X, _pos.X);
                    distY = MathHelper.Distance(p.Y, _pos.Y);
                    if (!blt.IsStorm2[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos2[i]);
                        blt.IsStorm2[i] = true;
                    }
                }
            }
            for (int i = 0; i < blt.Pos3.Length; i++)
            {
                Vector2 p = blt.Pos3[i];
                if (blt.Pos3[i].X != 9999f)
                {
                    distX = MathHelper.Distance(p.X, _pos.X);
                    distY = MathHelper.Distance(p.Y, _pos.Y);
                    if (!blt.IsStorm3[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos3[i]);
                        blt.IsStorm3[i] = true;
                    }
                }
            }
        }

        /// <summary>
        /// Only the last slot of Pos1 is tested, with Chk300; Pos2 and Pos3 never end the attack.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.Pos1 == null) return;

            V2Temp = blt.Pos1[blt.Pos1.Length - 1];
            if (V2Temp.X != 9999f)
            {
                if (IsOutScr.Chk300(V2Temp)) IsOver = true;
            }
        }
    }
}
