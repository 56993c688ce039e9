/*
 * Fires a chain of bullets from an enemy toward Braver's position, taken on the first frame, and
 * turns the bullets into gems when the enemy dies or a defense-field bomb starts. Blt holds the
 * bullets. Init resets them, and each Draw advances a timer, spawns the next bullet that is due
 * beside the enemy and draws every spawned bullet. Blt marks itself over once its last bullet has
 * left the area tested by IsOutScr.Chk150. Blt1 wraps one Blt with a 0.015 interval and adds the
 * death sequence from BltBase: on the first zero-HP frame it gathers nearby bullets into storm
 * positions, then plays the storm and break effects until its counters reach their limits.
 */
namespace RalriNix._06_Eny._1B._Ptp._13_点对点2
{
    using RalriNix._04_PtpHlp_Blt;
    using AldeRen;
    using Microsoft.Xna.Framework;
    using System.Collections.Generic;

    using static RalriNix.Game1;

    public class Blt
    {
        private float spd;
        private float fTimes;

        private Vector2[] ranPosAmend;

        private int BNum = -1;
        private float Itv = -1f;
        private float[] bltRo;
        /// <summary>
        /// Per-bullet multiplier drawn once in the constructor from 35 to 45; Init does not redraw
        /// it, so each slot keeps its own rate across volleys.
        /// </summary>
        private float[] bltRoPrm;
        private const float bltRoPrm_Min = 35f;
        private const float bltRoPrm_Max = 45f;

        /// <summary>
        /// A 9999 X value means no target has been taken yet; Init restores it so the next volley
        /// aims at Braver's position at that time.
        /// </summary>
        Vector2 destPos = new Vector2(9999, 9999);
        public bool IsLastShot = false;
        public bool IsOver = false;

        /// <summary>
        /// Horizontal spacing between spawned bullets: bullet c starts c * Res.W * 18 to the right
        /// of the enemy.
        /// </summary>
        float XPrm = 18f;

        Vector2 EndPos = new Vector2();
        Vector2 v2Temp = Vector2.Zero;

        public BltMov002_001Way[] listBlt;

