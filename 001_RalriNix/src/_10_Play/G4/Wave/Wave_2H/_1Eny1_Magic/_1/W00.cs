/*
 * Runs one enemy wave of nineteen enemies that appear along an animated magic line. Each frame,
 * Draw opens the appearance gates, checks for the end of the wave and draws the enemies already
 * spawned. It then draws the magic line, spawns or moves enemies from its anchor points, and
 * passes every enemy to the combo scorer. Enemies are created only once magic.m[0].p0.Y passes
 * successive thresholds, so the w fields fill in a fixed group order and stay null until then. The
 * IsNext array links the gate walk to drawing: slot 0 is always open, and each later slot opens
 * through the previous enemy's TimeChk. Init must run before Draw, since it allocates IsNext and
 * takes ySpd from the freshly initialised magic line.
 */
using Microsoft.Xna.Framework;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._06_Eny._3C.G4.Magic._1;
using AldeRen;
using RalriNix._043_FA.MagicLineSys.Magic1;


namespace RalriNix._10_Play.G4.Wave.Wave_2H._1Eny1_Magic._1
{
    public class W00 : WaveBase
    {
        #region フィールド

        /// <summary>
        /// Combo tracker for this wave, sized for all EnyCount enemies; _4_ScoreCombo reports each
        /// enemy to it at a fixed index from 0 to 18.
        /// </summary>
        Combo_In_Wave cb0;
        /// <summary>
        /// Vertical drift applied each frame to an enemy that has reached its target; Init copies
        /// it from the first magic line's yUpVal.
        /// </summary>
        float ySpd;

        /// <summary>
        /// Must match the number of w fields below, because it sizes both IsNext and the combo
        /// tracker, and the gate, draw and combo walks index up to 18.
        /// </summary>
        const int EnyCount = 19;
        /// <summary>
        /// The first digit is the group, which shares one spawn threshold and anchor point in
        /// _4_MagicDraw, and the second digit is the member; each field stays null until its
        /// group's threshold is passed.
        /// </summary>
        public EN w00, w01, w02;
        public EN w10, w11;
        public EN w20, w21, w22;
        public EN w30, w31;
        public EN w40, w41, w42;
        public EN w50;
        public EN w60;
        public EN w70;
        public EN w80, w81, w82;

        /// <summary>
        /// Animated magic line whose segments m[...] supply both the spawn trigger (m[0].p0.Y) and
        /// the anchor points that enemies are placed from.
        /// </summary>
        Magic magic = new Magic();
        /// <summary>
        /// One timer per enemy, paired by name and given 5, 5.1 or 5.2 for the first, second and
        /// third member of a group; it only advances after its enemy reaches its path target, and
        /// when it reports done the enemy is marked over.
        /// </summary>
        OTT ott00 = new OTT(5), ott01 = new OTT(5.1f), ott02 = new OTT(5.2f);
        OTT ott10 = new OTT(5), ott11 = new OTT(5.1f);

        OTT ott20 = new OTT(5), ott21 = new OTT(5.1f), ott22 = new OTT(5.2f);
        OTT ott30 = new OTT(5), ott31 = new OTT(5.1f);

        OTT ott40 = new OTT(5), ott41 = new OTT(5.1f), ott42 = new OTT(5.2f);
        OTT ott50 = new OTT(5);

        OTT ott60 = new OTT(5);
        OTT ott70 = new OTT(5);
        OTT ott80 = new OTT(5), ott81 = new OTT(5.1f), ott82 = new OTT(5.2f);

        #endregion


        #region 初期設定


        /// <summary>
        /// CName prefixes the per-enemy draw names and Delay1 is the end-of-wave delay that
        /// _2_LastChk advances; the combo tracker is built once here and only reset in Init.
        /// </summary>
        public W00() : base()
        {
            CName = "0.";
            Delay1 = new OTT(1.2f);

            cb0 = new Combo_In_Wave(Score.S00200, EnyCount);
        }

        /// <summary>
        /// Resets the wave for a fresh run: every enemy reference is dropped so that _4_MagicDraw
        /// creates it again, and every paired timer restarts.
        /// </summary>
        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // A new array is allocated per run, so all appearance gates start closed; _1_Chk1
            // opens slot 0 on the first frame.
            IsNext = new bool[EnyCount];

            magic.Init();
            // magic.Init must come first, or ySpd would take the line's previous value.
            ySpd = magic.m[0].yUpVal;
            w00 = null; ott00.Init();
            w01 = null; ott01.Init();
            w02 = null; ott02.Init();
            w10 = null; ott10.Init();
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

        #endregion


        #region 更新・描画


