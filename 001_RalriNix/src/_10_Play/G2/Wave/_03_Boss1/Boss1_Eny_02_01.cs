/*
 * Runs a single-enemy wave using the G1 两颗分叉 EN, worth Score.S00100, whose start position is
 * either fixed or built from an X given at construction. Draw releases slot 0 unless
 * IsBraverCollToStopWave stops it, advances the completion checks once the enemy's timer fires,
 * then draws it.
 */
namespace RalriNix._10_Play.G2.Wave._03_Boss1
{
    using Microsoft.Xna.Framework;
    using AldeRen;
    using _00_Hlp.Score;
    using _10_Play;

    public class Boss1_Eny_02_01 : WaveBase
    {
        private const int EnyCount = 1;
        private _06_Eny._3C.G1.两颗分叉.EN w00 = new _06_Eny._3C.G1.两颗分叉.EN();

        private Combo_In_Wave cb0 = new Combo_In_Wave(Score.S00100, EnyCount);
        /// <summary>
        /// -1 marks that no X was given, so passing exactly -1 to the float constructor also
        /// selects the fixed start.
        /// </summary>
        private float ranX = -1;
        public Boss1_Eny_02_01()
        {
            CName = "6.";
            prm1 = 0.19f;
            Delay1 = new OTT(0.2f);
        }
        public Boss1_Eny_02_01(float _pBgX)
        {
            CName = "6.";
            prm1 = 0.19f;
            Delay1 = new OTT(0.2f);
            ranX = _pBgX;
        }

        #region ***

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            IsNext = new bool[EnyCount];
            cb0.Init();
            // Without a given X the start is (274, -15) scaled by Res.V2. With one, only the -15 Y
            // offset is scaled and the X is used as passed, so a _pBgX of 100 starts at X 100.
            pBg = (ranX == -1) 
                ? new Vector2(274, -15) * AldeRen.Res.V2
                : new Vector2(ranX, 0) + new Vector2(0, -15) * AldeRen.Res.V2;
            edPos = new Vector2(234, 120) * AldeRen.Res.V2;

            w00.Init(Hp.G2送Pow, pBg, edPos, prm1 * nextPrm, Score.S00100);                
        }


        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();
            _2_LastChk(w00.TimeChk);
            _3_Draw();
        }

        public void Draw(bool _isBossHp0)
        {
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();
            _2_LastChk(w00.TimeChk);
            _3_Draw(_isBossHp0);
        }

        
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // The wave's completion depends only on this single enemy's IsOver.
            IsCplt.Chk(ref isCplt2, w00.IsOver);
        }
        private void _3_Draw()
        {
            tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
            tmpI++; 
        }

        private void _3_Draw(bool _isBossHp0)
        {
            tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString(), _isBossHp0); else return;
            tmpI++;
        }  
        private void _4_ScoreCombo()
        {
            tmpI = 0;
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
        }

        #endregion  
    }
}
