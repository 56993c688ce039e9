/*
 * Runs a 19-enemy wave whose spawns follow a magic line effect. Each frame it draws the effect,
 * and as the Y of segment 0's start point passes rising thresholds it creates the next group of
 * enemies, anchored to points on the line. Enemy fields stay null until spawned, and spawning is
 * cumulative, so the spawned ones always form a prefix of the order w00 to w82. IsNext gates
 * drawing: index 0 opens at once, and each later index goes through _1_Chk1_Sub with the previous
 * enemy's TimeChk. Init must run before Draw.
 */
using System;

using Microsoft.Xna.Framework;
 
namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny1_Magic._1
{
    public class W00 : WaveBase
    {
        /// <summary>
        /// Combo tracker sized for all EnyCount enemies, fed by _4_ScoreCombo with each enemy's
        /// fixed slot index.
        /// </summary>
        private _00_Hlp.Score.Combo_In_Wave cb0;
        /// <summary>
        /// Vertical speed copied from segment 0 of the effect at Init; applied each frame to every
        /// enemy that has reached its path target.
        /// </summary>
        private float ySpd;

        #region ■ Eny

        /// <summary>
        /// Size of IsNext and of the combo tracker; must match the 19 enemy fields below, because
        /// the index chains run up to 18.
        /// </summary>
        const int EnyCount = 19;
               
        /// <summary>
        /// Null until _4_MagicDraw spawns it; enemies whose names share the first digit spawn in
        /// the same frame from one anchor point.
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

        #endregion ■ Eny

        #region ■ OTT

        private _043_FA.MagicLineSys.Magic1.Magic magic = new _043_FA.MagicLineSys.Magic1.Magic();
        /// <summary>
        /// Per-enemy end timers, advanced only after the enemy reaches its path target; within a
        /// group the durations step 5, 5.1, 5.2, so members of a group end one after another rather
        /// than together.
        /// </summary>
        private AldeRen.OTT ott00 = new AldeRen.OTT(5);
        private AldeRen.OTT ott01 = new AldeRen.OTT(5.1f);
        private AldeRen.OTT ott02 = new AldeRen.OTT(5.2f);
        private AldeRen.OTT ott10 = new AldeRen.OTT(5);
        private AldeRen.OTT ott11 = new AldeRen.OTT(5.1f);
        private AldeRen.OTT ott20 = new AldeRen.OTT(5);
        private AldeRen.OTT ott21 = new AldeRen.OTT(5.1f);
        private AldeRen.OTT ott22 = new AldeRen.OTT(5.2f);
        private AldeRen.OTT ott30 = new AldeRen.OTT(5);
        private AldeRen.OTT ott31 = new AldeRen.OTT(5.1f);
        private AldeRen.OTT ott40 = new AldeRen.OTT(5);
        private AldeRen.OTT ott41 = new AldeRen.OTT(5.1f);
        private AldeRen.OTT ott42 = new AldeRen.OTT(5.2f);
        private AldeRen.OTT ott50 = new AldeRen.OTT(5);
        private AldeRen.OTT ott60 = new AldeRen.OTT(5);
        private AldeRen.OTT ott70 = new AldeRen.OTT(5);
        private AldeRen.OTT ott80 = new AldeRen.OTT(5);
        private AldeRen.OTT ott81 = new AldeRen.OTT(5.1f);
        private AldeRen.OTT ott82 = new AldeRen.OTT(5.2f);

        #endregion ■ OTT

        public W00()
        {
            // Prefix for the names passed to Draw in _3_Draw, giving "0.0" through "0.18".
            CName = "0.";

            // Completion delay, advanced in _2_LastChk only on frames where the given TimeChk is
            // true.
            Delay1 = new AldeRen.OTT(1.2f);
            cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // A fresh array starts all 19 gates closed, so nothing is drawn until _1_Chk1 opens
            // index 0.
            IsNext = new bool[EnyCount];

            //Magic
            magic.Init();
            // Read after magic.Init so the value comes from the freshly initialised effect.
            ySpd = magic.m[0].yUpVal;

            //Eny
            w00 = null; ott00.Init();
            w01 = null; ott01.Init();
            w02 = null; ott02.Init();
            w10 = null;ott10.Init();
            w11 = null; ott11.Init();
            w20 = null; ott20.Init();
            w21 = null; ott21.Init();
            w22 = null; ott22.Init();
            w30 = null; ott30.Init();
            w31 = null; ott31.Init();
            w40 = null; ott40.Init();
            w41 = null; ott41.Init();
            w42 = null; ott42.Init();
            w50 = null; ott50.Init();
            w60 = null; ott60.Init();
            w70 = null; ott70.Init();
            w80 = null; ott80.Init();
            w81 = null; ott81.Init();
            w82 = null; ott82.Init();
            
            cb0.Init();
        }

        /// <summary>
        /// Order matters: gates are updated before drawing, the last check runs only once w81
        /// exists, and spawning in _4_MagicDraw comes after _3_Draw, so a newly created enemy is
        /// first drawn on the following frame.
        /// </summary>
        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();
            // w81 spawns in the same call as w80 and w82, and after w70, so all four enemies read
            // by _2_LastChk are non-null here.
            if (w81 != null) _2_LastChk(w81.TimeChk);
            _3_Draw();
            _4_MagicDraw();
            _4_ScoreCombo();
        }
        private void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w00.IsHp0, w01.IsHp0, w02.IsHp0
                , w10.IsHp0, w11.IsHp0
                , w20.IsHp0, w21.IsHp0, w22.IsHp0
                , w30.IsHp0, w31.IsHp0
                , w40.IsHp0, w41.IsHp0, w42.IsHp0
                , w50.IsHp0
                , w60.IsHp0
                , w70.IsHp0
                , w80.IsHp0, w81.IsHp0, w82.IsHp0);
        }

        /// <summary>
        /// Opens index 0 unconditionally, then passes each spawned enemy's TimeChk to _1_Chk1_Sub
        /// for the next index, stopping at the first false result. Null slots are skipped, and
        /// since spawned slots form a prefix this skips everything after them, so tmpI equals slot
        /// position plus one: w00 feeds index 1, w81 feeds index 18. w82 feeds nothing because
        /// there is no index 19.
        /// </summary>
        private void _1_Chk1()
        {
            // While this returns true, no gate is opened this frame.
            if (IsBraverCollToStopWave()) return;
            
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;

            if (w00 != null) { if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return; tmpI++; }
            if (w01 != null) { if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return; tmpI++; }
            if (w02 != null) { if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return; tmpI++; }
            if (w10 != null) { if (!_1_Chk1_Sub(tmpI, w10.TimeChk)) return; tmpI++; }
            if (w11 != null) { if (!_1_Chk1_Sub(tmpI, w11.TimeChk)) return; tmpI++; }
            if (w20 != null) { if (!_1_Chk1_Sub(tmpI, w20.TimeChk)) return; tmpI++; }
            if (w21 != null) { if (!_1_Chk1_Sub(tmpI, w21.TimeChk)) return; tmpI++; }
            if (w22 != null) { if (!_1_Chk1_Sub(tmpI, w22.TimeChk)) return; tmpI++; }
            if (w30 != null) { if (!_1_Chk1_Sub(tmpI, w30.TimeChk)) return; tmpI++; }
            if (w31 != null) { if (!_1_Chk1_Sub(tmpI, w31.TimeChk)) return; tmpI++; }
            if (w40 != null) { if (!_1_Chk1_Sub(tmpI, w40.TimeChk)) return; tmpI++; }
            if (w41 != null) { if (!_1_Chk1_Sub(tmpI, w41.TimeChk)) return; tmpI++; }
            if (w42 != null) { if (!_1_Chk1_Sub(tmpI, w42.TimeChk)) return; tmpI++; }
            if (w50 != null) { if (!_1_Chk1_Sub(tmpI, w50.TimeChk)) return; tmpI++; }
            if (w60 != null) { if (!_1_Chk1_Sub(tmpI, w60.TimeChk)) return; tmpI++; }
            if (w70 != null) { if (!_1_Chk1_Sub(tmpI, w70.TimeChk)) return; tmpI++; }
            if (w80 != null) { if (!_1_Chk1_Sub(tmpI, w80.TimeChk)) return; tmpI++; }
            if (w81 != null) { if (!_1_Chk1_Sub(tmpI, w81.TimeChk)) return; }
        }

        /// <summary>
        /// Completion is judged from the last two groups only (w70, w80, w81, w82), with Delay1
        /// supplying isCplt1.
        /// </summary>
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            AldeRen.IsCplt.Chk(ref isCplt2
                , w70.IsOver, w80.IsOver, w81.IsOver, w82.IsOver);
        }

        /// <summary>
        /// Draws each spawned enemy whose gate is open and stops at the first closed gate, so later
        /// enemies stay hidden even if already spawned. Names are CName plus slot index: w10 sits
        /// at slot 3 and is drawn as "0.3".
        /// </summary>
        private void _3_Draw()
        {
            tmpI = 0;

            if (w00 != null) { if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return; tmpI++; }
            if (w01 != null) { if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return; tmpI++; }
            if (w02 != null) { if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return; tmpI++; }
            if (w10 != null) { if (IsNext[tmpI]) w10.Draw(CName + tmpI.ToString()); else return; tmpI++; }
            if (w11 != null) { if (IsNext[tmpI]) w11.Draw(CName + tmpI.ToString()); else return; tmpI++; }
            if (w20 != null) { if (IsNext[tmpI]) w20.Draw(CName + tmpI.ToString()); else return; tmpI++; }
            if (w21 != null) { if (IsNext[tmpI]) w21.Draw(CName + tmpI.ToString()); else return; tmpI++; }
            if (w22 != null) { if (IsNext[tmpI]) w22.Draw(CName + tmpI.ToString()); else return; tmpI++; }
            if (w30 != null) { if (IsNext[tmpI]) w30.Draw(CName + tmpI.ToString()); else return; tmpI++; }
            if (w31 != null) { if (IsNext[tmpI]) w31.Draw(CName + tmpI.ToString()); else return; tmpI++; }
            if (w40 != null) { if (IsNext[tmpI]) w40.Draw(CName + tmpI.ToString()); else return; tmpI++; }
            if (w41 != null) { if (IsNext[tmpI]) w41.Draw(CName + tmpI.ToString()); else return; tmpI++; }
            if (w42 != null) { if (IsNext[tmpI]) w42.Draw(CName + tmpI.ToString()); else return; tmpI++; }
            if (w50 != null) { if (IsNext[tmpI]) w50.Draw(CName + tmpI.ToString()); else return; tmpI++; }
            if (w60 != null) { if (IsNext[tmpI]) w60.Draw(CName + tmpI.ToString()); else return; tmpI++; }
            if (w70 != null) { if (IsNext[tmpI]) w70.Draw(CName + tmpI.ToString()); else return; tmpI++; }
            if (w80 != null) { if (IsNext[tmpI]) w80.Draw(CName + tmpI.ToString()); else return; tmpI++; }
            if (w81 != null) { if (IsNext[tmpI]) w81.Draw(CName + tmpI.ToString()); else return; tmpI++; }
            if (w82 != null) { if (IsNext[tmpI]) w82.Draw(CName + tmpI.ToString()); else return; tmpI++; }
        }
        /// <summary>
        /// Thresholds on magic.m[0].p0.Y rise by 70 from 100 to 660, scaled by Res.H. Every group
        /// whose threshold the current Y exceeds is visited each frame. A group spawns on the first
        /// such frame; afterwards the same call only updates its enemies.
        /// </summary>
        private void _4_MagicDraw()
        {
            magic.Draw(Game1.sbNM);

            // Group 0 anchors on m[0].p1. For example, w00 starts at that point plus (100, -50)
            // and heads to that point plus (80, -30), both offsets scaled by Res.V2.
            if (magic.m[0].p0.Y > (100 * AldeRen.Res.H))
            {
                _4_MagicDraw_Sub(magic.m[0].p1, ySpd
                , ref w00, ref ott00
                , new Vector2(100f, -50f) * AldeRen.Res.V2
                , new Vector2(80, -30) * AldeRen.Res.V2, "00");
                _4_MagicDraw_Sub(magic.m[0].p1, ySpd
                , ref w01, ref ott01
                , new Vector2(100f, -50f) * AldeRen.Res.V2
                , new Vector2(100, -10) * AldeRen.Res.V2, "01");
                _4_MagicDraw_Sub(magic.m[0].p1, ySpd
                , ref w02, ref ott02
                , new Vector2(100f, -50f) * AldeRen.Res.V2
                , new Vector2(120, 5) * AldeRen.Res.V2, "02");

            }

            if (magic.m[0].p0.Y > (170 * AldeRen.Res.H))
            {
                _4_MagicDraw_Sub(magic.m[0].p0, ySpd
                , ref w10, ref ott10
                , new Vector2(0f, -50f) * AldeRen.Res.V2
                , new Vector2(90, -30) * AldeRen.Res.V2, "10");
                _4_MagicDraw_Sub(magic.m[0].p0, ySpd
                , ref w11, ref ott11
                , new Vector2(0f, -50f) * AldeRen.Res.V2
                , new Vector2(115, -40) * AldeRen.Res.V2, "11");
            }
            // From here on, groups anchor on other segments (m[2], m[4], m[5], m[7]), but every
            // threshold still tests segment 0's start Y.
            if (magic.m[0].p0.Y > (240 * AldeRen.Res.H))
            {
                _4_MagicDraw_Sub(magic.m[2].p1, ySpd
                , ref w20, ref ott20
                , new Vector2(300f, 0f) * AldeRen.Res.V2
                , new Vector2(10, -20) * AldeRen.Res.V2, "20");
                _4_MagicDraw_Sub(magic.m[2].p1, ySpd
                , ref w21, ref ott21
                , new Vector2(300f, 0f) * AldeRen.Res.V2
                , new Vector2(25, -5) * AldeRen.Res.V2, "21");
                _4_MagicDraw_Sub(magic.m[2].p1, ySpd
                , ref w22, ref ott22
                , new Vector2(300f, 0f) * AldeRen.Res.V2
                , new Vector2(40, 10) * AldeRen.Res.V2, "22");

            }
            if (magic.m[0].p0.Y > (310 * AldeRen.Res.H))
            {
                _4_MagicDraw_Sub(magic.m[2].p0, ySpd
                , ref w30, ref ott30
                , new Vector2(-50f, 0f) * AldeRen.Res.V2
                , new Vector2(35, -60) * AldeRen.Res.V2, "30");
                _4_MagicDraw_Sub(magic.m[2].p0, ySpd
                , ref w31, ref ott31
                , new Vector2(-50f, 0f) * AldeRen.Res.V2
                , new Vector2(55, -65) * AldeRen.Res.V2, "31");
            }
            if (magic.m[0].p0.Y > (380 * AldeRen.Res.H))
            {
                _4_MagicDraw_Sub(magic.m[2].p0, ySpd
                , ref w40, ref ott40
                , new Vector2(-50f, 0f) * AldeRen.Res.V2
                ,  new Vector2(35, -120) * AldeRen.Res.V2, "40");
                _4_MagicDraw_Sub(magic.m[2].p0, ySpd
                , ref w41, ref ott41
                , new Vector2(-50f, 0f) * AldeRen.Res.V2
                , new Vector2(45, -140) * AldeRen.Res.V2, "41");
                _4_MagicDraw_Sub(magic.m[2].p0, ySpd
                , ref w42, ref ott42
                , new Vector2(-50f, 0f) * AldeRen.Res.V2
                , new Vector2(55, -160) * AldeRen.Res.V2, "42");
            }
            if (magic.m[0].p0.Y > (450 * AldeRen.Res.H))
            {
                _4_MagicDraw_Sub(magic.m[4].p1, ySpd
                , ref w50, ref ott50
                , new Vector2(-50f, 0f) * AldeRen.Res.V2
                , new Vector2(0, -30) * AldeRen.Res.V2, "50");

            }
            if (magic.m[0].p0.Y > (520 * AldeRen.Res.H))
            {
                _4_MagicDraw_Sub(magic.m[4].p1, ySpd
                , ref w60, ref ott60
                , new Vector2(-50f, 0f) * AldeRen.Res.V2
                , new Vector2(0, -115) * AldeRen.Res.V2, "60");
            }
            if (magic.m[0].p0.Y > (590 * AldeRen.Res.H))
            {
                _4_MagicDraw_Sub(magic.m[5].p0, ySpd
                , ref w70, ref ott70
                , new Vector2(-50f, 0f) * AldeRen.Res.V2
                , new Vector2(35, -40) * AldeRen.Res.V2, "70");
            }
            if (magic.m[0].p0.Y > (660 * AldeRen.Res.H))
            {
                _4_MagicDraw_Sub(magic.m[7].p0, ySpd
                , ref w80, ref ott80
                 , new Vector2(-50f, 0f) * AldeRen.Res.V2
                , new Vector2(35, -40) * AldeRen.Res.V2, "80");
                _4_MagicDraw_Sub(magic.m[7].p0, ySpd
                , ref w81, ref ott81
                 , new Vector2(-50f, 0f) * AldeRen.Res.V2
                , new Vector2(70, -45) * AldeRen.Res.V2, "81");
                _4_MagicDraw_Sub(magic.m[7].p0, ySpd
                , ref w82, ref ott82
                 , new Vector2(-50f, 0f) * AldeRen.Res.V2
                , new Vector2(105, -50) * AldeRen.Res.V2, "82");
            }

        }
        /// <summary>
        /// Spawns the enemy on its first call and updates it on later calls. Begin and end points
        /// are fixed from _pBase at spawn time, so later movement of the anchor does not shift the
        /// path. _w is passed by ref so the new enemy is stored in the caller's field.
        /// </summary>
        private void _4_MagicDraw_Sub(Vector2 _pBase, float _ySpd
            , ref _06_Eny._3C.G4.Magic._1.EN _w
            , ref AldeRen.OTT _ott, Vector2 _pBg, Vector2 _pEd, String _txt)
        {
            if (_w == null)
            {
                _w = new _06_Eny._3C.G4.Magic._1.EN();
                // Scratch values read only by the Init call below.
                pBg = _pBase + _pBg;
                edPos = _pBase + _pEd;
                _w.Init(AldeRen.Hp.G4_050, pBg, edPos, 0.078f
                    , AldeRen.EBrkType.s1
                    , AldeRen.Spd.E0270, AldeRen.Score.S00200);
            }
            else
            {
                // Not reached on the frame the enemy is created, so drawing here starts on the
                // next call.
                _w.Draw(_txt);            
                // Once either path axis is reached, each frame shifts the enemy by the Y speed
                // scaled by ItvPlus and advances its timer; when the timer completes, the enemy is
                // marked over.
                if (_w.ctrl.init.path.IsReachPosX || _w.ctrl.init.path.IsReachPosY)
                {
                    _w.ctrl.init.path.UpRealPosY(_ySpd * Cfg.ItvPlus);

                    if (_ott.Update(Cfg.ItvPlus))
                        _w.SetOver = true;
                }
            }
        }

        /// <summary>
        /// Unlike in _1_Chk1 and _3_Draw, tmpI++ sits outside each if, so indexes are fixed by
        /// declared position (w00 = 0 through w82 = 18) whether or not the slot has spawned.
        /// </summary>
        private void _4_ScoreCombo()
        {
            tmpI = 0;

            if (w00 != null) w00.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            if (w01 != null) w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            if (w02 != null) w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            if (w10 != null) w10.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            if (w11 != null) w11.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            if (w20 != null) w20.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            if (w21 != null) w21.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            if (w22 != null) w22.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            if (w30 != null) w30.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            if (w31 != null) w31.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            if (w40 != null) w40.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            if (w41 != null) w41.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            if (w42 != null) w42.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            if (w50 != null) w50.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            if (w60 != null) w60.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            if (w70 != null) w70.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            if (w80 != null) w80.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            if (w81 != null) w81.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            if (w82 != null) w82.ctrl.init.path.Combo(ref cb0, tmpI);

        }
    }
}
