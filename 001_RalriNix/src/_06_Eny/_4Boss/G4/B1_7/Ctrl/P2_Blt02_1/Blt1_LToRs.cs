/*
 * Controls a Blt1_LToRs mover whose bullets sit in list, an array of groups that each hold an m
 * array. Before HP zero, the last bullet of the last group is handed to IsLastChk. At HP zero
 * every bullet is scanned once for storm.StormPos, then the storm and breakFA effects are drawn
 * under two timers, and a bomb defense field scans around the player into storm.BombPos. Either
 * timer reaching its limit sets IsOver.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using RalriNix._06_Eny._4Boss.G4.B1_7.Blt;
using RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P2_Blt02_1;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl.P2_Blt02_1
{
    public class Blt1_LToRs : BltBase, IBlt
    {
        /// <summary>
        /// Fully qualified because, inside this class, the simple name Blt1_LToRs refers to the
        /// controller itself.
        /// </summary>
        public RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P2_Blt02_1.Blt1_LToRs blt;

        /// <summary>
        /// Scratch indexes for the last group and its last bullet, reused by
        /// Draw_NoHp0_IsLastOutScreen.
        /// </summary>
        int tmpX, tmpY;

        public Blt1_LToRs(float _spdX, float _spdY)
        {
            blt = new RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P2_Blt02_1.Blt1_LToRs(_spdX, _spdY);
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

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.list == null) return;
            // Scans every bullet of every group; groups may differ in size because the inner loop
            // uses each group's own m.Length. Entries whose X is 9999f are skipped, and the
            // IsStorm flag keeps a bullet from being listed twice.
            int listLen = blt.list.Length;
            for (int c = 0; c < listLen; c++)
            for (int d = 0; d < blt.list[c].m.Length; d++)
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

        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.list == null) return;

            // Example: with 3 groups whose last holds 8 bullets, tmpX is 2 and tmpY is 7. list
            // needs at least one group whose m holds at least one bullet, or an index of -1
            // results.
            tmpX = blt.list.Length - 1;
            tmpY = blt.list[tmpX].m.Length - 1;
            if (blt.list[tmpX].m[tmpY] == null) return;
            if (blt.list[tmpX].m[tmpY].p.X == 9999f) return;
            IsLastChk(blt.list[tmpX].m[tmpY].p);
        }
    }
}
