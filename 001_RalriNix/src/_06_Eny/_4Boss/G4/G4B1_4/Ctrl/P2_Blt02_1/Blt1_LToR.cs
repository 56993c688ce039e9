/*
 * Wraps one Blt1_LToR bullet model, built with the given X and Y speeds, in the shared per-frame
 * controller flow: zero-HP storm gathering, bomb gathering near the player, the two counters and
 * drawing. Only the model's first entry m[0] is used, both for the storm and bomb scans and for
 * the above-zero-HP check that passes it to the base IsLastChk.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
using Blt1_LToR_M = RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt02_1.Blt1_LToR;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl.P2_Blt02_1
{
    public class Blt1_LToR : BltBase, IBlt
    {
        public Blt1_LToR_M blt;

        /// <summary>
        /// The speeds go straight to the model; Init must still run before Draw.
        /// </summary>
        public Blt1_LToR(float _spdX, float _spdY)
        {
            blt = new Blt1_LToR_M(_spdX, _spdY);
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
                // The model draws itself from the boss position; no offset is applied here.
                blt.Draw(_enyPos, _isHp0);
            }

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }

        #region private

        /// <summary>
        /// Looks only at m[0]. It is skipped when its X is 9999 or it is already flagged IsStorm;
        /// otherwise it is added when within _dist of _pos.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.m == null) return;
            if (blt.m[0] == null) return;
            
            if (blt.m[0].p.X == 9999) return;

            distX = MathHelper.Distance(blt.m[0].p.X, _pos.X);
            distY = MathHelper.Distance(blt.m[0].p.Y, _pos.Y);

            if (!blt.m[0].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.m[0].p);
                blt.m[0].IsStorm = true;
            }
        }
        
        /// <summary>
        /// Uses the same guards as the scan, so IsLastChk is never given a position whose X is
        /// 9999.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.m == null) return;
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999) return;

            IsLastChk(blt.m[0].p);
        }

        #endregion
    }
}