        /// <summary>
        /// Once IsOver is set nothing runs, so enemies are neither drawn nor moved. Gates are
        /// checked before _3_Draw reads them, and _3_Draw runs before _4_MagicDraw, so an enemy
        /// created this frame is first drawn on the next frame.
        /// </summary>
        public void Draw()
        {
            if (IsOver)
            {
            }
            else
            {
                BaseDraw();
                _1_Chk1();
                // w81 is the last enemy in the gate chain, and its TimeChk starts the end-of-wave
                // checks.
                if (w81 != null) _2_LastChk(w81.TimeChk);
                _3_Draw();
                _4_MagicDraw();
                _4_ScoreCombo();
            }
        }


        /// <summary>
        /// Reads IsHp0 from all nineteen enemies, so it can only run once every one of them has
        /// been created.
        /// </summary>
        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(
                ref ott2ChkIsMissWhenIsOver,
                w00.IsHp0, w01.IsHp0, w02.IsHp0, w10.IsHp0, w11.IsHp0,
                w20.IsHp0, w21.IsHp0, w22.IsHp0, w30.IsHp0, w31.IsHp0,
                w40.IsHp0, w41.IsHp0, w42.IsHp0, w50.IsHp0, w60.IsHp0,
                w70.IsHp0, w80.IsHp0, w81.IsHp0, w82.IsHp0);
        }


        /// <summary>
        /// Opens the gates in order: slot 0 unconditionally, then slot k+1 through the k-th
        /// existing enemy's TimeChk in _1_Chk1_Sub. The walk stops at the first enemy whose check
        /// fails, so a later gate cannot open ahead of an earlier one.
        /// </summary>
        private void _1_Chk1()
        {
            // While this stop condition holds, no gate advances this frame.
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;

            #region 出現チェック
            // The index only moves past enemies that exist. With all of them present, w00 gates
            // slot 1 and w81 gates slot 18, the last slot in IsNext, so w82 has no slot left to
            // gate and is not checked.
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
			#endregion
        }


