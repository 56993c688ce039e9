/*
 * Runs a wave of two enemies of one type placed as a left and right mirror pair that share one
 * combo counter. Init sets each enemy's start and end from Res before initialising it. Draw flags
 * w00 at once and handles w01 through _1_Chk1_Sub with w00's TimeChk. It then runs the end check
 * gated on w01.TimeChk, draws and scores.
 */
namespace RalriNix._10_Play.G2.Wave.Wave_3L._4Eny4
{
    using P1到达停留P2_从上向下发散 = RalriNix._06_Eny._3C.NoUse.P1到达停留P2_从上向下发散;
    using Microsoft.Xna.Framework;
    using AldeRen;

    public class W02 : WaveBase
    {
        private const int EnyCount = 2;

        private _00_Hlp.Score.Combo_In_Wave cb0 =
            new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, EnyCount);

        public P1到达停留P2_从上向下发散.EN w00 = new P1到达停留P2_从上向下发散.EN();

        public P1到达停留P2_从上向下发散.EN w01 = new P1到达停留P2_从上向下发散.EN();

        public W02()
        {
            CName = "0.";
            prm1 = 1.4760001f;
            Delay1 = new OTT(WaveDelay.g2_H_32);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();

            IsNext = new bool[EnyCount];

            cb0.Init();

            // The left enemy starts 30 units left of WMin and ends 270 units right of it, with y
            // going from -30 to 200, all scaled by Res.W and Res.H.
            pBg = new Vector2((Res.WMin - 30f) * Res.W, -30f * Res.H);
            edPos = new Vector2((Res.WMin + 270f) * Res.W, 200f * Res.H);
            w00.Init(Hp.G2_转圈, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0200, AldeRen.Score.S00200);

            // The right enemy mirrors this from WMax; pBg and edPos are reused, and since Vector2
            // is a value type, reassigning them does not change what w00 already received.
            pBg = new Vector2((Res.WMax + 30f) * Res.W, -30f * Res.H);
            edPos = new Vector2((Res.WMax - 270f) * Res.W, 200f * Res.H);
            w01.Init(Hp.G2_转圈, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0200, AldeRen.Score.S00200);
        }

        public void Draw()
        {
            if (IsOver)
            {
                return;
            }
            BaseDraw();

            _1_Chk1();
            // The end check waits on the second enemy's TimeChk.
            _2_LastChk(w01.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0);
        }

        /*_1_*/
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) { return; }
        }

        /*_2_*/
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver);
        }

        /*_3_*/
        private void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w00.Draw(CName + tmpI); else { return; }

            tmpI++;
            if (IsNext[tmpI]) w01.Draw(CName + tmpI); else { return; }
        }

        /*_4_*/
        private void _4_ScoreCombo()
        {
            // Both enemies report into cb0, told apart by index 0 and 1, so their combo is counted
            // together.
            tmpI = 0; w00.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w01.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
