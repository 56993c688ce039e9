/*
 * Runs a wave of three EN enemies from the 蝙蝠发出一串子弹 namespace. Before Res.V2 scaling, they start
 * at y -15 and at x 350, 450 and 550. Init must run before Draw, because it sizes the three gates,
 * resets the combo counter and sets each enemy's start point and prm. Draw then opens gates along
 * the TimeChk chain, checks completion, draws the open enemies in slot order and passes their
 * paths to one combo counter.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._00_Hlp;
using RalriNix._06_Eny._3C.G1.蝙蝠发出一串子弹;
using RalriNix._00_Hlp.Score;

namespace RalriNix._10_Play.G1.Wave.Wave_2H._4Eny4
{
    public class W04 : WaveBase
    {
        private const int EnyCount = 3;
        /// <summary>
        /// cb0 is sized by EnyCount, matching the three enemies passed to it in _4_ScoreCombo.
        /// </summary>
        Combo_In_Wave cb0 = new Combo_In_Wave(Score.S00200, EnyCount);

        EN w00 = new EN();
        EN w01 = new EN();
        EN w02 = new EN();
        public W04()
        {
            CName = "3.";
            prm1 = 0.07f;
            prm2 = 0.1f;
            Delay1 = new OTT(WaveDelay.g1_H_34);
        }
        public void Init()
        {
            BaseInit(); Delay1.Init();
            IsNext = new bool[EnyCount];
            cb0.Init();
            pBg = new Vector2(350, -15f) * Res.V2;
            // The second argument is prm1 * nextPrm, that is, 0.07 times the value nextPrm holds
            // when Init runs. The same value is passed to all three enemies.
            w00.Init(pBg, prm1 * nextPrm, Score.S00100);
            pBg = new Vector2(450, -15f) * Res.V2;
            w01.Init(pBg, prm1 * nextPrm, Score.S00100);
            pBg = new Vector2(550, -15f) * Res.V2;
            w02.Init(pBg, prm1 * nextPrm, Score.S00100);
        }
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();//生成预执行的EN
            _1_Chk1();//开始判定
            // The final check is keyed on w00's TimeChk.
            _2_LastChk(w00.TimeChk);// 最后判定
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss() { IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0); }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;
            // Slot 1 (w01) waits on w00.TimeChk, and slot 2 (w02) waits on w01.TimeChk. A false
            // result stops the chain for this frame.
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
        }
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // All three enemies must be over for isCplt2 to be set.
            IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver);
        }
        void _3_Draw()
        {
            // The enemies are named "3.0", "3.1" and "3.2", and drawing stops at the first closed
            // gate.
            tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
        }

        void _4_ScoreCombo()
        {
            tmpI = 0; w00.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w02.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