        public Blt(int _BNum, float _Itv)
        {
            BNum = _BNum;
            Itv = _Itv;
            ranPosAmend = new Vector2[BNum];

            bltRo = new float[BNum];
            bltRoPrm = new float[BNum];

            for (int c = 0; c < ranPosAmend.Length; c++)
            {
                ranPosAmend[c] = new Vector2(RanHlp.Flt(-5, 5), RanHlp.Flt(-5, 5)) * Res.V2;
                bltRoPrm[c] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }
        
        /// <summary>
        /// Must run before Draw, because Draw's loop reads listBlt.Length; it drops all earlier
        /// bullets and restarts the timer.
        /// </summary>
        public void Init(float _spd)
        {
            IsLastShot = false;
            IsOver = false;
            fTimes = 0f;
            spd = _spd;
            listBlt = new BltMov002_001Way[BNum];

            for (int c = 0; c < BNum; c++) bltRo[c] = 0;

            destPos = new Vector2(9999, 9999);
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            // The timer only runs while the enemy is alive, so no new bullets spawn after death,
            // but bullets already spawned are still drawn.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            // The last-shot check runs first so that IsOutScr_Check can end the volley on the same
            // frame.
            IsLastShot_Check();
            IsOutScr_Check();

            if (destPos.X == 9999f) destPos = Braver.PReal;

            for (int c = 0; c < listBlt.Length; c++)
            {
                // Spawn times grow with c (c * Itv). With Itv 0.015, bullet 3 appears once fTimes
                // passes 0.045, and the first bullet not yet due ends the whole loop through the
                // return below.
                if (fTimes > c * Itv)
                {
                    if (listBlt[c] == null)
                    {
                        // EndPos is only set for bullet 0 and then reused, so every bullet of the
                        // volley heads to the same point.
                        if (c == 0) EndPos = destPos;
                        v2Temp.X = _enyPos.X + c * Res.W * XPrm;
                        v2Temp.Y = _enyPos.Y;

                        listBlt[c] = new BltMov002_001Way(v2Temp, EndPos, spd);
                    }

                    // Adds to bltRo[c] the bomb-aware per-second factor scaled by this bullet's
                    // own multiplier.
                    bltRo[c] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[c];

                    listBlt[c].Draw(Ctt.cShot.Pic_BltElps_Orange);
                }
                else
                {
                    return;
                }
            }
        }

        #region 

        /// <summary>
        /// Sets IsLastShot once the last bullet exists and its X is no longer the 9999 marker; only
        /// Init clears it again.
        /// </summary>
        private void IsLastShot_Check()
        {
            if (!IsLastShot)
            {
                if (listBlt != null)
                {
                    if (listBlt[listBlt.Length - 1] != null)
                    {
                        if (listBlt[listBlt.Length - 1].RealPos != null)
                        {
                            if (listBlt[listBlt.Length - 1].RealPos.X != 9999f)
                            {
                                IsLastShot = true;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets IsOver once the last bullet has been fired and its position is outside the area
        /// tested by IsOutScr.Chk150.
        /// </summary>
        private void IsOutScr_Check()
        {
            if (IsLastShot && !IsOver)
            {
                if (listBlt != null)
                {
                    if (listBlt[listBlt.Length - 1] != null)
                    {
                        if (listBlt[listBlt.Length - 1].RealPos != null)
                        {
                            if (listBlt[listBlt.Length - 1].RealPos.X != 9999f)
                            {
                                if (IsOutScr.Chk150(listBlt[listBlt.Length - 1].RealPos)) IsOver = true;
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }

    public class Blt1 : BltBase, IBlt
    {
        Blt blt;

        public Blt1()
        {
        }
        /// <summary>
        /// Creates a new Blt on each call, so the random per-bullet multipliers are drawn again for
        /// every volley.
        /// </summary>
        public void Init(int _bltNum, float _spd)
        {
            BaseInit();
            blt = new Blt(_bltNum, 0.015f);
            blt.Init(_spd);
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                // Gathering only happens on the first zero-HP frame; IsLoadPos stops later frames
                // from adding the same positions again.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Storm_Small, storm.StormPos);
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

                // Both death counters advance by the elapsed frame time and stop at their limits.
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
                Draw_NoHp0_IsLastOutScreen();
            }

            // While a defense-field bomb is starting, bullets near Braver also become gems,
            // collected in BombPos rather than StormPos.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Braver.PReal, Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            // Either counter reaching its limit ends the pattern, so the shorter limit decides how
            // long it lasts after death.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Turns each spawned bullet within _dist of _pos into a gem. It adds the bullet's position
        /// to _listP, flags the bullet so it counts only once, and adds one gem to the score.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.listBlt == null) return;

            for (int c = 0; c < blt.listBlt.Length; c++)
            {
                if (blt.listBlt[c] != null)
                {
                    // Skips bullets still at the 9999 marker, because they have no real position
                    // yet.
                    if (blt.listBlt[c].RealPos.X == 9999f) continue;

                    distX = MathHelper.Distance(blt.listBlt[c].RealPos.X, _pos.X);
                    distY = MathHelper.Distance(blt.listBlt[c].RealPos.Y, _pos.Y);
                    if (!blt.listBlt[c].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.listBlt[c].RealPos);
                        blt.listBlt[c].IsStorm = true;
                        score.AddGem(1);
                    }
                }
            }
        }

        /// <summary>
        /// Only once the last bullet has been created does its position set IsOver through Chk350;
        /// before that, IsOver is left unchanged.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt.listBlt[blt.listBlt.Length - 1] != null)
            {
                V2Temp = blt.listBlt[blt.listBlt.Length - 1].RealPos;
                IsOver = ChkLastOutScreen.Chk350(V2Temp);
            }
        }
    }
}
