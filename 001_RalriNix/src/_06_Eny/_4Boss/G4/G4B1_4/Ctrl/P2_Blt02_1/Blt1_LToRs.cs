/*
 * Wraps the Blt1_LToRs model, built with the given X and Y speeds, which keeps a set of groups in
 * list, each with its own m entries. Draw runs the shared controller sequence each frame: a
 * one-time storm gather near the boss on zero HP, bomb gathering near the player, the two
 * counters, and model drawing while the bullet counter is under its limit. The scans visit every
 * entry of every group. The out-of-screen check looks only at the last entry of the last group and
 * hands it to the base IsLastChk.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
using Blt1_LToRs_M = RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt02_1.Blt1_LToRs;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl.P2_Blt02_1
{
    public class Blt1_LToRs: BltBase, IBlt
    {
        public Blt1_LToRs_M blt;
        /// <summary>
        /// Scratch indices for the last group and its last entry, rewritten on each frame above
        /// zero HP.
        /// </summary>
        int tmpX;
        int tmpY;

        public Blt1_LToRs(float _spdX, float _spdY)
        {
            blt = new Blt1_LToRs_M(_spdX, _spdY);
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
                blt.Draw(_enyPos, _isHp0);
            }

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }

        #region private
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.list == null) return;
            
            // Each entry's IsStorm flag stops it from being listed twice, whether the storm scan
            // or the bomb scan catches it first; entries whose X is 9999 are skipped.
            for (int i = 0; i < blt.list.Length; i++)
            {
                for (int j = 0; j < blt.list[i].m.Length; j++)
                {
                    if (blt.list[i].m[j].p.X != 9999)
                    {
                        distX = MathHelper.Distance(blt.list[i].m[j].p.X, _pos.X);
                        distY = MathHelper.Distance(blt.list[i].m[j].p.Y, _pos.Y);

                        if (!blt.list[i].m[j].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.list[i].m[j].p);
                            blt.list[i].m[j].IsStorm = true;
                        }
                    }
                }
            }
        }
        
        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.list == null) return;

            // Expects list and its last group's m to be non-empty, since a Length of 0 gives index
            // -1 and the access throws. For example, 4 groups of 6 entries checks list[3].m[5].
            tmpX = blt.list.Length - 1;
            tmpY = blt.list[tmpX].m.Length - 1;

            if (blt.list[tmpX].m[tmpY] == null) return;
            if (blt.list[tmpX].m[tmpY].p.X == 9999) return;

            IsLastChk(blt.list[tmpX].m[tmpY].p);
        }
        #endregion
    }
}
