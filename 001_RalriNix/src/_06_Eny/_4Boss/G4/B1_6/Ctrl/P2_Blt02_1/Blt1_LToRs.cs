/*
 * Controls a bullet made of several groups, each with its own m array. Draw follows the same frame
 * sequence as the other controllers: storm and breakFA once boss HP is zero, bomb-field
 * collection, drawing while the bullet timer runs, and IsOver when a timer ends. Storm collection
 * walks every entry of every group. The out-of-screen check looks only at the last entry of the
 * last group.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl.P2_Blt02_1
{
    public class Blt1_LToRs : BltBase, IBlt
    {
        public global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1.Blt1_LToRs blt;

        public Blt1_LToRs(float _spdX, float _spdY)
        {
            blt = new global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1.Blt1_LToRs(_spdX, _spdY);
		}

		public void Init()
        {
            BaseInit();
            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) { return; }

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

            if (MovTimeHlp.IsBeginDefenseField(
                Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
            {
                IsOver = true;
            }

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
            {
                IsOver = true;
            }
        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) { return; }
            if (blt.list == null) { return; }
            // Walks groups in list order and entries in m order, skipping any whose p.X is 9999.
            // For example, two groups of three entries are visited from 0,0 to 0,2 and then from
            // 1,0 to 1,2. Only blt and list are null-checked here, not list[c] or its m array.
            for (int c = 0; c < blt.list.Length; c++)
            for (int b = 0; b < blt.list[c].m.Length; b++)
            {
                if (blt.list[c].m[b].p.X != 9999)
                {
                    float distX = MathHelper.Distance(blt.list[c].m[b].p.X, _pos.X);
                    float distY = MathHelper.Distance(blt.list[c].m[b].p.Y, _pos.Y);
                    if (!blt.list[c].m[b].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.list[c].m[b].p);
                        blt.list[c].m[b].IsStorm = true;
                    }
                }
            }
        }

        // Draw_NoHp0_IsLastOutScreen
        int tmpX;
        /// <summary>
        /// tmpX and tmpY hold the index of the last group and of the last entry in that group; both
        /// are recomputed on each call.
        /// </summary>
        int tmpY;
        /// <summary>
        /// With three groups of five entries, tmpX is 2 and tmpY is 4, so list[2].m[4] is checked.
        /// An empty list or an empty last group would give an index of -1, so at least one entry is
        /// expected.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) { return; }
            if (blt.list == null) { return; }

            tmpX = blt.list.Length - 1;
            tmpY = blt.list[tmpX].m.Length - 1;

            if (blt.list[tmpX].m[tmpY] == null) { return; }
            if (blt.list[tmpX].m[tmpY].p.X == 9999) { return; }

            IsLastChk(blt.list[tmpX].m[tmpY].p);
        }
    }
}
