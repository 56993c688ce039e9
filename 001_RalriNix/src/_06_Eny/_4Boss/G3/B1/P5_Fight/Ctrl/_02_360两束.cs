/*
 * Same life cycle as the 360 random controller, but its bullets sit in three stores: two grids,
 * RealPos1 and RealPos2, and a flat array APos. After the enemy's HP hits zero the storm is
 * gathered once around the enemy, then drawn while the storm timer runs; a started bomb gathers
 * around the player's position. While the enemy lives, the pattern ends when the last cell of
 * RealPos1 passes Chk300's bound; RealPos2 and APos play no part in that test.
 */
using Microsoft.Xna.Framework;

using System.Collections.Generic;
using AldeRen;


namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Ctrl
{
    using Blt = RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Blt._02_360两束;
    public class _02_360两束 : BltBase, IBlt
    {
        public Blt blt = new Blt();
        public _02_360两束() { }

        public void Init()
        {
            BaseInit();
            blt.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once IsOver is true nothing below runs, including the bomb gather.
            if (IsOver) return;


            if (_isHp0)
            {
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big2, storm.StormPos);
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
            else { /*Hp>0消失，要让生效时间不被取消*/          Draw_NoHp0_IsLastOutScreen(); }

            // Runs in both HP states, so bombs keep gathering bullets after Hp0 until IsOver;
            // gathered points go to BombPos, not StormPos.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);


            // Either timer reaching its limit ends the pattern; the bullet timer also stops blt
            // from being drawn.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Returns before any scan if either grid is missing, so APos is only checked when both
            // grids exist.
            if (blt == null) return;
            if (blt.RealPos1 == null) return;
            if (blt.RealPos2 == null) return;

            for (int xi = 0; xi < blt.RealPos1.GetLength(0); xi++)
            {
                for (int yi = 0; yi < blt.RealPos1.GetLength(1); yi++)
                {
                    // X == 9999 marks an empty cell; in-range cells not yet flagged go to the
                    // list, are flagged and score one gem.
                    if (blt.RealPos1[xi, yi].X == 9999) continue;

                    //同时，还要判断是否碰撞Storm
                    distX = MathHelper.Distance(blt.RealPos1[xi, yi].X, _pos.X); distY = MathHelper.Distance(blt.RealPos1[xi, yi].Y, _pos.Y);
                    if (!blt.IsStorm1[xi, yi] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.RealPos1[xi, yi]);
                        blt.IsStorm1[xi, yi] = true;
                        Game1.score.AddGem(1);
                    }
                }
            }

            // RealPos2 is scanned with the same distance test and radius.
            for (int xi = 0; xi < blt.RealPos2.GetLength(0); xi++)
            {
                for (int yi = 0; yi < blt.RealPos2.GetLength(1); yi++)
                {
                    if (blt.RealPos2[xi, yi].X == 9999) continue;

                    //同时，还要判断是否碰撞Storm
                    distX = MathHelper.Distance(blt.RealPos2[xi, yi].X, _pos.X); distY = MathHelper.Distance(blt.RealPos2[xi, yi].Y, _pos.Y);
                    if (IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.RealPos2[xi, yi]);
                        blt.IsStorm2[xi, yi] = true;
                        Game1.score.AddGem(1);
                    }
                }
            }

            // APos is a flat array with its own IsStorm3 flags, checked the same way.
            for (int xi = 0; xi < blt.APos.Length; xi++)
            {
                if (blt.APos[xi].X == 9999) continue;

                //同时，还要判断是否碰撞Storm
                distX = MathHelper.Distance(blt.APos[xi].X, _pos.X); distY = MathHelper.Distance(blt.APos[xi].Y, _pos.Y);
                if (!blt.IsStorm3[xi] && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt.APos[xi]);
                    blt.IsStorm3[xi] = true;
                    Game1.score.AddGem(1);
                }
            }

        }
        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.RealPos1 == null) return;

            V2Temp = blt.RealPos1[blt.RealPos1.GetLength(0) - 1, blt.RealPos1.GetLength(1) - 1];
            if (V2Temp.X == 9999) return;

            IsOver = ChkLastOutScreen.Chk300(V2Temp);
        }
    }
}
