/*
 * Runs one enemy wave that is driven by a magic-line effect. Each frame, as the first line's p0.Y
 * passes a series of thresholds, groups of the nineteen enemies spawn at offsets from points on
 * the lines and fly to end points. After that, each enemy is shifted along Y at the line's yUpVal
 * rate until its own timer flags it over. Init must run before Draw: it nulls every enemy and
 * resets the timers, the IsNext gate array and the combo tracker. Draw refreshes the gates, runs
 * the tail completion check once w81 exists, draws, spawns or updates enemies through the magic
 * step, and finally feeds combo scoring, all over the shared fields w00 to w82 taken in
 * declaration order.
 */
using Microsoft.Xna.Framework;
using AldeRen;

using RalriNix._06_Eny._3C;

namespace RalriNix._10_Play.G4.Wave.Wave_3L._1Eny1_Magic._1
{
    public class W00 : WaveBase
    {
        /// <summary>
        /// Number of enemy fields from w00 to w82. It sizes IsNext and the combo tracker, so it
        /// must change together with the list of enemy fields.
        /// </summary>
        const int EnyCount = 19;

        /// <summary>
        /// Combo tracker with one slot per enemy. _4_ScoreCombo reports each enemy under its fixed
        /// field position, 0 to 18.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb0;

        public W00()
        {
            // Prefix for the per-enemy labels that _3_Draw passes to Draw, giving "0.0", "0.1" and
            // so on.
            CName = "0.";

            // Delay that _2_LastChk ticks each frame once w81 has passed its time check; its
            // completion result is stored in isCplt1.
            Delay1 = new AldeRen.OTT(1.2f);

            cb0 = new _00_Hlp.Score.Combo_In_Wave(Score.S00200, EnyCount);
        }
        #region MagicSys
        /// <summary>
        /// Line effect whose point positions give the spawn anchors and whose first line's p0.Y
        /// serves as the spawn clock in _4_MagicDraw.
        /// </summary>
        _043_FA.MagicLineSys.Magic1.Magic magic = new _043_FA.MagicLineSys.Magic1.Magic();

        /// <summary>
        /// One timer per enemy. It only runs after that enemy has reached its end position, and
        /// within a group the durations step by 0.1 (5, 5.1, 5.2), so members don't all expire
        /// after the same wait.
        /// </summary>
        OTT ott00 = new OTT(5f);
        OTT ott01 = new OTT(5.1f);
        OTT ott02 = new OTT(5.2f);

        OTT ott10 = new OTT(5f);
        OTT ott11 = new OTT(5.1f);

        OTT ott20 = new OTT(5f);
        OTT ott21 = new OTT(5.1f);
        OTT ott22 = new OTT(5.2f);

        OTT ott30 = new OTT(5f);
        OTT ott31 = new OTT(5.1f);

        OTT ott40 = new OTT(5f);
        OTT ott41 = new OTT(5.1f);
        OTT ott42 = new OTT(5.2f);

        OTT ott50 = new OTT(5f);

        OTT ott60 = new OTT(5f);

        OTT ott70 = new OTT(5f);

        OTT ott80 = new OTT(5f);
        OTT ott81 = new OTT(5.1f);
        OTT ott82 = new OTT(5.2f);
        #endregion
        /// <summary>
        /// Vertical shift rate, copied from the first line's yUpVal at Init and applied each frame
        /// to every enemy that has arrived.
        /// </summary>
        float ySpd;

        /// <summary>
        /// Enemies stay null until _4_MagicDraw spawns them. The declaration order here is the
        /// order every index walk in this class follows.
        /// </summary>
        public _06_Eny._3C.G4.Magic._1.EN w00;
        public _06_Eny._3C.G4.Magic._1.EN w01;
        public _06_Eny._3C.G4.Magic._1.EN w02;

        public _06_Eny._3C.G4.Magic._1.EN w10;
        public _06_Eny._3C.G4.Magic._1.EN w11;

