/*
 * Runs a three-enemy wave at fixed points scaled by Res.W. Each Draw call first unlocks enemies,
 * where slot 0 is immediate and each later slot is gated by the previous enemy's TimeChk. It then
 * runs the completion check once w2's TimeChk is true, draws the unlocked enemies in order, and
 * feeds all three paths into one shared combo counter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using PathSys;
using AldeRen;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2
{
    public class W00_05 : WaveBase
    {
        const int EnyCount = 3;
        /// <summary>
        /// Follows only w2, the last enemy.
        /// </summary>
        public bool IsLastEnd { get { return w2.IsOver_Eny; } }

        _00_Hlp.Score.Combo_In_Wave cb0;

        _06_Eny._3C.G1.传送1.EN w0;
        _06_Eny._3C.G1.传送1.EN w1;
        _06_Eny._3C.G1.传送1.EN w2;
        Vector2 p0 = new Vector2(418, 64) * Res.W;
        Vector2 p1 = new Vector2(466, 153) * Res.W;
        Vector2 p2 = new Vector2(526, 224) * Res.W;

        public W00_05(float _prm)
        {
            // Draw names are this prefix plus the index, e.g. "W00_01.2" for w2.
            CName = "W00_01.";
            this.prm1 = _prm;
            prm2 = 0.1f;
            Delay1 = new OTT(1f);

            w0 = new _06_Eny._3C.G1.传送1.EN();
            w1 = new _06_Eny._3C.G1.传送1.EN();
            w2 = new _06_Eny._3C.G1.传送1.EN();
            cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // All-false on each Init, so every enemy but the first waits to be unlocked again.
            IsNext = new bool[EnyCount];
            
            w0.Init(p0, prm1, Score.S00500);
            w1.Init(p1, prm1, Score.S00500);
            w2.Init(p2, prm1, Score.S00500);
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            // The completion check waits on w2, the last of the chain.
            _2_LastChk(w2.TimeChk);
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
            if (!IsNext[tmpI])  IsNext[tmpI] = true;
            tmpI++;
            // A false result for slot 1 returns before slot 2 is checked, so unlocking never skips
            // ahead.
            if (!_1_Chk1_Sub(tmpI, w0.TimeChk))
                return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w1.TimeChk))
                return;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // Delay1 advances by Cfg.ItvPlus only on calls where w2's TimeChk is true.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // All three enemies' IsOver values go to the check, which writes its result into
            // isCplt2.
            IsCplt.Chk(ref isCplt2,
                        w0.IsOver,
                        w1.IsOver,
                        w2.IsOver);
        }

        void _3_Draw()
        {
            tmpI = 0;
            // Stops at the first locked slot, so only the unlocked enemies from slot 0 onward are
            // drawn.
            if (IsNext[tmpI]) w0.Draw(CName+tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w1.Draw(CName+tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w2.Draw(CName+tmpI.ToString()); else { }
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Indices 0 to 2 match each enemy's slot in the shared counter.
            w0.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w2.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
