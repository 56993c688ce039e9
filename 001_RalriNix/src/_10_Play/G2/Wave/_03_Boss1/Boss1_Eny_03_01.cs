
/*
 * Runs a ten-enemy group used in the boss stage: five of an L variant and five of an R variant,
 * all built with the same Hp, factor and score. Init resets the WaveBase state, the timer, the
 * release flags, the combo and every enemy, and must come before Draw because IsNext is created
 * there. Each Draw releases enemies one at a time in index order and starts the completion checks
 * once w09's TimeChk is true. It then draws every released enemy. The overload that takes a bool
 * forwards that flag to each enemy's Draw.
 */
namespace RalriNix._10_Play.G2.Wave._03_Boss1
{
    public class Boss1_Eny_03_01 : WaveBase
    {
        /// <summary>
        /// Sizes IsNext so that indexes 0 to 9 map to w00 to w09.
        /// </summary>
        private const int EnyCount = 10;
        private const float fMin = 0.7f;
        private const float fMax = 1.3f;

        /// <summary>
        /// w00 to w04 are the L variant and w05 to w09 are the R variant; they also hold indexes 0
        /// to 4 and 5 to 9 in every pass.
        /// </summary>
        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w00 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w01 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w02 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w03 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w04 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();

        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w05 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w06 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w07 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w08 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w09 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();

        /// <summary>
        /// A single combo tracker with a count of 10 covers all ten enemies.
        /// </summary>
        private _00_Hlp.Score.Combo_In_Wave cb0 =
             new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, 10);

        public Boss1_Eny_03_01()
        {
            // This prefix produces the enemy names "2.0" to "2.9".
            CName = "2.";
            prm1 = 0.18f;
            // The delay is set directly to 1.2 rather than taken from a WaveDelay entry.
            Delay1 = new AldeRen.OTT(1.2f);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // A fresh all-false array means that after Init only index 0 is flagged on the first
            // Draw.
            IsNext = new bool[EnyCount];
            cb0.Init();

            // Each enemy gets prm1 * 1.3, which is 0.18 * 1.3 = 0.234. nextPrm isn't applied, and
            // no start or end points are passed.
            w00.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w01.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w02.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w03.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w04.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);

