/*
 * Runs a wave of five enemies of one type, each at a fixed point. Init must run before Draw,
 * because it builds the IsNext array that Draw's steps index. Each Draw call unlocks enemies along
 * a chain and draws the unlocked ones in order. Once the last enemy's TimeChk is true, it also
 * runs the completion check, and it feeds every enemy's path into one shared combo counter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using PathSys;
using AldeRen;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2
{
    public class W00_03 : WaveBase
    {
        /// <summary>
        /// Sizes IsNext and the combo counter. The hand-written chains below assume exactly five
        /// enemies, so changing this value alone breaks them.
        /// </summary>
        const int EnyCount = 5;
        /// <summary>
        /// Follows only w4, the last enemy in the chain.
        /// </summary>
        public bool IsLastEnd { get { return w4.IsOver_Eny; } }

        /// <summary>
        /// One combo counter shared by all five enemies, which _4_ScoreCombo passes by ref with
        /// indices 0 to 4.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, EnyCount);

        _06_Eny._3C.G1.传送1.EN w0 = new _06_Eny._3C.G1.传送1.EN();
        _06_Eny._3C.G1.传送1.EN w1 = new _06_Eny._3C.G1.传送1.EN();
        _06_Eny._3C.G1.传送1.EN w2 = new _06_Eny._3C.G1.传送1.EN();
        _06_Eny._3C.G1.传送1.EN w3 = new _06_Eny._3C.G1.传送1.EN();
        _06_Eny._3C.G1.传送1.EN w4 = new _06_Eny._3C.G1.传送1.EN();
        /// <summary>
        /// Coordinates are multiplied by Res.W, e.g. p0's x of 315 becomes 630 when Res.W is 2.
        /// </summary>
        Vector2 p0 = new Vector2(315, 92) * Res.W;
        Vector2 p1 = new Vector2(500, 142) * Res.W;
        Vector2 p2 = new Vector2(547, 255) * Res.W;
        Vector2 p3 = new Vector2(397, 259) * Res.W;
        Vector2 p4 = new Vector2(293, 205) * Res.W;

        public W00_03(float _prm)
        {
            CName = "4.";
            this.prm1 = _prm;
            prm2 = 0.1f;
            Delay1 = new OTT(2f);

            w0 = new _06_Eny._3C.G1.传送1.EN();
            w1 = new _06_Eny._3C.G1.传送1.EN();
            w2 = new _06_Eny._3C.G1.传送1.EN();
            w3 = new _06_Eny._3C.G1.传送1.EN();
            w4 = new _06_Eny._3C.G1.传送1.EN();
            cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // A fresh all-false array, so a re-initialised wave unlocks its enemies from the start
            // again.
            IsNext = new bool[EnyCount];

            w0.Init(p0, prm1, Score.S00500);
            w1.Init(p1, prm1, Score.S00500);
            w2.Init(p2, prm1, Score.S00500);
            w3.Init(p3, prm1, Score.S00500);
            w4.Init(p4, prm1, Score.S00500);
            cb0.Init();
        }

        /// <summary>
        /// _1_Chk1 runs before _3_Draw, so an enemy unlocked on this call is drawn on the same
        /// call.
        /// </summary>
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w4.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
        }

        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            // Slot 0 is unlocked unconditionally, so w0 appears on the first call that gets past
            // the stop check.
            if (!IsNext[tmpI])  IsNext[tmpI] = true;
            tmpI++;
            // Slot k is checked with the previous enemy's TimeChk, and a false result ends the
            // chain, leaving later slots for a later call.
            if (!_1_Chk1_Sub(tmpI, w0.TimeChk))
                return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w1.TimeChk))
                return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w2.TimeChk))
                return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w3.TimeChk))
                return;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // Delay1 advances by Cfg.ItvPlus only on calls where w4's TimeChk is true.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2,
                        w0.IsOver,
                        w1.IsOver,
                        w2.IsOver,
                        w3.IsOver,
                        w4.IsOver);
        }

        void _3_Draw()
        {
            tmpI = 0;
            // Drawing stops at the first slot not yet unlocked. Each enemy is named CName plus its
            // index, e.g. "4." and 2 give "4.2" for w2.
            if (IsNext[tmpI]) w0.Draw(CName+tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w1.Draw(CName+tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w2.Draw(CName+tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w3.Draw(CName+tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w4.Draw(CName+tmpI.ToString()); else { }
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Runs for every enemy whatever its IsNext flag, so enemies not yet drawn still report
            // to the shared counter.
            w0.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w2.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w3.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w4.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
