/*
 * Provides the left-to-right counterparts: Blt2_LToR controls a pattern of one bullet and
 * Blt2_LToRs a pattern of several groups. Each is built from the X and Y speeds handed to its
 * constructor. Every frame, Draw either runs the zero-HP sequence or passes the pattern's last
 * bullet to IsLastChk. The zero-HP sequence gathers nearby bullets into storm.StormPos and then
 * draws storm and breakFA. Draw then runs the bomb sweep and draws blt until a timer reaches its
 * limit. Every sweep checks and sets the same IsStorm flags, so a bullet taken by one sweep is not
 * collected by another.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

using RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl.P2_Blt02_1
{
    public class Blt2_LToR : BltBase, IBlt
    {
        /// <summary>
        /// Assigned only in the constructor; the null checks in the helpers return early if it is
        /// unset.
        /// </summary>
        public global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1.Blt2_LToR blt;
        public Blt2_LToR(float _spdX, float _spdY)
        {
            blt = new global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1.Blt2_LToR(_spdX, _spdY);
        }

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
                // The sweep runs while IsLoadPos is false and then sets it true, so storm and
                // breakFA are drawn from the following frame on, while storm's timer is below its
                // limit.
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
                // Both timers advance by the same TElps but are compared with separate limits, so
                // the one that reaches its limit first sets IsOver.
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

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Checks only m[0]; with an X of 9999f, the entry is left out of both the distance test
        /// and the list.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.m == null) return;
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;

            distX = MathHelper.Distance(blt.m[0].p.X, _pos.X);
            distY = MathHelper.Distance(blt.m[0].p.Y, _pos.Y);
            if (!blt.m[0].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.m[0].p);
                blt.m[0].IsStorm = true;
            }
        }

        /// <summary>
        /// Gives IsLastChk the single bullet's position, but only when m[0] exists and its X
        /// differs from 9999f.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.m == null) return;
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;

            IsLastChk(blt.m[0].p);
        }
    }
    public class Blt2_LToRs : BltBase, IBlt
    {
        public global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1.Blt2_LToRs blt;
        /// <summary>
        /// Scratch indices reused by Draw_NoHp0_IsLastOutScreen each frame.
        /// </summary>
        int tmpX, tmpY;
        public Blt2_LToRs(float _spdX, float _spdY)
        {
            blt = new global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1.Blt2_LToRs(_spdX, _spdY);
        }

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

            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.list == null) return;

            // Each entry is tested with per-axis distances to _pos; for example, a bullet at (100,
            // 50) against a player at (90, 70) gives distX 10 and distY 20, which IsInStorm
            // compares with _dist.
            for (int e = 0; e < blt.list.Length; e++)
            {
                for (int i = 0; i < blt.list[e].m.Length; i++)
                    if (blt.list[e].m[i].p.X != 9999f)
                    {
                        distX = MathHelper.Distance(blt.list[e].m[i].p.X, _pos.X);
                        distY = MathHelper.Distance(blt.list[e].m[i].p.Y, _pos.Y);
                        if (!blt.list[e].m[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.list[e].m[i].p);
                            blt.list[e].m[i].IsStorm = true;
                        }
                    }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.list == null) return;

            // Length minus one on both levels selects the final bullet of the final group, the one
            // passed to IsLastChk.
            tmpX = blt.list.Length - 1;
            tmpY = blt.list[tmpX].m.Length - 1;
            if (blt.list[tmpX].m[tmpY] == null) return;
            if (blt.list[tmpX].m[tmpY].p.X == 9999f) return;

            IsLastChk(blt.list[tmpX].m[tmpY].p);
        }
    }
}