        public _06_Eny._3C.G4.Magic._1.EN w20;
        public _06_Eny._3C.G4.Magic._1.EN w21;
        public _06_Eny._3C.G4.Magic._1.EN w22;

        public _06_Eny._3C.G4.Magic._1.EN w30;
        public _06_Eny._3C.G4.Magic._1.EN w31;

        public _06_Eny._3C.G4.Magic._1.EN w40;
        public _06_Eny._3C.G4.Magic._1.EN w41;
        public _06_Eny._3C.G4.Magic._1.EN w42;

        public _06_Eny._3C.G4.Magic._1.EN w50;

        public _06_Eny._3C.G4.Magic._1.EN w60;

        public _06_Eny._3C.G4.Magic._1.EN w70;

        public _06_Eny._3C.G4.Magic._1.EN w80;
        public _06_Eny._3C.G4.Magic._1.EN w81;
        public _06_Eny._3C.G4.Magic._1.EN w82;
        #region Init
        /// <summary>
        /// Resets the wave for a new run. magic must be initialised before ySpd is read from it,
        /// and each enemy is nulled so _4_MagicDraw spawns it afresh.
        /// </summary>
        public void Init()
        {
            base.BaseInit();

            Delay1.Init();

            // One gate per enemy, all starting false. _1_Chk1 opens slot 0 each frame and passes
            // the later slots to _1_Chk1_Sub.
            IsNext = new bool[EnyCount];

            #region MagicSys
            magic.Init();

            ySpd = magic.m[0].yUpVal;

            w00 = null;
            ott00.Init();
            w01 = null;
            ott01.Init();
            w02 = null;
            ott02.Init();

            w10 = null;
            ott10.Init();
            w11 = null;
            ott11.Init();

            w20 = null;
            ott20.Init();
            w21 = null;
            ott21.Init();
            w22 = null;
            ott22.Init();

            w30 = null;
            ott30.Init();
            w31 = null;
            ott31.Init();

            w40 = null;
            ott40.Init();
            w41 = null;
            ott41.Init();
            w42 = null;
            ott42.Init();

            w50 = null;
            ott50.Init();

            w60 = null;
            ott60.Init();

            w70 = null;
            ott70.Init();

            w80 = null;
            ott80.Init();
            w81 = null;
            ott81.Init();
            w82 = null;
            ott82.Init();
            #endregion

            // Clears the combo slots so scores from a previous run don't carry over.
            cb0.Init();
        }
        #endregion
        #region Draw
        /// <summary>
        /// Per-frame step whose order matters: gates are refreshed before drawing, and spawning
        /// happens after drawing, so an enemy created this frame is first drawn by _3_Draw on the
        /// next frame.
        /// </summary>
        public void Draw()
        {
            if (IsOver)
                return;

            base.BaseDraw();

            _1_Chk1();

            // _2_LastChk dereferences w70 and w80 to w82. A non-null w81 implies all of them
            // exist, because w80 to w82 spawn together in the 660 block and w70 spawns at the
            // lower 590 threshold, which that same p0.Y has also passed.
            if(w81 != null)
                _2_LastChk(w81.TimeChk);

            _3_Draw();

            _4_MagicDraw();//w00 ~ w82 のEN.Init()はMagicのタイミングで実行

            _4_ScoreCombo();
        }
        #endregion
        #region Chk IsMiss
        /// <summary>
        /// Passes every enemy's IsHp0 flag to the miss check together with the shared timer. It
        /// reads all nineteen fields without null checks, so it can only run once every enemy has
        /// spawned.
        /// </summary>
        private void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk
                (
                    ref ott2ChkIsMissWhenIsOver,
                    w00.IsHp0, w01.IsHp0, w02.IsHp0,
                    w10.IsHp0, w11.IsHp0,
                    w20.IsHp0, w21.IsHp0, w22.IsHp0,
                    w30.IsHp0, w31.IsHp0,
                    w40.IsHp0, w41.IsHp0, w42.IsHp0,
                    w50.IsHp0,
                    w60.IsHp0,
                    w70.IsHp0,
                    w80.IsHp0, w81.IsHp0, w82.IsHp0
                );
        }
        #endregion

