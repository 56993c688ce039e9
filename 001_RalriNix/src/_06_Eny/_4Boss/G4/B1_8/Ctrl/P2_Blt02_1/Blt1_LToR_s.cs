/*
 * Wraps two bullet movers built from X and Y speeds: one whose bullet is read from m[0], and one
 * holding a list of groups, each with its own m array. Both controllers share the same lifecycle.
 * Init resets the base state and the mover. Draw then runs the HP-zero countdown or the
 * last-bullet check, collects bullets near a starting bomb into BombPos, draws the mover, and sets
 * IsOver once a counter limit is reached. Positions whose X equals 9999 are never collected or
 * checked.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1
{
    public class Blt1_LToR : BltBase, IBlt
    {
        public Blt.P2_Blt02_1.Blt1_LToR blt;
        /// <summary>
        /// The speeds are passed straight to the mover; the controller keeps no motion state of its
        /// own.
        /// </summary>
        public Blt1_LToR(float _spdX, float _spdY)
        {
                blt = new Blt.P2_Blt02_1.Blt1_LToR(_spdX, _spdY);
                

        }
        public void Init()
        {
            base.BaseInit();
            blt.Init();
        }
            /// <summary>
            /// On the first HP-zero frame only m[0] can join StormPos; after that, the storm
            /// effects draw until the storm counter reaches its limit.
            /// </summary>
            public void Draw(Vector2 _enyPos, bool _isHp0)
            {
                if (this.IsOver) return;
                if (_isHp0)
                {
                    if (!this.storm.IsLoadPos)
                    {
                        Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, this.storm.StormPos);
                        this.breakFA.ListPos = this.storm.StormPos;
                        this.storm.IsLoadPos = true;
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
                    Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, this.storm.BombPos);
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                    blt.Draw(_enyPos, _isHp0);
                if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
                if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
            }
            /// <summary>
            /// Only the bullet m[0] is considered. The chain of early returns covers a null mover,
            /// a null array, a null element and a 9999 X before any distance is computed.
            /// </summary>
            void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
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
            /// Hands the position of m[0] to the inherited IsLastChk, skipping the call when the
            /// bullet is absent or its X is 9999.
            /// </summary>
            void Draw_NoHp0_IsLastOutScreen()
            {
                if (blt == null) return;
                if (blt.m == null) return;
                if (blt.m[0] == null) return;
                if (blt.m[0].p.X == 9999f) return;
                IsLastChk(blt.m[0].p);
            }
    }
    /// <summary>
    /// In this variant, every element of every group's m array takes part in the radius collection.
    /// </summary>
    public class Blt1_LToRs : BltBase, IBlt
    {
        public Blt.P2_Blt02_1.Blt1_LToRs blt;
        public Blt1_LToRs(float _spdX, float _spdY)
        {
            blt = new Blt.P2_Blt02_1.Blt1_LToRs(_spdX, _spdY);
        }
        public void Init()
        {
            base.BaseInit();
            blt.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (this.IsOver) return;
            if (_isHp0)
            {
                if (!this.storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, this.storm.StormPos);
                    this.breakFA.ListPos = this.storm.StormPos;
                    this.storm.IsLoadPos = true;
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
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, this.storm.BombPos);
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.list == null) return;

            // Groups may differ in length, since the inner bound comes from each group's own m
            // array. Each hit sets that bullet's IsStorm, so a bullet caught by the bomb sweep is
            // not added to StormPos later.
            for (int c = 0; c < blt.list.Length; c++)
                for (int d = 0; d < blt.list[c].m.Length; d++)
                {
                    if (blt.list[c].m[d].p.X != 9999f)
                    {
                        distX = MathHelper.Distance(blt.list[c].m[d].p.X, _pos.X);
                        distY = MathHelper.Distance(blt.list[c].m[d].p.Y, _pos.Y);
                        if (!blt.list[c].m[d].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.list[c].m[d].p);
                            blt.list[c].m[d].IsStorm = true;
                        }
                    }
                }
        }
        /// <summary>
        /// Indices of the last group and of its last bullet, refreshed on each check.
        /// </summary>
        int tmpX;
        int tmpY;
        /// <summary>
        /// Checks only the final bullet of the final group. Example: with a list of length 4 whose
        /// last group has 6 bullets, tmpX is 3 and tmpY is 5, and list[3].m[5] goes to IsLastChk.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.list == null) return;
            tmpX = blt.list.Length - 1;
            tmpY = blt.list[tmpX].m.Length - 1;
            if (blt.list[tmpX].m[tmpY] == null) return;
            if (blt.list[tmpX].m[tmpY].p.X == 9999f) return;
            IsLastChk(blt.list[tmpX].m[tmpY].p);
        }
    }
}
