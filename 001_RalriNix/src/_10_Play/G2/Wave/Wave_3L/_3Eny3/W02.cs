
/*
 * Runs a wave of four enemies that start 30 units above the top edge and 30 units beyond the left
 * or right side, alternating sides. Each enemy moves to a point 270 units inside its own side at a
 * height of 200 units. Init resets the WaveBase state, the delay timer, the release flags and the
 * combo, then configures each enemy. Draw runs once per frame until IsOver is set. It releases
 * enemies one at a time, advances the completion checks once w01's TimeChk is true, draws every
 * released enemy and reports all four to one shared combo tracker.
 */
namespace RalriNix._10_Play.G2.Wave.Wave_3L._3Eny3
{
    public class W02 : WaveBase
    {
        /// <summary>
        /// Sizes IsNext so that indexes 0 to 3 match w00 to w03.
        /// </summary>
        private const int EnyCount = 4;

        public _06_Eny._3C.NoUse.P1到达停留P2_从上向下发散.EN w00
            = new _06_Eny._3C.NoUse.P1到达停留P2_从上向下发散.EN();
        public _06_Eny._3C.NoUse.P1到达停留P2_从上向下发散.EN w01
            = new _06_Eny._3C.NoUse.P1到达停留P2_从上向下发散.EN();
        public _06_Eny._3C.NoUse.P1到达停留P2_从上向下发散.EN w02
            = new _06_Eny._3C.NoUse.P1到达停留P2_从上向下发散.EN();
        public _06_Eny._3C.NoUse.P1到达停留P2_从上向下发散.EN w03
            = new _06_Eny._3C.NoUse.P1到达停留P2_从上向下发散.EN();

        /// <summary>
        /// One combo tracker is shared by all four enemies; its count of 4 matches EnyCount.
        /// </summary>
        private _00_Hlp.Score.Combo_In_Wave cb0
            = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, 4);

        public W02()
        {
            CName = "0.";
            // Each enemy gets this value scaled by nextPrm.
            prm1 = 0.468f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_H_22);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // A fresh all-false array means that after Init nothing is drawn until _1_Chk1 sets a
            // flag.
            IsNext = new bool[EnyCount];
            cb0.Init();

            //左到右
            pBg = new Microsoft.Xna.Framework.Vector2(
                (AldeRen.Res.WMin - 30) * AldeRen.Res.W, -30 * AldeRen.Res.H);
            // The start is 30 units left of WMin and above the top, at -30 units of Res.H. The end
            // is 270 units right of WMin at 200 units down.
            edPos = new Microsoft.Xna.Framework.Vector2(
                (AldeRen.Res.WMin + 270) * AldeRen.Res.W, AldeRen.Res.H * 200);
            // Vector2 is a struct, so this call keeps its own copies even though pBg and edPos are
            // reassigned for the next enemy.
            w00.Init(AldeRen.Hp.G2_转圈, pBg, edPos,
                prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0200, AldeRen.Score.S00200);

            //右到左
            pBg = new Microsoft.Xna.Framework.Vector2(
                (AldeRen.Res.WMax + 30) * AldeRen.Res.W, -30 * AldeRen.Res.H);
            // Mirrors w00: it starts 30 units past WMax and ends 270 units inside it.
            edPos = new Microsoft.Xna.Framework.Vector2(
                (AldeRen.Res.WMax - 270) * AldeRen.Res.W, AldeRen.Res.H * 200);
            w01.Init(AldeRen.Hp.G2_转圈, pBg, edPos,
                prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0200, AldeRen.Score.S00200);

            //左到右
            pBg = new Microsoft.Xna.Framework.Vector2(
                (AldeRen.Res.WMin - 30) * AldeRen.Res.W, -30 * AldeRen.Res.H);
            // w02 gets exactly the same start and end points as w00.
            edPos = new Microsoft.Xna.Framework.Vector2(
                (AldeRen.Res.WMin + 270) * AldeRen.Res.W, AldeRen.Res.H * 200);
            // Only this enemy uses Hp.G2_从上向下发散; the other three use Hp.G2_转圈.
            w02.Init(AldeRen.Hp.G2_从上向下发散, pBg, edPos,
                prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0200, AldeRen.Score.S00200);

            //右到左
            pBg = new Microsoft.Xna.Framework.Vector2(
                (AldeRen.Res.WMax + 30) * AldeRen.Res.W, -30 * AldeRen.Res.H);
            // w03 repeats w01's start and end points.
            edPos = new Microsoft.Xna.Framework.Vector2(
                (AldeRen.Res.WMax - 270) * AldeRen.Res.W, AldeRen.Res.H * 200);
            w03.Init(AldeRen.Hp.G2_转圈, pBg, edPos,
                prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0200, AldeRen.Score.S00200);
        }

        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();

            // The gate is w01, the second enemy, so completion counting can begin before w02 and
            // w03 are released.
            _2_LastChk(w01.TimeChk);

            _3_Draw();

            _4_ScoreCombo();
        }
        #region        _0_ChkIsMiss


        private void _0_ChkIsMiss()
        {
            // Each enemy's IsHp0 flag goes to IsMissChk.Chk, which updates ott2ChkIsMissWhenIsOver
            // by reference.
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0);

        }
        #endregion

        #region        _1_Chk1


        private void _1_Chk1()
        {
            // If this returns true, nothing is released in this frame, though Draw continues with
            // the later steps.
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true; //第0个首先流出

            tmpI++;
            // Each release is tried through _1_Chk1_Sub with the previous enemy's TimeChk; the
            // first false result ends the pass. For example, if w00's check fails, indexes 2 and 3
            // aren't tried in that frame.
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
            // The timer advances by Cfg.ItvPlus only on gated frames.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // isCplt2 is updated by reference from all four IsOver flags.
            AldeRen.IsCplt.Chk(ref isCplt2
                , w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver);
        }
        #endregion

        #region        _3_Draw
        private void _3_Draw()
        {
            tmpI = 0;
            // Draws in index order and stops at the first unflagged enemy. The names run "0.0" to
            // "0.3".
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
            // All four paths report to the same cb0 by reference with indexes 0 to 3.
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
