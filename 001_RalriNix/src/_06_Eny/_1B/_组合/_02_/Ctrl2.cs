/*
 * Fires four fans of five bullets each from the enemy, each bullet moving outward in a fixed
 * direction read from the c0360 tables, and turns bullets into gems when the enemy dies or a
 * defense-field bomb starts. Ctrl2 owns four Blt objects, each a thin wrapper that passes Init and
 * Draw on to a BltMov023_Base, which keeps the timer and the per-bullet BltMov023_Hlp records.
 * Init must run before the first Draw so that every bullet starts parked at X = 9999, the marker
 * for not yet fired. After death the timer stops, bullets already in flight keep moving, and the
 * BltBase death counters decide when the pattern ends.
 */
namespace RalriNix._06_Eny._1B._组合._02_
{
    using RalriNix._04_PtpHlp_Blt;
    using AldeRen;
    using Microsoft.Xna.Framework;
    using System.Collections.Generic;

    using static RalriNix.Game1;
    using static AldeRen.Cir;
    using static AldeRen.Res;

    public class Ctrl2 : BltBase, IBlt
    {
        public const float fSoundDelayLmt = 0.2f;
        public float fSoundDelay = 0.15f;

        const int count = 5;

        /// <summary>
        /// Each Blt gets a start index (5, 20, 350, 335) and a count of 5, so its bullets read
        /// c0360 entries from that index up to index + 4, for example 350 to 354 for blt3.
        /// </summary>
        Blt blt1 = new Blt(5, count);
        Blt blt2 = new Blt(20, count);
        Blt blt3 = new Blt(350, count);
        Blt blt4 = new Blt(335, count);
        
        public Ctrl2()
        {
        }
        public void Init()
        {
            BaseInit();

            // Resets the sound delay to 0.025, replacing the 0.15 from the field initializer.
            fSoundDelay = 0.025f;

            blt1.Init();
            blt2.Init();
            blt3.Init();
            blt4.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                // Bullets near the enemy are gathered only on the first zero-HP frame; IsLoadPos
                // keeps later frames from gathering them again.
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

                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            // While a defense-field bomb is starting, bullets near Braver also become gems and are
            // collected in BombPos.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Braver.PReal, Storm_Small, storm.BombPos);

            // All four groups keep moving and drawing until the bullet death counter reaches its
            // limit.
            if(isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                blt1.Draw(_enyPos, _isHp0);
                blt2.Draw(_enyPos, _isHp0);
                blt3.Draw(_enyPos, _isHp0);
                blt4.Draw(_enyPos, _isHp0);
            }

            // Either counter reaching its limit ends the pattern.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        
        /// <summary>
        /// Adds each bullet within _dist of _enyPos that is not yet a gem to _listP and scores one gem for it. This one
        /// never skips parked bullets at X = 9999, unlike the same method in Ctrl.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _enyPos, float _dist, List<Vector2> _listP)
        {
            if (blt1 == null) return;

            // count is also the length of every group's hlp array, so one index covers the same
            // bullet slot in all four groups.
            for (int c = 0; c < count; c++)
            {
                distX = MathHelper.Distance(blt1.baseClass.hlp[c].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt1.baseClass.hlp[c].Pos.Y, _enyPos.Y);
                if (!blt1.baseClass.hlp[c].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt1.baseClass.hlp[c].Pos);
                    blt1.baseClass.hlp[c].IsStorm = true;
                    score.AddGem(1);
                }

                distX = MathHelper.Distance(blt2.baseClass.hlp[c].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt2.baseClass.hlp[c].Pos.Y, _enyPos.Y);
                if (!blt2.baseClass.hlp[c].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt2.baseClass.hlp[c].Pos);
                    blt2.baseClass.hlp[c].IsStorm = true;
                    score.AddGem(1);
                }

                distX = MathHelper.Distance(blt3.baseClass.hlp[c].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt3.baseClass.hlp[c].Pos.Y, _enyPos.Y);
                if (!blt3.baseClass.hlp[c].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt3.baseClass.hlp[c].Pos);
                    blt3.baseClass.hlp[c].IsStorm = true;
                    score.AddGem(1);
                }

