/*
 * Runs a four-enemy wave at fixed points scaled by Res.W. Init resets the unlock flags, the
 * enemies and the combo counter, and it must precede Draw. Draw unlocks enemies along a chain,
 * where slot 0 is immediate and each later slot waits on the previous enemy's TimeChk. It starts
 * the completion check after w3's TimeChk becomes true, draws the unlocked enemies in order, and
 * routes every enemy's path into one shared combo counter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using PathSys;
using AldeRen;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2
{
    public class W00_06 : WaveBase
    {
        /// <summary>
        /// The literal chains below assume exactly four enemies, and this value also sizes IsNext
        /// and the counter.
        /// </summary>
        const int EnyCount = 4;
        /// <summary>
        /// Follows only w3, the last enemy.
        /// </summary>
        public bool IsLastEnd { get { return w3.IsOver_Eny; } }

        _00_Hlp.Score.Combo_In_Wave cb0;

        _06_Eny._3C.G1.传送1.EN w0;
        _06_Eny._3C.G1.传送1.EN w1;
        _06_Eny._3C.G1.传送1.EN w2;
        _06_Eny._3C.G1.传送1.EN w3;
        /// <summary>
        /// Scaled by Res.W, e.g. p3's x of 258 becomes 516 when Res.W is 2.
        /// </summary>
        Vector2 p0 = new Vector2(430, 52) * Res.W;
        Vector2 p1 = new Vector2(342, 92) * Res.W;
        Vector2 p2 = new Vector2(293, 151) * Res.W;
        Vector2 p3 = new Vector2(258, 222) * Res.W;

        public W00_06(float _prm)
        {
            CName = "W00_01.";
            this.prm1 = _prm;
            prm2 = 0.1f;
            Delay1 = new OTT(1f);

            w0 = new _06_Eny._3C.G1.传送1.EN();
            w1 = new _06_Eny._3C.G1.传送1.EN();
            w2 = new _06_Eny._3C.G1.传送1.EN();
            w3 = new _06_Eny._3C.G1.传送1.EN();
            cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // Rebuilt each Init, so every slot starts locked.
            IsNext = new bool[EnyCount];
            
            w0.Init(p0, prm1, Score.S00500);
            w1.Init(p1, prm1, Score.S00500);
            w2.Init(p2, prm1, Score.S00500);
            w3.Init(p3, prm1, Score.S00500);
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w3.TimeChk);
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
            // Slot 0 needs no condition, so w0 is drawn on the first call that passes the stop
            // check.
            if (!IsNext[tmpI])  IsNext[tmpI] = true;
            tmpI++;
            // Slot k is tested against the TimeChk of enemy k-1, and the first false result stops
            // the chain for this call.
            if (!_1_Chk1_Sub(tmpI, w0.TimeChk))
                return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w1.TimeChk))
                return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w2.TimeChk))
                return;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // Runs only on calls where w3's TimeChk is true.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // All four IsOver flags are handed to the check, and its result lands in isCplt2.
            IsCplt.Chk(ref isCplt2,
                        w0.IsOver,
                        w1.IsOver,
                        w2.IsOver,
                        w3.IsOver);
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
            if (IsNext[tmpI]) w2.Draw(CName+tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w3.Draw(CName+tmpI.ToString()); else { }
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Every enemy reports with its slot index 0 to 3, whether or not it is drawn yet.
            w0.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w2.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w3.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