        #region Chk1

        #region Chk1
        /// <summary>
        /// Refreshes the IsNext gates. Each existing enemy, in field order, hands its TimeChk to
        /// _1_Chk1_Sub along with the next slot index. For example, w00's TimeChk goes in with
        /// index 1, the slot that _3_Draw reads before drawing w01. The walk stops at the first
        /// false result from _1_Chk1_Sub.
        /// </summary>
        private void _1_Chk1()
        {
            // While IsBraverCollToStopWave() is true, no gate is touched this frame.
            if (IsBraverCollToStopWave())
                return;
            //--------------------
            tmpI = 0;

            #region IsNext[tmpI] の代入
            if (!IsNext[tmpI])
                IsNext[tmpI] = true;

            tmpI++;
            #endregion

            #region _0_Enemy
            // The index skips null enemies, so it equals field position plus one only while every
            // earlier enemy exists.
            if (w00 != null)
            {
                if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;

                tmpI++;
            }

            if (w01 != null)
            {
                if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;

                tmpI++;
            }

            if (w02 != null)
            {
                if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;

                tmpI++;
            }

            if (w10 != null)
            {
                if (!_1_Chk1_Sub(tmpI, w10.TimeChk)) return;

                tmpI++;
            }

            if (w11 != null)
            {
                if (!_1_Chk1_Sub(tmpI, w11.TimeChk)) return;

                tmpI++;
            }

            if (w20 != null)
            {
                if (!_1_Chk1_Sub(tmpI, w20.TimeChk)) return;

                tmpI++;
            }

            if (w21 != null)
            {
                if (!_1_Chk1_Sub(tmpI, w21.TimeChk)) return;

                tmpI++;
            }

            if (w22 != null)
            {
                if (!_1_Chk1_Sub(tmpI, w22.TimeChk)) return;

                tmpI++;
            }

            if (w30 != null)
            {
                if (!_1_Chk1_Sub(tmpI, w30.TimeChk)) return;

                tmpI++;
            }

            if (w31 != null)
            {
                if (!_1_Chk1_Sub(tmpI, w31.TimeChk)) return;

                tmpI++;
            }

            if (w40 != null)
            {
                if (!_1_Chk1_Sub(tmpI, w40.TimeChk)) return;

                tmpI++;
            }

            if (w41 != null)
            {
                if (!_1_Chk1_Sub(tmpI, w41.TimeChk)) return;

                tmpI++;
            }

            if (w42 != null)
            {
                if (!_1_Chk1_Sub(tmpI, w42.TimeChk)) return;

                tmpI++;
            }

            if (w50 != null)
            {
                if (!_1_Chk1_Sub(tmpI, w50.TimeChk)) return;

                tmpI++;
            }

            if (w60 != null)
            {
                if (!_1_Chk1_Sub(tmpI, w60.TimeChk)) return;

                tmpI++;
            }

            if (w70 != null)
            {
                if (!_1_Chk1_Sub(tmpI, w70.TimeChk)) return;

                tmpI++;
            }
            if (w80 != null)
            {
                if (!_1_Chk1_Sub(tmpI, w80.TimeChk)) return;

                tmpI++;
            }
            // w81 fills the last slot, 18, with IsNext sized 19. w82 has no successor to gate, so
            // it isn't checked and tmpI isn't advanced.
            if (w81 != null)
            {
                if (!_1_Chk1_Sub(tmpI, w81.TimeChk)) return;
            }
            #endregion
        }
        #endregion

        #endregion
        #region Chk2