                distX = MathHelper.Distance(blt4.baseClass.hlp[c].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt4.baseClass.hlp[c].Pos.Y, _enyPos.Y);
                if (!blt4.baseClass.hlp[c].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt4.baseClass.hlp[c].Pos);
                    blt4.baseClass.hlp[c].IsStorm = true;
                    score.AddGem(1);
                }
            }
        }
        /// <summary>
        /// Sets IsOver from whether the first bullet of blt1 lies outside the area tested by
        /// Chk500; the other three groups are not consulted.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt1 == null) return;
            if (blt1.baseClass.hlp == null) return;
            if (blt1.baseClass.hlp[0] == null) return;

            V2Temp = blt1.baseClass.hlp[0].Pos;
            IsOver = ChkLastOutScreen.Chk500(V2Temp);
        }
    }

    /// <summary>
    /// Passes everything on to one BltMov023_Base; the first constructor argument becomes the
    /// base's start index into the c0360 tables.
    /// </summary>
    public class Blt
    {
        public BltMov023_Base baseClass;

        public Blt(int _sttAngle, int _count)
        {
            baseClass = new BltMov023_Base(_sttAngle, _count);
        }
        public void Init() {
            baseClass.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0) {
            baseClass.Draw(_enyPos, _isHp0);
        }
    }
    public class BltMov023_Base
    {
        float fTimes;
        public BltMov023_Hlp[] hlp;
        float fTimesLmt = 0.4f;

        public int count = -1;
        int sttPos = -1;

        /// <summary>
        /// Creates the hlp records once; Init reuses and resets them for every volley.
        /// </summary>
        public BltMov023_Base(int _pBg, int _count)
        {
            count = _count;
            hlp = new BltMov023_Hlp[count];
            sttPos = _pBg;

            for (int c = 0; c < count; c++) hlp[c] = new BltMov023_Hlp();
        }

        /// <summary>
        /// Parks every bullet at X = 9999 and sets its timing. Bullet c waits an extra c * 0.035
        /// and moves at 550 + 50c, so the five bullets have delays 0 to 0.14 and speeds 550 to 750.
        /// </summary>
        public void Init()
        {
            fTimes = 0f;
            for (int c = 0; c < count; c++)
            {
                hlp[c].Pos.X = 9999f;
                hlp[c].IsStorm = false;

                hlp[c].TimeDelayLmt = c * 0.035f;
                hlp[c].Spd = 550 + c * 50;
            }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            #region

            // The timer only grows while the enemy is alive, and nothing moves until it reaches
            // fTimesLmt (0.4).
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;
            if (fTimes < fTimesLmt) return;

            for (int c = 0; c < count; c++)
            {
                // Bullets already turned into gems stop moving and are no longer drawn or tested
                // for collision.
                if (!hlp[c].IsStorm)
                {
                    // Bullet c fires once fTimes passes 0.4 plus its delay, so bullet 4 fires
                    // after 0.54. On that frame its X still holds the marker, so it is placed at
                    // the enemy.
                    if (fTimes > hlp[c].TimeDelayLmt + fTimesLmt)
                    {
                        if (hlp[c].Pos.X == 9999f) hlp[c].Pos = _enyPos;

                        // Moves along the table direction for slot sttPos + c, scaled by the frame
                        // step Cfg.ItvPlus and the bullet's speed.
                        hlp[c].Pos.X += c0360.x[sttPos + c] * Cfg.ItvPlus * hlp[c].Spd;
                        hlp[c].Pos.Y += c0360.y[sttPos + c] * Cfg.ItvPlus * hlp[c].Spd;

                        Ctt.cShot.DrawBig紫(hlp[c].Pos, sbBltA);
                        coll._04x04_ForBraver(hlp[c].Pos);
                    }
                }
            }

            #endregion
        }
    }
    /// <summary>
    /// Per-bullet state: a Pos.X of 9999 means not yet fired, and IsStorm means already turned into
    /// a gem.
    /// </summary>
    public class BltMov023_Hlp
    {
        public Vector2 Pos = new Vector2();
        public bool IsStorm;
        public Rectangle Rec = new Rectangle();

        public float Spd;
        public float TimeDelayLmt;
    }
}
