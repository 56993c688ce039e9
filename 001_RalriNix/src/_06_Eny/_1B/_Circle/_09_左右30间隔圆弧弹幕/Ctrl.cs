/*
 * Holds ten instances each of three movement classes: one array of BltMov015_1, four of
 * BltMov015_2 and two of BltMov015_3. Their bullets become gems when they fall inside the death
 * storm around the enemy or the bomb field around the player. Init builds fresh instances and
 * initialises each one, so calling it again drops every earlier bullet. Draw runs HP-zero capture
 * or the off-screen check, then bomb-field capture, then bullet drawing, then the two end timers.
 * BossShotSoundEffectPlay is a separate per-frame limit on the shot sound.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using AldeRen;

namespace RalriNix._06_Eny._1B._Circle._09_左右30间隔圆弧弹幕
{
    /// <summary>
    /// Drives ten copies of each moving pattern and turns bullets in the death storm or bomb field
    /// into gems.
    /// </summary>
    public class Ctrl : BltBase, IBlt
    {
        /// <summary>
        /// Every bullet array has this length, and the capture loop runs over the same index range
        /// for all of them.
        /// </summary>
        const int count = 10;

        public const float fSoundDelayLmt = 0.2f;
        /// <summary>
        /// This starting value of 0.15 only holds until Init, which replaces it with 0.025.
        /// </summary>
        public float fSoundDelay = 0.15f;

        /// <summary>
        /// Each BltMov015_1 keeps two bullet grids, v2RealPosL and v2RealPosR, with matching flag
        /// grids IsStorm1 and IsStorm2.
        /// </summary>
        BltMov015_1[] blt01 = new BltMov015_1[count];
        /// <summary>
        /// The four BltMov015_2 arrays are read together at the same index i. Each instance has
        /// grids v2BPos1 and v2BPos2 with flags IsStorm1 and IsStorm2.
        /// </summary>
        BltMov015_2[] blt02_1 = new BltMov015_2[count];
        BltMov015_2[] blt02_2 = new BltMov015_2[count];
        BltMov015_2[] blt02_3 = new BltMov015_2[count];
        BltMov015_2[] blt02_4 = new BltMov015_2[count];
        /// <summary>
        /// Each BltMov015_3 keeps one grid, v2RealPos, with the flag grid IsStorm.
        /// </summary>
        BltMov015_3[] blt03_1 = new BltMov015_3[count];
        BltMov015_3[] blt03_2 = new BltMov015_3[count];

        public Ctrl()
        {
        }
        public void Init()
        {
            BaseInit();
            // The sound delay is lowered at Init, so the first shot sound plays about 0.175
            // seconds after BossShotSoundEffectPlay starts being called.
            fSoundDelay = 0.025f;
            // Instances are replaced rather than reset, so positions and IsStorm flags from an
            // earlier run leave with the old objects.
            for (int i = 0; i < count; i++)
            {
                blt01[i] = new BltMov015_1();
                blt01[i].Init();

                blt02_1[i] = new BltMov015_2();
                blt02_1[i].Init();
                blt02_2[i] = new BltMov015_2();
                blt02_2[i].Init();
                blt02_3[i] = new BltMov015_2();
                blt02_3[i].Init();
                blt02_4[i] = new BltMov015_2();
                blt02_4[i].Init();

                blt03_1[i] = new BltMov015_3();
                blt03_1[i].Init();
                blt03_2[i] = new BltMov015_3();
                blt03_2[i].Init();
            }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            if (_isHp0)
            {
                // The death storm collects bullet positions only once, in the first frame after HP
                // reaches 0; later frames only draw the storm and break effect.
                if (!storm.IsLoadPos)
                {
                    // The capture is centred on the enemy and uses Game1.Storm_Small as the
                    // per-axis distance.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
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

                // Two separate timers end the pattern: bullets stop drawing when the bullet timer
                // reaches its limit, and IsOver is set when either timer does.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount+= MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount+= MovTimeHlp.TElps;
            }
            else
            {
                // While HP is above zero, this is the only step before bomb capture and drawing.
                Draw_NoHp0_IsLastOutScreen();
            }


            // While the bomb's defence field is active, bullets near the player are captured in
            // the same way, with their positions added to BombPos.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);


            // Drawing stops once the bullet timer reaches its limit, and IsOver may be set in that
            // same frame.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                Draw_Sub(_enyPos, _isHp0);

            // Either timer reaching its limit ends the pattern, and the next Draw returns at once.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }

        void Draw_Sub(Vector2 _enyPos, bool _isHp0)
        {
        }

        /// <summary>
        /// For each index i, the three helpers run in order. Captured positions are appended to
        /// _listP in the order blt01, blt02_1 to blt02_4, then blt03_1 and blt03_2.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt01 == null) return;
            // Only blt01's length is checked, so all seven arrays must keep the same length of
            // count.
            for (int i = 0; i < blt01.Length; i++)
            {
                Draw_Hp0_StormColl_Sub1(_pos, i, _dist, _listP);
                Draw_Hp0_StormColl_Sub2(_pos, i, _dist, _listP);
                Draw_Hp0_StormColl_Sub3(_pos, i, _dist, _listP);
            }
        }
        void Draw_Hp0_StormColl_Sub1(Vector2 _pos, int i, float _dist, List<Vector2> _listP)
        {
            // Each helper returns without capturing anything if the instance or its first grid is
            // null, for example before Init has run.
            if (blt01[i] == null) return;
            if (blt01[i].v2RealPosL == null) return;

            // v2RealPosR is read with the same indices as v2RealPosL, so it must be at least as
            // large in both dimensions.
            for (int j = 0; j < blt01[i].v2RealPosL.GetLength(0); j++)
            {
                for (int jj = 0; jj < blt01[i].v2RealPosL.GetLength(1); jj++)
                {
                    V2Temp = blt01[i].v2RealPosL[j, jj];
                    // MathHelper.Distance gives the absolute difference. For a bullet at (110, 95)
                    // and _pos at (100, 100), distX is 10 and distY is 5, and IsInStorm judges
                    // these against _dist.
                    distX = MathHelper.Distance(V2Temp.X, _pos.X);
                    distY = MathHelper.Distance(V2Temp.Y, _pos.Y);
                    // A bullet already captured is skipped, so it adds its gem and position
                    // only once.
                    if (!blt01[i].IsStorm1[j, jj] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(V2Temp);
                        blt01[i].IsStorm1[j, jj] = true;

                        Game1.score.AddGem(1);
                    }

                    V2Temp = blt01[i].v2RealPosR[j, jj];
                    distX = MathHelper.Distance(V2Temp.X, _pos.X);
                    distY = MathHelper.Distance(V2Temp.Y, _pos.Y);
                    if (!blt01[i].IsStorm2[j, jj] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(V2Temp);
                        blt01[i].IsStorm2[j, jj] = true;

                        Game1.score.AddGem(1);
                    }
                }
            }
        }
        void Draw_Hp0_StormColl_Sub2(Vector2 _pos, int i, float _dist, List<Vector2> _listP)
        {
            if (blt02_1[i] == null) return;
            if (blt02_1[i].v2BPos1 == null) return;

            // All eight BltMov015_2 grids are indexed with the dimensions of blt02_1's v2BPos1, so
            // none of them may be smaller.
            for (int j = 0; j < blt02_1[i].v2BPos1.GetLength(0); j++)
            {
                for (int jj = 0; jj < blt02_1[i].v2BPos1.GetLength(1); jj++)
                {
                    V2Temp = blt02_1[i].v2BPos1[j, jj];
                    distX = MathHelper.Distance(V2Temp.X, _pos.X);
                    distY = MathHelper.Distance(V2Temp.Y, _pos.Y);
                    if (!blt02_1[i].IsStorm1[j, jj] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(V2Temp);
                        blt02_1[i].IsStorm1[j, jj] = true;

                        Game1.score.AddGem(1);
                    }

                    V2Temp = blt02_1[i].v2BPos2[j, jj];
                    distX = MathHelper.Distance(V2Temp.X, _pos.X);
                    distY = MathHelper.Distance(V2Temp.Y, _pos.Y);
                    if (!blt02_1[i].IsStorm2[j, jj] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(V2Temp);
                        blt02_1[i].IsStorm2[j, jj] = true;

                        Game1.score.AddGem(1);
                    }

                    // blt02_2 to blt02_4 are read without a null check, so they must be filled
                    // whenever blt02_1 is.
                    V2Temp = blt02_2[i].v2BPos1[j, jj];
                    distX = MathHelper.Distance(V2Temp.X, _pos.X);
                    distY = MathHelper.Distance(V2Temp.Y, _pos.Y);
                    if (!blt02_2[i].IsStorm1[j, jj] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(V2Temp);
                        blt02_2[i].IsStorm1[j, jj] = true;

                        Game1.score.AddGem(1);
                    }

                    V2Temp = blt02_2[i].v2BPos2[j, jj];
                    distX = MathHelper.Distance(V2Temp.X, _pos.X);
                    distY = MathHelper.Distance(V2Temp.Y, _pos.Y);
                    if (!blt02_2[i].IsStorm2[j, jj] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(V2Temp);
                        blt02_2[i].IsStorm2[j, jj] = true;

                        Game1.score.AddGem(1);
                    }

                    V2Temp = blt02_3[i].v2BPos1[j, jj];
                    distX = MathHelper.Distance(V2Temp.X, _pos.X);
                    distY = MathHelper.Distance(V2Temp.Y, _pos.Y);
                    if (!blt02_3[i].IsStorm1[j, jj] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(V2Temp);
                        blt02_3[i].IsStorm1[j, jj] = true;

                        Game1.score.AddGem(1);
                    }

                    V2Temp = blt02_3[i].v2BPos2[j, jj];
                    distX = MathHelper.Distance(V2Temp.X, _pos.X);
                    distY = MathHelper.Distance(V2Temp.Y, _pos.Y);
                    if (!blt02_3[i].IsStorm2[j, jj] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(V2Temp);
                        blt02_3[i].IsStorm2[j, jj] = true;

                        Game1.score.AddGem(1);
                    }

                    V2Temp = blt02_4[i].v2BPos1[j, jj];
                    distX = MathHelper.Distance(V2Temp.X, _pos.X);
                    distY = MathHelper.Distance(V2Temp.Y, _pos.Y);
                    if (!blt02_4[i].IsStorm1[j, jj] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(V2Temp);
                        blt02_4[i].IsStorm1[j, jj] = true;

                        Game1.score.AddGem(1);
                    }

                    V2Temp = blt02_4[i].v2BPos2[j, jj];
                    distX = MathHelper.Distance(V2Temp.X, _pos.X);
                    distY = MathHelper.Distance(V2Temp.Y, _pos.Y);
                    if (!blt02_4[i].IsStorm2[j, jj] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(V2Temp);
                        blt02_4[i].IsStorm2[j, jj] = true;

                        Game1.score.AddGem(1);
                    }
                }
            }
        }
        void Draw_Hp0_StormColl_Sub3(Vector2 _pos, int i, float _dist, List<Vector2> _listP)
        {
            if (blt03_1[i] == null) return;
            // The grid of blt03_2 is indexed with the dimensions of blt03_1's v2RealPos, so it
            // must be at least as large.
            if (blt03_1[i].v2RealPos == null) return;

            // blt03_2 is read without a null check, so it must be filled whenever blt03_1 is.
            for (int j = 0; j < blt03_1[i].v2RealPos.GetLength(0); j++)
            {
                for (int jj = 0; jj < blt03_1[i].v2RealPos.GetLength(1); jj++)
                {
                    V2Temp = blt03_1[i].v2RealPos[j, jj];
                    distX = MathHelper.Distance(V2Temp.X, _pos.X);
                    distY = MathHelper.Distance(V2Temp.Y, _pos.Y);
                    if (!blt03_1[i].IsStorm[j, jj] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(V2Temp);
                        blt03_1[i].IsStorm[j, jj] = true;

                        Game1.score.AddGem(1);
                    }

                    V2Temp = blt03_2[i].v2RealPos[j, jj];
                    distX = MathHelper.Distance(V2Temp.X, _pos.X);
                    distY = MathHelper.Distance(V2Temp.Y, _pos.Y);
                    if (!blt03_2[i].IsStorm[j, jj] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(V2Temp);
                        blt03_2[i].IsStorm[j, jj] = true;

                        Game1.score.AddGem(1);
                    }
                }
            }
        }
        void Draw_NoHp0_IsLastOutScreen()
        {
        }
        /// <summary>
        /// Called every frame while the boss is firing; plays at most one shot sound per 0.2
        /// seconds of elapsed time.
        /// </summary>
        public void BossShotSoundEffectPlay()
		{
			// The test is strictly greater than 0.2. If TElps were 0.05 on every call, then after
			// Init the value goes 0.075, 0.125, 0.175, 0.225, so the sound plays on the fourth
			// call. After that it plays every fifth call, because 0.2 itself does not pass.
			fSoundDelay += MovTimeHlp.TElps;
			if (fSoundDelay > fSoundDelayLmt)
			{
				Game1.SE.PlaySE_EnyShot1();
				// Resetting to 0 instead of subtracting the limit drops the leftover time, so each
				// gap between sounds is a little over 0.2 seconds.
				fSoundDelay = 0;
			}
		}
    }
}
