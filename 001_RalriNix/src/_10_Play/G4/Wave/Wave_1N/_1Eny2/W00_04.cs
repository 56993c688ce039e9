/*
 * Runs a two-enemy wave at fixed points scaled by Res.W. w0 is unlocked at once, and w1 is gated
 * by w0's TimeChk. Completion checking starts only once w1's TimeChk is true, and both enemies
 * report to one shared combo counter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using PathSys;
using AldeRen;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2
{
    public class W00_04 : WaveBase
    {
        const int EnyCount = 2;
        /// <summary>
        /// Follows only w1, the second and last enemy.
        /// </summary>
        public bool IsLastEnd { get { return w1.IsOver_Eny; } }

        _00_Hlp.Score.Combo_In_Wave cb0;

        _06_Eny._3C.G1.传送1.EN w0;
        _06_Eny._3C.G1.传送1.EN w1;
        Vector2 p0 = new Vector2(278, 213) * Res.W;
        Vector2 p1 = new Vector2(512, 66) * Res.W;

        public W00_04(float _prm)
        {
            // Enemies are drawn as "W00_01.0" and "W00_01.1", built from this prefix and their
            // index.
            CName = "W00_01.";
            this.prm1 = _prm;
            prm2 = 0.1f;
            Delay1 = new OTT(1f);

            w0 = new _06_Eny._3C.G1.传送1.EN();
            w1 = new _06_Eny._3C.G1.传送1.EN();;
            cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // Rebuilt on each Init, so both slots start locked until _1_Chk1 runs.
            IsNext = new bool[EnyCount];

            w0.Init(p0, prm1, Score.S00500);
            w1.Init(p1, prm1, Score.S00500);
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w1.TimeChk);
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
            // Slot 1 is the only gated slot, and it is checked against w0's TimeChk.
            if (!_1_Chk1_Sub(tmpI, w0.TimeChk))
                return;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // Runs only on calls where w1's TimeChk is true.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2,
                        w0.IsOver,
                        w1.IsOver);
        }

        void _3_Draw()
        {
            tmpI = 0;
            // w1 is drawn only if slot 0 is unlocked too, since a locked slot 0 returns first.
            if (IsNext[tmpI]) w0.Draw(CName+tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w1.Draw(CName+tmpI.ToString()); else { }
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Called for both enemies regardless of IsNext, with indices 0 and 1.
            w0.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