        /// <summary>
        /// Completion check for the wave's tail, which runs only after w81's TimeChk is true. It
        /// advances Delay1 and records in isCplt2 the check over the over-flags of w70 and w80 to
        /// w82.
        /// </summary>
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk)
                return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            IsCplt.Chk
                (
                    ref isCplt2,
                    w70.IsOver,
                    w80.IsOver, w81.IsOver, w82.IsOver
                );
        }
        #endregion

        #region Draw
        /// <summary>
        /// Draws spawned enemies in field order, each labelled CName plus its running index. The
        /// first closed IsNext gate returns, so no later enemy is drawn by this step. For example,
        /// with w00 to w02 spawned, w10 is index 3 and gets "0.3".
        /// </summary>
        private void _3_Draw()
        {
            #region MagicSys
            tmpI = 0;
            #region _0_Enemy

            if (w00 != null)
            {
                if (IsNext[tmpI])
                    w00.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }

            if (w01 != null)
            {
                if (IsNext[tmpI])
                    w01.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }

            if (w02 != null)
            {
                if (IsNext[tmpI])
                    w02.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }

            if (w10 != null)
            {
                if (IsNext[tmpI])
                    w10.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }

            if (w11 != null)
            {
                if (IsNext[tmpI])
                    w11.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }

            if (w20 != null)
            {
                if (IsNext[tmpI])
                    w20.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }

            if (w21 != null)
            {
                if (IsNext[tmpI])
                    w21.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }

            if (w22 != null)
            {
                if (IsNext[tmpI])
                    w22.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }

            if (w30 != null)
            {
                if (IsNext[tmpI])
                    w30.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }

            if (w31 != null)
            {
                if (IsNext[tmpI])
                    w31.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }

            if (w40 != null)
            {
                if (IsNext[tmpI])
                    w40.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }

            if (w41 != null)
            {
                if (IsNext[tmpI])
                    w41.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }

            if (w42 != null)
            {
                if (IsNext[tmpI])
                    w42.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }

            if (w50 != null)
            {
                if (IsNext[tmpI])
                    w50.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }

            if (w60 != null)
            {
                if (IsNext[tmpI])
                    w60.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }

            if (w70 != null)
            {
                if (IsNext[tmpI])
                    w70.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }
            if (w80 != null)
            {
                if (IsNext[tmpI])
                    w80.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }
            if (w81 != null)
            {
                if (IsNext[tmpI])
                    w81.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }
            if (w82 != null)
            {
                if (IsNext[tmpI])
                    w82.Draw(CName + tmpI.ToString());
                else
                    return;

                tmpI++;
            }
            #endregion
            #endregion
            
        }
        #endregion
        #region Magic

        /// <summary>
        /// Draws the line effect, then uses the first line's p0.Y as a clock. Thresholds run from
        /// 100 to 660 in steps of 70, each scaled by Res.H, and each one unlocks one group. A
        /// passed block runs every frame while p0.Y stays above it: it spawns each member once and
        /// updates it afterwards.
        /// </summary>
        private void _4_MagicDraw()
        {
            #region MagicSys
            this.magic.Draw(Game1.sbNM);
            
            if (magic.m[0].p0.Y > 100f * Res.H)
            {
                // Offsets are in base units scaled by Res.V2. For w00 the start is m[0].p1 plus
                // (100,-50) and the end is m[0].p1 plus (80,-30), both scaled.
                _4_MagicDraw_Sub(magic.m[0].p1, ySpd,
                    ref w00, ref ott00,
                    new Vector2(100f, -50f) * Res.V2,
                    new Vector2(80f, -30f) * Res.V2,
                    "00");

                _4_MagicDraw_Sub(magic.m[0].p1, ySpd,
                    ref w01, ref ott01,
                    new Vector2(100f, -50f) * Res.V2,
                    new Vector2(100f, -10f) * Res.V2,
                    "01");

                _4_MagicDraw_Sub(magic.m[0].p1, ySpd,
                    ref w02, ref ott02,
                    new Vector2(100f, -50f) * Res.V2,
                    new Vector2(120f, 5f) * Res.V2,
                    "02");
            }

            if (magic.m[0].p0.Y > 170f * Res.H)
            {
                _4_MagicDraw_Sub(magic.m[0].p0, ySpd,
                    ref w10, ref ott10,
                    new Vector2(0f, -50f) * Res.V2,
                    new Vector2(90f, -38f) * Res.V2,
                    "10");

                _4_MagicDraw_Sub(magic.m[0].p0, ySpd,
                    ref w11, ref ott11,
                   new Vector2(0f, -50f) * Res.V2,
                    new Vector2(115f, -48f) * Res.V2,
                    "11");
            }

            if (magic.m[0].p0.Y > 240f * Res.H)
            {
                // From this group on, the anchors come from other lines (m[2], m[4], m[5], m[7]),
                // while the threshold still reads m[0].p0.Y.
                _4_MagicDraw_Sub(magic.m[2].p1, ySpd,
                    ref w20, ref ott20,
                    new Vector2(300f, 0f) * Res.V2,
                    new Vector2(45f, -18f) * Res.V2,
                    "20");

                _4_MagicDraw_Sub(magic.m[2].p1, ySpd,
                    ref w21, ref ott21,
                    new Vector2(300f, 0f) * Res.V2,
                    new Vector2(60f, -3f) * Res.V2,
                    "21");

                _4_MagicDraw_Sub(magic.m[2].p1, ySpd,
                    ref w22, ref ott22,
                    new Vector2(300f, 0f) * Res.V2,
                    new Vector2(85f, 2f) * Res.V2,
                    "22");
            }

            if (magic.m[0].p0.Y > 310f * Res.H)
            {
                _4_MagicDraw_Sub(magic.m[2].p0, ySpd,
                    ref w30, ref ott30,
                    new Vector2(-50f, 0f) * Res.V2,
                    new Vector2(35f, -60f) * Res.V2,
                    "30");

                _4_MagicDraw_Sub(magic.m[2].p0, ySpd,
                    ref w31, ref ott31,
                    new Vector2(-50f, 0f) * Res.V2,
                    new Vector2(55f, -65f) * Res.V2,
                    "31");
            }

            if (magic.m[0].p0.Y > 380f * Res.H)
            {
                _4_MagicDraw_Sub(magic.m[2].p0, ySpd,
                    ref w40, ref ott40,
                    new Vector2(-50f, 0f) * Res.V2,
                    new Vector2(35f, -120f) * Res.V2,
                    "40");

                _4_MagicDraw_Sub(magic.m[2].p0, ySpd,
                    ref w41, ref ott41,
                    new Vector2(-50f, 0f) * Res.V2,
                    new Vector2(45f, -140f) * Res.V2,
                    "41");

                _4_MagicDraw_Sub(magic.m[2].p0, ySpd,
                    ref w42, ref ott42,
                    new Vector2(-50f, 0f) * Res.V2,
                    new Vector2(55f, -160f) * Res.V2,
                    "42");
            }

            if (magic.m[0].p0.Y > 450f * Res.H)
            {
                _4_MagicDraw_Sub(magic.m[4].p1, ySpd,
                    ref w50, ref ott50,
                    new Vector2(100f, 0f) * Res.V2,
                    new Vector2(0f, -30f) * Res.V2,
                    "50");
            }

            if (magic.m[0].p0.Y > 520f * Res.H)
            {
                _4_MagicDraw_Sub(magic.m[4].p1, ySpd,
                    ref w60, ref ott60,
                    new Vector2(100f, 0f) * Res.V2,
                    new Vector2(0f, -115f) * Res.V2,
                    "60");
            }

            if (magic.m[0].p0.Y > 590f * Res.H)
            {
                _4_MagicDraw_Sub(magic.m[5].p0, ySpd,
                    ref w70, ref ott70,
                    new Vector2(-50f, 0f) * Res.V2,
                    new Vector2(35f, -40f) * Res.V2,
                    "70");
            }

            if (magic.m[0].p0.Y > 660f * Res.H)
            {
                _4_MagicDraw_Sub(magic.m[7].p0, ySpd,
                    ref w80, ref ott80,
                    new Vector2(-50f, 0f) * Res.V2,
                    new Vector2(35f, -40f) * Res.V2,
                    "80");

                _4_MagicDraw_Sub(magic.m[7].p0, ySpd,
                    ref w81, ref ott81,
                    new Vector2(-50f, 0f) * Res.V2,
                    new Vector2(70f, -45f) * Res.V2,
                    "81");

                _4_MagicDraw_Sub(magic.m[7].p0, ySpd,
                    ref w82, ref ott82,
                    new Vector2(-50f, 0f) * Res.V2,
                    new Vector2(105f, -50f) * Res.V2,
                    "82");
            }
            #endregion
        }

        /// <summary>
        /// Spawns or updates one enemy. The enemy is passed by ref so that a newly created instance
        /// is stored in the named field. _pBase is read only at creation, so later movement of that
        /// line point doesn't move the path start or end.
        /// </summary>
        private void _4_MagicDraw_Sub(Vector2 _pBase, float _ySpd,
            ref _06_Eny._3C.G4.Magic._1.EN _w, ref AldeRen.OTT _ott,
            Vector2 _pBg, Vector2 _pEd, string _txt)
        {
            if (_w == null)
            {
                _w = new _06_Eny._3C.G4.Magic._1.EN();
                Vector2 pBg = _pBase + _pBg;
                // edPos is not a local; it is left holding the end position of the most recently
                // spawned enemy.
                edPos = _pBase + _pEd;

                // Every enemy in this wave gets the same HP, break type, speed and score
                // arguments; only the start and end positions differ.
                _w.Init(Hp.G4_magic1, pBg, edPos, 0.078f,
                    EBrkType.s1, Spd.E0270, Score.S00200);
            }
            else
            {
                // Drawn here each frame with the short group label such as "00", regardless of the
                // IsNext gate that _3_Draw checks.
                _w.Draw(_txt);

                // Once the path reports either coordinate reached, the enemy is shifted along Y by
                // ySpd times the frame step, and its timer runs. When the timer completes, the
                // enemy is flagged over.
                if (_w.ctrl.init.path.IsReachPosX
                    || _w.ctrl.init.path.IsReachPosY)
                {
                    _w.ctrl.init.path.UpRealPosY(_ySpd * Cfg.ItvPlus);

                    if (_ott.Update(Cfg.ItvPlus))
                        _w.SetOver = true;
                }
            }
        }

        /// <summary>
        /// Unlike _1_Chk1 and _3_Draw, this walk advances the index even past null enemies. Each
        /// enemy therefore keeps a fixed combo slot equal to its field position, from w00 at 0 to
        /// w82 at 18.
        /// </summary>
        private void _4_ScoreCombo()
        {
            tmpI = 0;

            if (w00 != null)
                w00.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            if (w01 != null)
                w01.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            if (w02 != null)
                w02.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            if (w10 != null)
                w10.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            if (w11 != null)
                w11.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            if (w20 != null)
                w20.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            if (w21 != null)
                w21.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            if (w22 != null)
                w22.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            if (w30 != null)
                w30.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            if (w31 != null)
                w31.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            if (w40 != null)
                w40.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            if (w41 != null)
                w41.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            if (w42 != null)
                w42.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            if (w50 != null)
                w50.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            if (w60 != null)
                w60.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            if (w70 != null)
                w70.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            if (w80 != null)
                w80.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            if (w81 != null)
                w81.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            if (w82 != null)
                w82.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion
    }
}
