
/*
 * Runs a wave of four enemies in two mirrored rows. Each row has one enemy entering just left of
 * WMin and one just right of WMax, and each moves 160 units inward. Init resets the WaveBase
 * state, the delay timer, the release flags and the combo, then sets up each enemy. Once per
 * frame, until IsOver is set, Draw releases enemies in index order, runs the completion checks
 * once w02's TimeChk is true, draws the released enemies and reports all four to a shared combo.
 * tmpI, pBg and edPos come from WaveBase and serve as scratch values that each method overwrites.
 */
namespace RalriNix._10_Play.G2.Wave.Wave_3L._4Eny4
{
    public class W00 : WaveBase
    {
        /// <summary>
        /// Sizes IsNext for indexes 0 to 3, one per enemy field.
        /// </summary>
        private const int EnyCount = 4;

        public _06_Eny._3C.NoUse.P1到达停留P2_16.EN w00 = new _06_Eny._3C.NoUse.P1到达停留P2_16.EN();
        public _06_Eny._3C.NoUse.P1到达停留P2_16.EN w01 = new _06_Eny._3C.NoUse.P1到达停留P2_16.EN();
        public _06_Eny._3C.NoUse.P1到达停留P2_16.EN w02 = new _06_Eny._3C.NoUse.P1到达停留P2_16.EN();
        public _06_Eny._3C.NoUse.P1到达停留P2_16.EN w03 = new _06_Eny._3C.NoUse.P1到达停留P2_16.EN();

        /// <summary>
        /// A single combo tracker covers all four enemies, with a count of 4 to match.
        /// </summary>
        private _00_Hlp.Score.Combo_In_Wave cb0 =
             new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00300, 4);
         
        public W00()
        {
            CName = "0.";
            prm1 = prm06F;
            // The timer is built once, and Init resets it without replacing it.
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_H_30);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // All flags start false, so a restarted wave shows nothing until _1_Chk1 sets them
            // again.
            IsNext = new bool[EnyCount];
            cb0.Init();

            //左到右
            pBg = new Microsoft.Xna.Framework.Vector2(
                (AldeRen.Res.WMin - 30) * AldeRen.Res.W, AldeRen.Res.H * 100);
            // x goes from 30 units left of WMin to 160 units right of it, scaled by Res.W. y goes
            // from 100 to 101 units of Res.H.
            edPos = new Microsoft.Xna.Framework.Vector2(
                (AldeRen.Res.WMin + 160) * AldeRen.Res.W, AldeRen.Res.H * 101);
            // Vector2 is a struct, so reusing pBg and edPos for the next enemy doesn't change the
            // points this enemy already received.
            w00.Init(AldeRen.Hp.G2_转圈, pBg, edPos,
                prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0200, AldeRen.Score.S00200);

            //右到左
            pBg = new Microsoft.Xna.Framework.Vector2(
                (AldeRen.Res.WMax + 30) * AldeRen.Res.W, AldeRen.Res.H * 100);
            // Mirror image of w00 on the right side: 30 units past WMax, ending 160 units inside
            // it.
            edPos = new Microsoft.Xna.Framework.Vector2(
                (AldeRen.Res.WMax - 160) * AldeRen.Res.W, AldeRen.Res.H * 101);
            w01.Init(AldeRen.Hp.G2_转圈, pBg, edPos, 
                prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0200, AldeRen.Score.S00200);

            //左到右
            pBg = new Microsoft.Xna.Framework.Vector2(
                (AldeRen.Res.WMin - 30) * AldeRen.Res.W, AldeRen.Res.H * 150);
            // The second row uses the same x values at 150 and 151 units of Res.H.
            edPos = new Microsoft.Xna.Framework.Vector2(
                (AldeRen.Res.WMin + 160) * AldeRen.Res.W, AldeRen.Res.H * 151);
            w02.Init(AldeRen.Hp.G2_转圈, pBg, edPos,
                prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0200, AldeRen.Score.S00200);

            //右到左
            pBg = new Microsoft.Xna.Framework.Vector2(
                (AldeRen.Res.WMax + 30) * AldeRen.Res.W, AldeRen.Res.H * 150);
            edPos = new Microsoft.Xna.Framework.Vector2(
                (AldeRen.Res.WMax - 160) * AldeRen.Res.W, AldeRen.Res.H * 151);
            w03.Init(AldeRen.Hp.G2_转圈, pBg, edPos,
                prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0200, AldeRen.Score.S00200);
        }

        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();

            // Completion waits on w02's TimeChk rather than on w03's.
            _2_LastChk(w02.TimeChk);

            _3_Draw();

            _4_ScoreCombo();
        }
        #region        _0_ChkIsMiss


        /// <summary>
        /// Sends each enemy's IsHp0 flag to IsMissChk.Chk together with ott2ChkIsMissWhenIsOver,
        /// passed by reference.
        /// </summary>
        private void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0);

        }
        #endregion

        #region        _1_Chk1


        private void _1_Chk1()
        {
            // A true result blocks releases in this frame only; the rest of Draw still runs.
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true; //第0个首先流出

            tmpI++;
            // Each later index is offered with the previous enemy's TimeChk, and a false result
            // from _1_Chk1_Sub stops the pass there.
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
        }
        #endregion

        #region        _2_LastChk


        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // isCplt1 takes the timer's result, which advances by Cfg.ItvPlus only on frames where
            // the gate is true.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // isCplt2 is updated by reference from every enemy's IsOver flag.
            AldeRen.IsCplt.Chk(ref isCplt2
                , w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver);
        }
        #endregion

        #region        _3_Draw
        private void _3_Draw()
        {
            tmpI = 0;
            // Drawing stops at the first unflagged index. The names are CName plus the index, so
            // "0.0" to "0.3".
            if (IsNext[tmpI]) w00.Draw(CName + tmpI); else return;

            tmpI++;
            if (IsNext[tmpI]) w01.Draw(CName + tmpI); else return;

            tmpI++;
            if (IsNext[tmpI]) w02.Draw(CName + tmpI); else return;

            tmpI++;
            if (IsNext[tmpI]) w03.Draw(CName + tmpI); else return;
        }
        #endregion

        #region        _4_ScoreCombo
        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // Each path reports to the shared cb0 by reference with its index, every time Draw
            // runs.
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
            
            tmpI++;
            w01.ctrl.init.path.Combo(ref cb0, tmpI);
            
            tmpI++;
            w02.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w03.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion
    }
}
