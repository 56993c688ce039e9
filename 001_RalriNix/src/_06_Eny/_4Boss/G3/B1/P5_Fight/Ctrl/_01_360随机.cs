/*
 * Controls one bullet pattern across its life and decides when it is over. Each Draw either, after
 * the enemy's HP hits zero, gathers the bullets near the enemy into a storm once and then plays
 * that storm while two timers run out, or, while the enemy lives, watches the grid's last bullet
 * for leaving the screen. A started bomb also gathers bullets near the player. Bullets are drawn
 * until the bullet timer reaches its limit.
 */
using Microsoft.Xna.Framework;

using System.Collections.Generic;
using AldeRen;


namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Ctrl
{
    using Blt = RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Blt._01_360随机;
    public class _01_360随机 : BltBase, IBlt
    {
        public Blt blt = new Blt();
        public _01_360随机() { }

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
                // The big-radius gather around the enemy runs only on the first Hp0 frame; its
                // positions become the break effect's list.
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

            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);


            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.RealPos == null) return;
            for (int xi = 0; xi < blt.RealPos.GetLength(0); xi++)
            {
                for (int yi = 0; yi < blt.RealPos.GetLength(1); yi++)
                {
                    // X of 9999 marks an empty slot. IsStorm keeps a bullet from being added or
                    // scored twice; each newly gathered bullet adds one gem.
                    if (blt.RealPos[xi, yi].X == 9999) continue;

                    //同时，还要判断是否碰撞Storm
                    distX = MathHelper.Distance(blt.RealPos[xi, yi].X, _pos.X); distY = MathHelper.Distance(blt.RealPos[xi, yi].Y, _pos.Y);
                    if (!blt.IsStorm[xi, yi] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.RealPos[xi, yi]);
                        blt.IsStorm[xi, yi] = true;
                        Game1.score.AddGem(1);
                    }
                }
            }
        }
        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.RealPos == null) return;

            // Only the grid's last cell is checked, so the pattern ends when that bullet passes
            // Chk200's bound; while it is still 9999 nothing changes.
            V2Temp = blt.RealPos[blt.RealPos.GetLength(0) - 1, blt.RealPos.GetLength(1) - 1];
            if (V2Temp.X == 9999) return;

            IsOver = ChkLastOutScreen.Chk200(V2Temp);
        }
    }
}
