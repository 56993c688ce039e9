
/*
 * Runs a wave with one enemy that drops from above the top edge to a point near the left side.
 * Init resets the WaveBase state, the delay timer, the release flags and the combo, then sets up
 * the enemy. Each Draw call does four things in order: releases the enemy, runs the completion
 * checks once the enemy's own TimeChk is true, draws it, and reports it to the combo.
 */
namespace RalriNix._10_Play.G2.Wave.Wave_3L._3Eny3
{
    public class W01 : WaveBase
    {
        private const int EnyCount = 2;

        public _06_Eny._3C.NoUse.P1到达停留P2_360两组错位45_0.EN w00 
            = new _06_Eny._3C.NoUse.P1到达停留P2_360两组错位45_0.EN();

        private _00_Hlp.Score.Combo_In_Wave cb0
            = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00300, 2);
         
        public W01()
        {
            CName = "0.";
            // prm1 is set to a fixed value here rather than prm06F. Init passes prm1 * nextPrm to
            // the enemy.
            prm1 = 1.23f;
            // The timer is built once, and Init only resets it with Delay1.Init.
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_H_21);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            IsNext = new bool[EnyCount];
            cb0.Init();

            pBg = new Microsoft.Xna.Framework.Vector2(
                (AldeRen.Res.WMin + 170) * AldeRen.Res.W, -30 * AldeRen.Res.H);
            // x changes by a single unit, from 170 to 171 past WMin, while y goes from -30 to 101
            // units of Res.H. The path is therefore almost straight down.
            edPos = new Microsoft.Xna.Framework.Vector2(
                (AldeRen.Res.WMin + 171) * AldeRen.Res.W, AldeRen.Res.H * 101);
            w00.Init(AldeRen.Hp.G2_转圈, pBg, edPos, 
                prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0200, AldeRen.Score.S00200);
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
        #region        _0_ChkIsMiss


        private void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w00.IsHp0);

        }
        #endregion

        #region        _1_Chk1


        private void _1_Chk1()
        {
            // When IsBraverCollToStopWave returns true, the enemy isn't flagged in this frame, but
            // the later Draw steps still run.
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true; //第0个首先流出
        }
        #endregion

        #region        _2_LastChk


        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // Delay1 advances only while w00's TimeChk is true.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver);
        }
        #endregion

        #region        _3_Draw
        private void _3_Draw()
        {
            tmpI = 0;
            // The enemy is drawn under the name "0.0", and only after its flag is set.
            if (IsNext[tmpI]) w00.Draw(CName + tmpI); else return;
        }
        #endregion

        #region        _4_ScoreCombo
        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // The single enemy reports to cb0 at index 0 on each Draw.
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion
    }
}
