/*
 * Runs a single-field wave built on a G1 type, whose start point can be overridden through the
 * second constructor. Init builds the start and end positions and hands them to w00. Draw is
 * skipped once IsOver is set; otherwise it opens slot 0, starts completion once w00.TimeChk holds,
 * then draws and scores.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G2.Wave.Wave_1N._2Eny2
{
    public class W06 : WaveBase
    {
        const int EnyCount = 1;

        _06_Eny._3C.G1.两颗分叉.EN w00 = new _06_Eny._3C.G1.两颗分叉.EN();

        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00100, EnyCount);

        /// <summary>
        /// This is set only by the second constructor, so it keeps its value across repeated Init
        /// calls.
        /// </summary>
        float ranX = -1;

        public W06()
        {
            CName = "6.";
            prm1 = 0.19f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_N_16);
        }

        public W06(float _pBgX)
        {
            CName = "6.";
            prm1 = 0.19f;
            // The override constructor also replaces the WaveDelay entry with a fixed 0.2f delay.
            Delay1 = new AldeRen.OTT(0.2f);

            ranX = _pBgX;
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            IsNext = new bool[EnyCount];
            cb0.Init();
            // The supplied X is used as given, and only the -15 Y offset is scaled by
            // AldeRen.Res.V2. So ranX has to be in screen units already, and a caller passing
            // exactly -1 gets the default.
            pBg = ranX == -1 ? new Vector2(274, -15) * AldeRen.Res.V2 : new Vector2(ranX, 0) + new Vector2(0, -15) * AldeRen.Res.V2;
            // The end point does not depend on ranX.
            edPos = new Vector2(234, 120) * AldeRen.Res.V2;
            w00.Init(AldeRen.Hp.G2送Pow, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);
        }

        public void Draw()
        {
            if (IsOver == true) return;

            BaseDraw();

            _1_Chk1(); _2_LastChk(w00.TimeChk);

            _3_Draw(); _4_ScoreCombo();
        }



        void _1_Chk1()
        {
            if (IsBraverCollToStopWave() == true) return;

            // With only one field there is no chain: slot 0 opens unless IsBraverCollToStopWave
            // returned true.
            tmpI = 0; if (IsNext[tmpI] == false) IsNext[tmpI] = true;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (_timeChk == false) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver);
        }

        void _3_Draw()
        {
            tmpI = 0; if (IsNext[tmpI] == true) w00.Draw(CName + tmpI.ToString()); else return;
        }

        void _4_ScoreCombo()
        {
            tmpI = 0; w00.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
