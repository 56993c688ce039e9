/*
 * Wraps a single bullet object of the same name from the Blt namespace and runs it through the
 * shared controller frame. That frame covers storm collection and drawing once boss HP is zero,
 * bomb-field collection, bullet drawing while the bullet timer runs, and IsOver when a timer ends.
 * Only the first entry of the bullet's m array is ever checked, both for storms and for leaving
 * the screen.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl.P2_Blt02_1
{
    public class Blt1_LToR : BltBase, IBlt
    {
        /// <summary>
        /// Created once in the constructor with the given speeds; Init re-initialises it after
        /// BaseInit.
        /// </summary>
        public global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1.Blt1_LToR blt;

        public Blt1_LToR(float _spdX, float _spdY)
        {
            blt = new global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1.Blt1_LToR(_spdX, _spdY);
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
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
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

        /// <summary>
        /// Returns without adding when the bullet, its m array or m[0] is missing, or when m[0].p.X
        /// is 9999. Otherwise m[0].p is added to _listP at most once, guarded by its IsStorm flag.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) { return; }
            if (blt.m == null) { return; }
            if (blt.m[0] == null) { return; }
            if (blt.m[0].p.X == 9999) { return; }

            float distX = MathHelper.Distance(blt.m[0].p.X, _pos.X);
            float distY = MathHelper.Distance(blt.m[0].p.Y, _pos.Y);
            if (!blt.m[0].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.m[0].p);
                blt.m[0].IsStorm = true;
            }
        }

        // Draw_NoHp0_IsLastOutScreen
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) { return; }
            if (blt.m == null) { return; }
            if (blt.m[0] == null) { return; }
            if (blt.m[0].p.X == 9999) { return; }

            IsLastChk(blt.m[0].p);
        }
    }
}
