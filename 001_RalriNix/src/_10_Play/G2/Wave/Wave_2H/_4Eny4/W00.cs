/*
 * Defines two waves for the _2H difficulty: W00 brings four units in from beyond the left and
 * right edges, and W01 drops one unit from above. Each wave needs Init once, then Draw every
 * frame. Draw runs the release check, the completion check, unit drawing and combo scoring in that
 * order. IsNext records which units have been released. Each step resets tmpI, and Init overwrites
 * pBg and edPos for each unit, so these fields carry no value between steps.
 */
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._06_Eny._3C.NoUse.P1到达停留P2_16;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G2.Wave.Wave_2H._4Eny4
{
    /// <summary> 第一关 _2H 难度，两个波次的机体，
    ///                        第一个波次，有 4 个机体地方
    ///                        第二个波次，有 1 个机体
    /// </summary>
    public class W00 : WaveBase
    {
        #region delare
        private const int
            EnyCount = 4;

        /// <summary>
        /// w00 and w02 enter from the left, w01 and w03 from the right. Their field order is also
        /// their release, draw and combo index order, 0 to 3.
        /// </summary>
        public _06_Eny._3C.NoUse.P1到达停留P2_16.EN
            w00 = new _06_Eny._3C.NoUse.P1到达停留P2_16.EN(), w01 = new _06_Eny._3C.NoUse.P1到达停留P2_16.EN(), w02 = new _06_Eny._3C.NoUse.P1到达停留P2_16.EN(), w03 = new _06_Eny._3C.NoUse.P1到达停留P2_16.EN();

        /// <summary>
        /// One combo counter shared by all four units, built with the combo score and the unit
        /// count. Each unit reports to it under its own index in _4_ScoreCombo.
        /// </summary>
        Combo_In_Wave cb0 = new Combo_In_Wave(Score.S00300, EnyCount); 
        #endregion

        public W00()
        {
            CName = "0.";
            prm1 = prm06F;
            // The timer advances only inside _2_LastChk, and its result goes to isCplt1.
            Delay1 = new OTT(WaveDelay.g2_H_30);
        }
        public void Init()
        {
            BaseInit();
            Delay1.Init();

            // A new array each Init, so a restarted wave begins with no unit released. Its length
            // must cover indices 0 to 3 used below.
            IsNext = new bool[EnyCount];
            cb0.Init();

            // The start is 30 units left of WMin and the end is 160 units right of it, both scaled
            // by Res.W. y moves only from 100 to 101, so the path is almost level.
            pBg   = new Vector2((AldeRen.Res.WMin - 30f) * Res.W, 100f * Res.H);
            edPos = new Vector2((AldeRen.Res.WMin + 160f) * Res.W, 101 * Res.H);
            // All four units get prm1 times nextPrm, so nextPrm scales them alike.
            w00.Init(Hp.G2_转圈1, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0200, Score.S00200);

            pBg   = new Vector2((AldeRen.Res.WMax + 30f) * Res.W, 100f * Res.H);
            edPos = new Vector2((AldeRen.Res.WMax - 160f) * Res.W, 101f * Res.H);
            w01.Init(Hp.G2_转圈1, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0200, Score.S00200);

            pBg   = new Vector2((AldeRen.Res.WMin - 30f) * Res.W, 150f * Res.H);
            edPos = new Vector2((AldeRen.Res.WMin + 160f) * Res.W, 151f * Res.H);
            w02.Init(Hp.G2_转圈1, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0200, Score.S00200);

            pBg   = new Vector2((AldeRen.Res.WMax + 30f) * Res.W, 150f * Res.H);
            edPos = new Vector2((AldeRen.Res.WMax - 160f) * Res.W, 151f * Res.H);
            w03.Init(Hp.G2_转圈1, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0200, Score.S00200);
        }

        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();

            // Releases are decided before drawing, so a unit released this frame is drawn in the
            // same frame.
            _1_Chk1();
            // Completion is checked only on frames where w02's TimeChk is true.
            _2_LastChk(w02.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0);
        }
        private void _1_Chk1()
        {
            // While this holds, no unit is released, but units already released keep drawing.
            if (IsBraverCollToStopWave())
            {
                return;
            }
           
            // The first unit needs no condition and is released on the first frame that gets past
            // the check above.
            tmpI = 0;
            if (!IsNext[tmpI])
            {
                IsNext[tmpI] = true;
            }

            // Each later index is checked with the previous unit's TimeChk. The first false result
            // ends the chain for this frame, so index 3 is only reached after indices 1 and 2
            // pass.
            tmpI++; 
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk))
            {
                return;
            }

            tmpI++; 
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk))
            {
                return;
            }

            tmpI++; 
            if (!_1_Chk1_Sub(tmpI, w02.TimeChk))
            {
                return;
            }
        }           
        private void _2_LastChk(bool _timeChk)
        {            
            if (!_timeChk)
            {
                return;
            }

            // Delay1 advances only on frames where the gate is true. isCplt2 is then updated from
            // all four IsOver flags together.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver);
        }    
        private void _3_Draw()
        {
            // Draws in release order and stops at the first unreleased index. Each name is CName
            // plus the index, for example "0." and 2 give "0.2".
            tmpI = 0;
            if (IsNext[tmpI])
                w00.Draw(CName + tmpI.ToString());
            else return;
            tmpI ++;
            if (IsNext[tmpI])
                w01.Draw(CName + tmpI.ToString());
            else return;
            tmpI ++;
            if (IsNext[tmpI])
                w02.Draw(CName + tmpI.ToString());
            else return;
            tmpI ++;
            if (IsNext[tmpI])
                w03.Draw(CName + tmpI.ToString());
            else return;
        }
        private void _4_ScoreCombo()
        {
            // Runs for all four units every frame, released or not.
            tmpI = 0;
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w03.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }

    /// <summary>第二波，共 1 个机体</summary>
    public class W01 : WaveBase
    {
        #region declare
        private const int 
            EnyCount = 1;
        
        public _06_Eny._3C.NoUse.P1到达停留P2_360两组错位45_0.EN  w00 = new _06_Eny._3C.NoUse.P1到达停留P2_360两组错位45_0.EN();

        Combo_In_Wave cb0 = new Combo_In_Wave(Score.S00500, EnyCount);
        #endregion

        public W01()
        {
            CName = "0.";
            // A fixed multiplier here, where W00 uses prm06F.
            prm1 = 1.23f;
            Delay1 = new OTT(WaveDelay.g2_H_31);
        }
        
        public void Init()
        {
            BaseInit();
            Delay1.Init();

            IsNext = new bool[EnyCount];
            cb0.Init();


            // Starts at y -30, above the top, and ends at y 101. x shifts by only 1, so the unit
            // drops nearly straight down.
            pBg = new Vector2(((AldeRen.Res.WMin + 170f) * Res.W), -30 * Res.H);
            edPos = new Vector2(((AldeRen.Res.WMin + 171f) * Res.W), 101 * Res.H);
            w00.Init(Hp.G2_转圈, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0200, Score.S00200);
        }
        
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();

            _1_Chk1();
            _2_LastChk(w00.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0);
        }
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave())
            {
                return;
            }

            // With a single unit, release only sets IsNext[0]; no TimeChk chain is needed.
            tmpI = 0;
            if (!IsNext[tmpI])
            {
                IsNext[tmpI] = true;
            }
        }
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk)
            {
                return;
            }

            // Delay1 advances only on frames where the only unit's TimeChk is true.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w00.IsOver);
        }
        private void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI])
                w00.Draw(CName + tmpI.ToString());
            else return;
        }
        private void _4_ScoreCombo()
        {
            tmpI = 0;
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
