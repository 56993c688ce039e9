/*
 * Runs a boss bullet pattern made of six moving bullet groups: three BltMov024_CenterToR and three
 * BltMov024_CenterToL. The constructor builds the groups once, and Init resets them. Draw is
 * called every frame. While the enemy lives, the pattern ends once the first bullet of bltR_1
 * passes the Chk500 off-screen test. After HP reaches zero, bullets near the enemy are gathered
 * into storm positions once, then two death timers advance until either reaches its limit and sets
 * IsOver. A bomb defense field can also collect bullets near the player, and each collected bullet
 * is flagged IsStorm so it yields one gem.
 */
using System.Collections.Generic;
using RalriNix._06_Eny;
using RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt.Blt1.Blt1;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Ctrl
{
    public class Blt1_RadianBase2 : BltBase, IBlt
    {
        public const float fSoundDelayLmt = 0.2f; 

        /// <summary>
        /// Starts at 0.15, but Init overwrites it with 0.025, so any read after Init sees the
        /// smaller value.
        /// </summary>
        public float fSoundDelay = 0.15f;
        private const int count = 7;

        /// <summary>
        /// The three right-moving groups differ only in their first constructor argument: 0, 160
        /// and 320, a step of 160.
        /// </summary>
        private BltMov024_CenterToR bltR_1;
        private BltMov024_CenterToR bltR_2;
        private BltMov024_CenterToR bltR_3;
        /// <summary>
        /// Each offset is the zero vector scaled by AldeRen.Res.V2, which stays zero, so every
        /// group is drawn at the enemy position itself.
        /// </summary>
        private Vector2 v2AmendR_1;
        private Vector2 v2AmendR_2;
        private Vector2 v2AmendR_3;

        /// <summary>
        /// The left groups start at 1799, 1639 and 1479, stepping down by the same 160 that the
        /// right groups step up by.
        /// </summary>
        private BltMov024_CenterToL bltL_1;
        private BltMov024_CenterToL bltL_2;
        private BltMov024_CenterToL bltL_3;
        private Vector2 v2AmendL_1;
        private Vector2 v2AmendL_2;
        private Vector2 v2AmendL_3;

        /// <summary>
        /// count and _ranPosPrm pass unchanged to all six groups; inside this body the parameter
        /// count hides the class constant of the same name.
        /// </summary>
        public Blt1_RadianBase2(int count, float _ranPosPrm)
        {
            bltR_1 = new BltMov024_CenterToR(0, count, _ranPosPrm);
            bltR_2 = new BltMov024_CenterToR(160, count, _ranPosPrm);
            bltR_3 = new BltMov024_CenterToR(320, count, _ranPosPrm);
            v2AmendR_1 = new Vector2(0, 0) * AldeRen.Res.V2;
            v2AmendR_2 = new Vector2(0, 0) * AldeRen.Res.V2;
            v2AmendR_3 = new Vector2(0, 0) * AldeRen.Res.V2;

            bltL_1 = new BltMov024_CenterToL(1799, count, _ranPosPrm);
            bltL_2 = new BltMov024_CenterToL(1639, count, _ranPosPrm);
            bltL_3 = new BltMov024_CenterToL(1479, count, _ranPosPrm);
            v2AmendL_1 = new Vector2(0, 0) * AldeRen.Res.V2;
            v2AmendL_2 = new Vector2(0, 0) * AldeRen.Res.V2;
            v2AmendL_3 = new Vector2(0, 0) * AldeRen.Res.V2;
        }

        /// <summary>
        /// BaseInit resets the shared BltBase state (timers, storm, breakFA) before each of the six
        /// groups resets itself.
        /// </summary>
        public void Init()
        {
            BaseInit();

            fSoundDelay  = 0.025f;
            bltR_1.Init();
            bltR_2.Init();
            bltR_3.Init();

            bltL_1.Init();
            bltL_2.Init();
            bltL_3.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once IsOver is set, Draw returns at once, so nothing more is drawn, timed or
            // collected.
            if (IsOver) return;
            if (_isHp0)
            {
                #region storm
                // On the first zero-HP frame, bullets within Storm_Big2 of the enemy are copied
                // into storm.StormPos and handed to breakFA; IsLoadPos makes this happen just
                // once, and later frames only animate storm and breakFA.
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
                #endregion

                // Both timers grow by the frame's elapsed time TElps, and each stops growing once
                // it reaches its limit.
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
                // While alive, IsOver is recomputed from the off-screen test on every frame.
                Draw_NoHp0_IsLastOutScreen();
            }

            // This check runs whether or not HP is zero; it centres on the player's PReal, uses
            // the smaller Storm_Small radius and collects into storm.BombPos.
            if (
AldeRen.MovTimeHlp.IsBeginDefenseField( Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                bltR_1.Draw(_enyPos + v2AmendR_1, _isHp0);
                bltR_2.Draw(_enyPos + v2AmendR_2, _isHp0);
                bltR_3.Draw(_enyPos + v2AmendR_3, _isHp0);

                bltL_1.Draw(_enyPos + v2AmendR_1, _isHp0);
                bltL_2.Draw(_enyPos + v2AmendR_2, _isHp0);
                bltL_3.Draw(_enyPos + v2AmendR_3, _isHp0);
            }

            // Either limit ends the pattern: if the bullet timer hits its limit first, the next
            // Draw returns early, so the storm animation stops too.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Index i runs over bltR_1's hlp length but reads the same index from all six groups, so
        /// every group needs at least that many hlp entries. Bullets already flagged IsStorm are
        /// skipped, so each gives one position and one gem at most.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _enyPos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (bltR_1 == null) return;

            for (int i = 0; i < bltR_1.baseClass.hlp.Length; i++)
            {
                #region substance
                // The distances are per axis, e.g. a bullet at (100, 50) and a centre at (130, 10)
                // give distX 30 and distY 40 for IsInStorm to judge against _dist.
                distX = MathHelper.Distance(bltR_1.baseClass.hlp[i].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(bltR_1.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!bltR_1.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(bltR_1.baseClass.hlp[i].Pos);
                    bltR_1.baseClass.hlp[i].IsStorm = true;
                    Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(bltR_2.baseClass.hlp[i].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(bltR_2.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!bltR_2.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(bltR_2.baseClass.hlp[i].Pos);
                    bltR_2.baseClass.hlp[i].IsStorm = true;
                    Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(bltR_3.baseClass.hlp[i].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(bltR_3.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!bltR_3.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(bltR_3.baseClass.hlp[i].Pos);
                    bltR_3.baseClass.hlp[i].IsStorm = true;
                    Game1.score.AddGem(1);
                }
                #endregion substance

                #region substance
                distX = MathHelper.Distance(bltL_1.baseClass.hlp[i].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(bltL_1.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!bltL_1.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(bltL_1.baseClass.hlp[i].Pos);
                    bltL_1.baseClass.hlp[i].IsStorm = true;
                    Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(bltL_2.baseClass.hlp[i].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(bltL_2.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!bltL_2.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(bltL_2.baseClass.hlp[i].Pos);
                    bltL_2.baseClass.hlp[i].IsStorm = true;
                    Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(bltL_3.baseClass.hlp[i].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(bltL_3.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!bltL_3.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(bltL_3.baseClass.hlp[i].Pos);
                    bltL_3.baseClass.hlp[i].IsStorm = true;
                    Game1.score.AddGem(1);
                }
                #endregion
            }
        }

        /// <summary>
        /// The first bullet of bltR_1 serves as the marker; a null group, array or element leaves
        /// IsOver unchanged, otherwise IsOver takes the Chk500 result directly.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (bltR_1 == null) return;
            if (bltR_1.baseClass.hlp == null) return;
            if (bltR_1.baseClass.hlp[0] == null) return;
            V2Temp = bltR_1.baseClass.hlp[0].Pos;
            IsOver = AldeRen.ChkLastOutScreen.Chk500(V2Temp);
        }
    }
}