            w05.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w06.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w07.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w08.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w09.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
        }

        /// <summary>
        /// Runs the same steps as the overload below, but draws enemies without a boss HP flag.
        /// </summary>
        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();

            _2_LastChk(w09.TimeChk);

            _3_Draw();
        }

        /// <summary>
        /// Same sequence, but _isBossHp0 is forwarded to each released enemy's Draw.
        /// </summary>
        public void Draw(bool _isBossHp0)
        {
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();

            _2_LastChk(w09.TimeChk);

            _3_Draw(_isBossHp0);
        }
        #region        _0_ChkIsMiss


        private void _0_ChkIsMiss()
        {
            // Passes all ten IsHp0 flags to IsMissChk.Chk, which updates ott2ChkIsMissWhenIsOver
            // by reference.
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0, w04.IsHp0,
                w05.IsHp0, w06.IsHp0, w07.IsHp0, w08.IsHp0, w09.IsHp0);
        }
        #endregion

        #region        _1_Chk1


        private void _1_Chk1()
        {
            // When this returns true, no enemy is released in this frame, but both Draw overloads
            // still run the completion and drawing steps.
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true; //第0个首先流出

            tmpI++;
            // Each later index is offered to _1_Chk1_Sub with the previous enemy's TimeChk, and
            // the first false result ends the pass. For example, if w03's check fails, indexes 5
            // to 9 aren't tried in that frame.
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w05.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w06.TimeChk)) return;

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w07.TimeChk)) return;

            tmpI++;
            // Index 9 is offered last, gated by w08's TimeChk.
            if (!_1_Chk1_Sub(tmpI, w08.TimeChk)) return;
        }
        #endregion

        #region        _2_LastChk


        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // Delay1 advances by Cfg.ItvPlus only on frames where w09's TimeChk is true, and its
            // result goes to isCplt1.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // Only w06 to w09 feed isCplt2, which is updated by reference.
            AldeRen.IsCplt.Chk(ref isCplt2
                , w06.IsOver, w07.IsOver, w08.IsOver, w09.IsOver);
        }
        #endregion

        #region        _3_Draw
        private void _3_Draw()
        {
            tmpI = 0;
            // Draws in index order and returns at the first unflagged enemy, so an enemy is drawn
            // only if every earlier flag is set.
            if (IsNext[tmpI]) w00.Draw(CName + tmpI); else return;

            tmpI++;
            if (IsNext[tmpI]) w01.Draw(CName + tmpI); else return;

            tmpI++;
            if (IsNext[tmpI]) w02.Draw(CName + tmpI); else return;

            tmpI++;
            if (IsNext[tmpI]) w03.Draw(CName + tmpI); else return;

            tmpI++;
            if (IsNext[tmpI]) w04.Draw(CName + tmpI); else return;

            tmpI++;
            if (IsNext[tmpI]) w05.Draw(CName + tmpI); else return;

            tmpI++;
            if (IsNext[tmpI]) w06.Draw(CName + tmpI); else return;

            tmpI++;
            if (IsNext[tmpI]) w07.Draw(CName + tmpI); else return;

            tmpI++;
            if (IsNext[tmpI]) w08.Draw(CName + tmpI); else return;

            tmpI++;
            if (IsNext[tmpI]) w09.Draw(CName + tmpI); else return;

            tmpI++;
        }

        private void _3_Draw(bool _isBossHp0)
        {
            tmpI = 0;
            // Stops at the same point as the parameterless version and passes the flag unchanged
            // to every released enemy.
            if (IsNext[tmpI]) w00.Draw(CName + tmpI, _isBossHp0); else return;

            tmpI++;
            if (IsNext[tmpI]) w01.Draw(CName + tmpI, _isBossHp0); else return;

            tmpI++;
            if (IsNext[tmpI]) w02.Draw(CName + tmpI, _isBossHp0); else return;

            tmpI++;
            if (IsNext[tmpI]) w03.Draw(CName + tmpI, _isBossHp0); else return;

            tmpI++;
            if (IsNext[tmpI]) w04.Draw(CName + tmpI, _isBossHp0); else return;

            tmpI++;
            if (IsNext[tmpI]) w05.Draw(CName + tmpI, _isBossHp0); else return;

            tmpI++;
            if (IsNext[tmpI]) w06.Draw(CName + tmpI, _isBossHp0); else return;

            tmpI++;
            if (IsNext[tmpI]) w07.Draw(CName + tmpI, _isBossHp0); else return;

            tmpI++;
            if (IsNext[tmpI]) w08.Draw(CName + tmpI, _isBossHp0); else return;

            tmpI++;
            if (IsNext[tmpI]) w09.Draw(CName + tmpI, _isBossHp0); else return;

            tmpI++;
        }
        #endregion

        #region        _4_ScoreCombo
        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // Each enemy's path reports to the shared cb0 by reference with its index, from 0 to
            // 9.
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
            
            tmpI++;
            w01.ctrl.init.path.Combo(ref cb0, tmpI);
            
            tmpI++;
            w02.ctrl.init.path.Combo(ref cb0, tmpI);
            
            tmpI++;
            w03.ctrl.init.path.Combo(ref cb0, tmpI);
            
            tmpI++;
            w04.ctrl.init.path.Combo(ref cb0, tmpI);
            
            tmpI++;
            w05.ctrl.init.path.Combo(ref cb0, tmpI);
            
            tmpI++;
            w06.ctrl.init.path.Combo(ref cb0, tmpI);
            
            tmpI++;
            w07.ctrl.init.path.Combo(ref cb0, tmpI);
            
            tmpI++;
            w08.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w09.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion
    }
}
