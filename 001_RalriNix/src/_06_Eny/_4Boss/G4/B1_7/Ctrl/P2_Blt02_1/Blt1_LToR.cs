/*
 * Wraps one Blt1_LToR bullet mover in the shared controller frame flow. Before HP zero the mover's
 * first bullet is passed to IsLastChk. At HP zero that bullet is gathered once into storm.StormPos
 * if it is near the enemy, then the storm and breakFA effects are drawn, and a bomb defense field
 * gathers it near the player into storm.BombPos. Either BltBase timer reaching its limit sets
 * IsOver, after which Draw does nothing.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

using RalriNix._06_Eny._4Boss.G4.B1_7.Blt;
using RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P2_Blt02_1;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl.P2_Blt02_1
{
    public class Blt1_LToR : BltBase, IBlt
    {
        /// <summary>
        /// Written with its full namespace because, inside this class, the simple name Blt1_LToR
        /// refers to this controller class rather than the mover.
        /// </summary>
        public RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P2_Blt02_1.Blt1_LToR blt;

        public Blt1_LToR(float _spdX, float _spdY)
        {
            // The speeds go straight to the mover, which Init later sets up through blt.Init.
            blt = new RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P2_Blt02_1.Blt1_LToR(_spdX, _spdY);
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
                {   //中心座標からの円。
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    //着弾エフェクト用に、弾が重複しないようにしている座標リストをコピー。
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {   //実描画と弾除去。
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
            {   //画面外に出たかの判定用。
                Draw_NoHp0_IsLastOutScreen();
            }

            if (AldeRen.MovTimeHlp.IsBeginDefenseField(
                Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }

        /// <summary>
        /// Only m[0] is examined; the guards return early when the mover, its array or its first
        /// element is missing, or when that element's X is 9999f.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.m == null) return;
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;

            distX = MathHelper.Distance(blt.m[0].p.X, _pos.X);
            distY = MathHelper.Distance(blt.m[0].p.Y, _pos.Y);
            // IsStorm is set after adding, so a later bomb or HP-zero gathering does not list this
            // bullet again.
            if (!blt.m[0].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.m[0].p);
                blt.m[0].IsStorm = true;
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.m == null) return;
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;
            // The first element's position is the only one checked, so it alone decides for the
            // whole mover.
            IsLastChk(blt.m[0].p);
        }
    }
}