        /// <summary>
        /// Runs every frame once w81's TimeChk is true: isCplt1 takes Delay1's latest Update
        /// result, and isCplt2 follows the IsOver state of the last four enemies. Those four are
        /// non-null here, because w81 only exists after the 660 block has run, which creates w80
        /// and w82 in the same call, after the 590 block that creates w70.
        /// </summary>
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w70.IsOver, w80.IsOver, w81.IsOver, w82.IsOver);
        }


        /// <summary>
        /// Draws the existing enemies in order, each only if its IsNext gate is open, and stops at
        /// the first closed gate, so enemies appear one after another. Names are CName plus the
        /// running index; with all enemies present, the first three are drawn as "0.0", "0.1" and
        /// "0.2".
        /// </summary>
        private void _3_Draw()
        {
            tmpI = 0;
            #region 描画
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
            #endregion
        }


        /// <summary>
        /// Draws the magic line, then spawns or updates enemy groups as m[0].p0.Y passes 100, 170
        /// and so on up to 660 times Res.H, in steps of 70. The checks add up: past 660 all nine
        /// blocks run each frame, and if the value fell back below a threshold, that group would no
        /// longer be drawn or moved here. The anchor point only matters on the frame an enemy is
        /// created.
        /// </summary>
        private void _4_MagicDraw()
        {
            // MagicLine
            magic.Draw(Game1.sbNM);

            Vector2 p0 = Vector2.Zero;

            // Example: with m[0].p1 at (200, 400) and Res.V2 at (1, 1), w00 starts at (300, 350)
            // and heads to (280, 370).
            if (magic.m[0].p0.Y > 100f * Res.H)
            {
                p0 = magic.m[0].p1;
                _4_MagicDraw_Sub(p0, ySpd, ref w00, ref ott00, new Vector2(100, -50) * Res.V2, new Vector2(80, -30) * Res.V2, "00");
                _4_MagicDraw_Sub(p0, ySpd, ref w01, ref ott01, new Vector2(100, -50) * Res.V2, new Vector2(100, -10) * Res.V2, "01");
                _4_MagicDraw_Sub(p0, ySpd, ref w02, ref ott02, new Vector2(100, -50) * Res.V2, new Vector2(120, 5) * Res.V2, "02");
            }

            if (magic.m[0].p0.Y > 170f * Res.H)
            {
                p0 = magic.m[0].p0;
                _4_MagicDraw_Sub(p0, ySpd, ref w10, ref ott10, new Vector2(0, -50) * Res.V2, new Vector2(90, -30) * Res.V2, "10");
                _4_MagicDraw_Sub(p0, ySpd, ref w11, ref ott11, new Vector2(0, -50) * Res.V2, new Vector2(115, -40) * Res.V2, "11");
            }

            if (magic.m[0].p0.Y > 240f * Res.H)
            {
                p0 = magic.m[2].p1;
                _4_MagicDraw_Sub(p0, ySpd, ref w20, ref ott20, new Vector2(300, 0) * Res.V2, new Vector2(40, -20) * Res.V2, "20");
                _4_MagicDraw_Sub(p0, ySpd, ref w21, ref ott21, new Vector2(300, 0) * Res.V2, new Vector2(55, -5) * Res.V2, "21");
                _4_MagicDraw_Sub(p0, ySpd, ref w22, ref ott22, new Vector2(300, 0) * Res.V2, new Vector2(70, 10) * Res.V2, "22");
            }

            if (magic.m[0].p0.Y > 310f * Res.H)
            {
                p0 = magic.m[2].p0;
                _4_MagicDraw_Sub(p0, ySpd, ref w30, ref ott30, new Vector2(-50, 0) * Res.V2, new Vector2(35, -60) * Res.V2, "30");
                _4_MagicDraw_Sub(p0, ySpd, ref w31, ref ott31, new Vector2(-50, 0) * Res.V2, new Vector2(55, -65) * Res.V2, "31");
            }

            if (magic.m[0].p0.Y > 380f * Res.H)
            {
                p0 = magic.m[2].p0;
                _4_MagicDraw_Sub(p0, ySpd, ref w40, ref ott40, new Vector2(-50, 0) * Res.V2, new Vector2(35, -120) * Res.V2, "40");
                _4_MagicDraw_Sub(p0, ySpd, ref w41, ref ott41, new Vector2(-50, 0) * Res.V2, new Vector2(45, -140) * Res.V2, "41");
                _4_MagicDraw_Sub(p0, ySpd, ref w42, ref ott42, new Vector2(-50, 0) * Res.V2, new Vector2(55, -160) * Res.V2, "42");
            }

            if (magic.m[0].p0.Y > 450f * Res.H)
            {
                p0 = magic.m[4].p1;
                _4_MagicDraw_Sub(p0, ySpd, ref w50, ref ott50, new Vector2(-50, 0) * Res.V2, new Vector2(0, -30) * Res.V2, "50");
            }

            if (magic.m[0].p0.Y > 520f * Res.H)
            {
                p0 = magic.m[4].p1;
                _4_MagicDraw_Sub(p0, ySpd, ref w60, ref ott60, new Vector2(-50, 0) * Res.V2, new Vector2(0, -115) * Res.V2, "60");
            }

            if (magic.m[0].p0.Y > 590f * Res.H)
            {
                p0 = magic.m[5].p0;
                _4_MagicDraw_Sub(p0, ySpd, ref w70, ref ott70, new Vector2(-50, 0) * Res.V2, new Vector2(35, -40) * Res.V2, "70");
            }

            if (magic.m[0].p0.Y > 660f * Res.H)
            {
                p0 = magic.m[7].p0;
                _4_MagicDraw_Sub(p0, ySpd, ref w80, ref ott80, new Vector2(-50, 0) * Res.V2, new Vector2(35, -40) * Res.V2, "80");
                _4_MagicDraw_Sub(p0, ySpd, ref w81, ref ott81, new Vector2(-50, 0) * Res.V2, new Vector2(70, -45) * Res.V2, "81");
                _4_MagicDraw_Sub(p0, ySpd, ref w82, ref ott82, new Vector2(-50, 0) * Res.V2, new Vector2(105, -50) * Res.V2, "82");
            }
        }


        /// <summary>
        /// Creates the enemy on its first call and only draws and moves it on later calls. The
        /// enemy and its timer are passed by ref so that the new instance is stored in the caller's
        /// field. Start and end are the anchor plus the two offsets, written to the shared pBg and
        /// edPos fields before Init.
        /// </summary>
        private void _4_MagicDraw_Sub(Vector2 _pBase, float _ySpd, ref EN _w, ref OTT _ott, Vector2 _pBg, Vector2 _pEd, string _txt)
        {
            if (_w == null)
            {
                _w = new EN();
                pBg = _pBase + _pBg;
                edPos = _pBase + _pEd;
                _w.Init(Hp.G4_050, pBg, edPos, 0.077999994f, EBrkType.s1, Spd.E0270, Score.S00200);
            }
            else
            {
                _w.Draw(_txt);
                // Once the path reports reaching its target on either axis, the enemy drifts
                // vertically by ySpd scaled by the frame interval and its timer runs; when the
                // timer reports done, the enemy is marked over.
                if (_w.ctrl.init.path.IsReachPosX || _w.ctrl.init.path.IsReachPosY)
                {
                    _w.ctrl.init.path.UpRealPosY(_ySpd * Cfg.ItvPlus);
                    if (_ott.Update(Cfg.ItvPlus)) _w.SetOver = true;
                }
            }
        }


        /// <summary>
        /// Unlike the gate and draw walks, tmpI++ sits outside each if, so every enemy keeps a
        /// fixed combo index whether or not earlier enemies exist yet: w00 is 0, w50 is 13 and w82
        /// is 18.
        /// </summary>
        private void _4_ScoreCombo()
        {
            tmpI = 0;
            #region ScoreCombo計算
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
            #endregion
        }
        #endregion
    }
}
