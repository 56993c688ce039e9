/*
 * Drives one radial volley made of three groups moving right and three moving left, each a
 * BltMov024 controller built from a start value, a bullet count and a random-position parameter.
 * Init must run before Draw, so that base state and all six groups are reset. While the boss
 * lives, Draw ends the volley once the first bullet of the first right group leaves the screen.
 * Once HP is zero, Draw turns every bullet near the boss into a storm position and a gem, then
 * plays the storm and break effects until a BltBase timer reaches its limit and sets IsOver. A
 * bomb defence field runs the same sweep around the player.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
using ContentSys.ContentCtrl;







using RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt.Blt1.Blt1;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Ctrl
{
    #region 型
    public class Blt1_RadianBase1 : BltBase,IBlt
    {
        #region pub
        public const float fSoundDelayLmt = 0.2f;
        /// <summary>
        /// Starts at 0.15, but Init overwrites it with 0.025, so this initial value holds only
        /// until the first Init.
        /// </summary>
        public float fSoundDelay = 0.15f;


        private const int count = 7;

        private BltMov024_CenterToR bltR_1;
        private BltMov024_CenterToR bltR_2;
        private BltMov024_CenterToR bltR_3;
        private Vector2 v2AmendR_1;
        private Vector2 v2AmendR_2;
        private Vector2 v2AmendR_3;

        private BltMov024_CenterToL bltL_1;
        private BltMov024_CenterToL bltL_2;
        private BltMov024_CenterToL bltL_3;
        private Vector2 v2AmendL_1;
        private Vector2 v2AmendL_2;
        private Vector2 v2AmendL_3;
        #endregion







        /// <summary>
        /// Every group gets the same count and _ranPosPrm. Only the first argument differs,
        /// stepping by 160: 0, 160 and 320 for the right groups, and 1799, 1639 and 1479 for the
        /// left groups.
        /// </summary>
        public Blt1_RadianBase1(int count, float _ranPosPrm)
        {
            bltR_1 = new BltMov024_CenterToR(0,count, _ranPosPrm);
            bltR_2 = new BltMov024_CenterToR(160, count, _ranPosPrm);
            bltR_3 = new BltMov024_CenterToR(320, count, _ranPosPrm);

            // A zero vector times Res.V2 stays zero, so every draw offset starts at (0, 0) and
            // each group draws at the exact position passed to Draw.
            v2AmendR_1 = new Vector2(0f, 0f) * Res.V2;
            v2AmendR_2 = new Vector2(0f, 0f) * Res.V2;
            v2AmendR_3 = new Vector2(0f, 0f) * Res.V2;


            bltL_1 = new BltMov024_CenterToL(1799,count, _ranPosPrm);
            bltL_2 = new BltMov024_CenterToL(1639,count, _ranPosPrm);
            bltL_3 = new BltMov024_CenterToL(1479,count, _ranPosPrm);

            v2AmendL_1 = new Vector2(0f,0f)* Res.V2;
            v2AmendL_2 = new Vector2(0f, 0f)* Res.V2;
            v2AmendL_3 = new Vector2(0f, 0f)* Res.V2;

        }

        /// <summary>
        /// Resets base state through BaseInit, sets the shorter sound delay, then re-initialises
        /// all six groups; calling it again lets an existing instance be reused for a new volley.
        /// </summary>
        public void Init()
        {
            BaseInit();

            fSoundDelay = 0.025f;

            bltR_1.Init();
            bltR_2.Init();
            bltR_3.Init();
            bltL_1.Init();
            bltL_2.Init();
            bltL_3.Init();
        }

        public void Draw(Vector2 _p, bool _isHp0)
        {
            // After IsOver is set, every later call returns here, so nothing is swept, counted or
            // drawn.
            if (IsOver) return;

            #region _isHp0
            if (_isHp0)
            {
                // The close-range sweep runs only on the first HP-zero frame. It fills
                // storm.StormPos, gives that same list to breakFA and sets IsLoadPos, so later
                // frames draw the effects instead of sweeping again.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_p, Game1.Storm_Big2, storm.StormPos);

                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    // The storm and break effects draw each frame while the storm timer is under
                    // its limit; they stop when it reaches the limit, which is also when IsOver is
                    // set below.
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();

                        breakFA.Draw();
                    }
                }

                // Both timers grow by the frame's elapsed time on HP-zero frames only, and each
                // stops growing at its own limit.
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
                // While HP is above zero, ending the volley depends only on whether the leading
                // bullet has gone off screen.
                Draw_NoHp0_IsLastOutScreen();
            }
            #endregion

            // A starting bomb defence field sweeps with the smaller Game1.Storm_Small radius
            // around the player's real position and gathers hits into storm.BombPos; this runs
            // whether or not HP is zero.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin,Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);


            #region isHp0_BltDeadCount
            // Bullets stay drawn during the HP-zero phase until the bullet timer reaches its
            // limit, and each group receives _isHp0 as well.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                bltR_1.Draw(_p + v2AmendR_1, _isHp0);
                bltR_2.Draw(_p + v2AmendR_2, _isHp0);
                bltR_3.Draw(_p + v2AmendR_3, _isHp0);

                bltL_1.Draw(_p + v2AmendR_1, _isHp0);
                bltL_2.Draw(_p + v2AmendR_2, _isHp0);
                bltL_3.Draw(_p + v2AmendR_3, _isHp0);
            }
            #endregion

            #region IsOver
            // Whichever timer reaches its limit first ends the volley.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;

            #endregion

        }
        /// <summary>
        /// Walks index i across all six groups in step, bounded by the length of bltR_1's array, so
        /// every other group must have at least that many entries. A bullet counts only if it is
        /// not yet flagged IsStorm and IsOutScr.IsInStorm accepts its distances for _dist. It is
        /// then added to _listP, flagged and worth one gem. Example: with four bullets in range on
        /// the first call, _listP gains four positions and four gems are added; a repeat call adds
        /// nothing for those four.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _enyPos, float _dist, List<Vector2> _listP)
        {
            if (bltR_1 == null) return;
            for (int i = 0; i < bltR_1.baseClass.hlp.Length; i++)
            {
                #region Up1
                // distX and distY are per-axis absolute differences, kept in inherited fields, and
                // IsInStorm compares them with _dist.
                distX = MathHelper.Distance(bltR_1.baseClass.hlp[i].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(bltR_1.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!bltR_1.baseClass.hlp[i].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(bltR_1.baseClass.hlp[i].Pos);
                    bltR_1.baseClass.hlp[i].IsStorm = true;
                    Game1.score.AddGem(1);
                }
                #endregion
                #region Up2
                distX = MathHelper.Distance(bltR_2.baseClass.hlp[i].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(bltR_2.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!bltR_2.baseClass.hlp[i].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(bltR_2.baseClass.hlp[i].Pos);
                    bltR_2.baseClass.hlp[i].IsStorm = true;
                    Game1.score.AddGem(1);
                }
                #endregion
                #region Up3
                distX = MathHelper.Distance(bltR_3.baseClass.hlp[i].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(bltR_3.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!bltR_3.baseClass.hlp[i].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(bltR_3.baseClass.hlp[i].Pos);
                    bltR_3.baseClass.hlp[i].IsStorm = true;
                    Game1.score.AddGem(1);
                }
                #endregion
                #region Left1
                distX = MathHelper.Distance(bltL_1.baseClass.hlp[i].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(bltL_1.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!bltL_1.baseClass.hlp[i].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(bltL_1.baseClass.hlp[i].Pos);
                    bltL_1.baseClass.hlp[i].IsStorm = true;
                    Game1.score.AddGem(1);
                }
                #endregion
                #region Left2
                distX = MathHelper.Distance(bltL_2.baseClass.hlp[i].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(bltL_2.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!bltL_2.baseClass.hlp[i].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(bltL_2.baseClass.hlp[i].Pos);
                    bltL_2.baseClass.hlp[i].IsStorm = true;
                    Game1.score.AddGem(1);
                }
                #endregion
                #region Left3
                distX = MathHelper.Distance(bltL_3.baseClass.hlp[i].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(bltL_3.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!bltL_3.baseClass.hlp[i].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(bltL_3.baseClass.hlp[i].Pos);
                    bltL_3.baseClass.hlp[i].IsStorm = true;
                    Game1.score.AddGem(1);
                }
                #endregion

            }



        }

        /// <summary>
        /// Looks only at the first bullet of bltR_1 and asks Chk500. The result is assigned, not
        /// combined, so IsOver follows this check on every frame while HP is above zero. Nothing
        /// changes if the group, its array or its first entry is null.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (bltR_1 == null) return;
            if (bltR_1.baseClass.hlp == null) return;
            if (bltR_1.baseClass.hlp[0] == null) return;
            V2Temp = bltR_1.baseClass.hlp[0].Pos;
            IsOver = ChkLastOutScreen.Chk500(V2Temp);
        }
    }
    #endregion

}
