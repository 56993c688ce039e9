/*
 * Runs one wave of nine enemies, each stepped once per frame through Draw: four EN movers, one
 * 两颗分叉 enemy and four dragon enemies. Init must run first, because it sizes the IsNext gates,
 * resets the three combo counters and places every enemy with a start point, an end point and its
 * tuning values. Draw then opens gates in a chain, checks whether the wave is complete, draws the
 * open enemies in slot order and hands each enemy's path to its combo counter. The inherited tmpI
 * field is reused as the slot counter by each of these steps.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._00_Hlp;
using RalriNix._06_Eny._3C.G1.P1到达停留P2_360两组错位45度与错位十字;
using RalriNix._00_Hlp.Score;

namespace RalriNix._10_Play.G1.Wave.Wave_1N._2Eny2
{
    public class W00 : WaveBase
    {
        private const int EnyCount = 9;
        public EN w00 = new EN();
        public EN w01 = new EN();
        RalriNix._06_Eny._3C.G1.两颗分叉.EN w02 = new RalriNix._06_Eny._3C.G1.两颗分叉.EN();
        public EN w03 = new EN();
        public EN w04 = new EN();
        RalriNix._06_Eny._3C.G1.Dragon.自机狙非跟踪1.EN w32 = new RalriNix._06_Eny._3C.G1.Dragon.自机狙非跟踪1.EN();
        RalriNix._06_Eny._3C.G1.Dragon.自机狙非跟踪2.EN w33 = new RalriNix._06_Eny._3C.G1.Dragon.自机狙非跟踪2.EN();
        RalriNix._06_Eny._3C.G1.Dragon.自机狙非跟踪3.EN w34 = new RalriNix._06_Eny._3C.G1.Dragon.自机狙非跟踪3.EN();
        RalriNix._06_Eny._3C.G1.Dragon.自机狙非跟踪4.EN w35 = new RalriNix._06_Eny._3C.G1.Dragon.自机狙非跟踪4.EN();
        const float fMin = 0.7f;
        const float fMax = 1.3f;
        /// <summary>
        /// The combo counters group the enemies: cb1 takes the four EN movers at indices 0 to 3,
        /// cb2 takes the single w02, and cb3 takes the four dragons. The second constructor
        /// argument equals the number of members passed to each counter in _4_ScoreCombo.
        /// </summary>
        Combo_In_Wave cb1 = new Combo_In_Wave(Score.S01000, 4);
        Combo_In_Wave cb2 = new Combo_In_Wave(Score.S00100, 1);
        Combo_In_Wave cb3 = new Combo_In_Wave(Score.S00100, 4);
        public W00()
        {
            CName = "0.";
            prm1 = 0.87f;
            prm2 = 2.2f;
            prm3 = 1.32f;
            prm4 = 2.5f;
            prm5 = 1.57f;
            Delay1 = new OTT(WaveDelay.g1_N_w11);
        }
        public void Init()
        {
            BaseInit(); Delay1.Init();
            // There are nine gates, one per enemy in draw order: w00 to w04 are slots 0 to 4 and
            // w32 to w35 are slots 5 to 8.
            IsNext = new bool[9];
            cb1.Init(); cb2.Init(); cb3.Init();
            // pBg and edPos are inherited scratch fields reused for every enemy. Vector2 is a
            // struct, so each Init call gets its own copy, and the next reassignment does not move
            // the enemy placed before it. Positions are scaled by Res.V2 and start at y -15.
            pBg = new Vector2(188, -15) * Res.V2;
            // The fifth argument is a prm scaled by 1.3: here 0.87 * 1.3 = 1.131, for w03 it is
            // 2.2 * 1.3 = 2.86, and for w04 it is 2.5 * 1.3 = 3.25.
            edPos = new Vector2(309, 200) * Res.V2; w00.Init(Hp.G1_360错位十字 * Res.W, pBg, edPos, Spd.E0270, prm1 * 1.3f, Score.S00500);
            pBg = new Vector2(612, -15) * Res.V2;
            edPos = new Vector2(500, 220) * Res.V2; w01.Init(Hp.G1_360错位十字 * Res.W, pBg, edPos, Spd.E0270, prm1 * 1.3f, Score.S00500);
            pBg = new Vector2(300, -15) * Res.V2;
            // w02 is a different enemy type whose Init takes no speed. Its fourth argument is 1.32
            // * 1.3 = 1.716, and its HP is not multiplied by Res.W.
            edPos = new Vector2(700, 130) * Res.V2; w02.Init(Hp.G1送Pow, pBg, edPos, prm3 * 1.3f, Score.S00100);
            pBg = new Vector2(308, -15) * Res.V2;
            edPos = new Vector2(509, 150) * Res.V2; w03.Init(Hp.G1_360错位十字 * Res.W, pBg, edPos, Spd.E0270, prm2 * 1.3f, Score.S00500);
            pBg = new Vector2(609, -15) * Res.V2;
            edPos = new Vector2(258, 180) * Res.V2; w04.Init(Hp.G1_360错位十字 * Res.W, pBg, edPos, Spd.E0270, prm4 * 1.3f, Score.S00500);

            // The four dragons get identical arguments: HP scaled by Res.W, prm5 = 1.57, 0 and
            // score S01000.
            w32.Init(Hp.G1_dragon * Res.W, prm5, 0, Score.S01000);
            w33.Init(Hp.G1_dragon * Res.W, prm5, 0, Score.S01000);
            w34.Init(Hp.G1_dragon * Res.W, prm5, 0, Score.S01000);
            w35.Init(Hp.G1_dragon * Res.W, prm5, 0, Score.S01000);
        }
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();//生成预执行的EN
            _1_Chk1();//开始判定
            // The final check is keyed on w35, the enemy in the last slot.
            _2_LastChk(w35.TimeChk);// 最后判定
            _3_Draw();
            _4_ScoreCombo();
        }
        void _1_Chk1()
        {
            // While IsBraverCollToStopWave is true, no gate is opened this frame.
            if (IsBraverCollToStopWave()) return;
            // Slot 0 opens unconditionally. Each later call pairs slot k with the TimeChk of the
            // enemy in slot k-1; for example, slot 5 (w32) is paired with w04.TimeChk. The chain
            // stops at the first call that returns false, so the later slots wait for a later
            // frame.
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w32.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w33.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w34.TimeChk)) return;
        }
        void _2_LastChk(bool _timeChk)
        {
            // Nothing advances until the last enemy's TimeChk holds. From then on, the Delay1
            // timer steps by Cfg.ItvPlus each frame.
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Six enemies feed isCplt2: w03, w04 and the four dragons. w00, w01 and w02 are not
            // passed.
            IsCplt.Chk(ref isCplt2, w03.IsOver,w04.IsOver
                       , w32.IsOver, w33.IsOver, w34.IsOver, w35.IsOver);
        }
        void _3_Draw()
        {
            // Enemies are drawn in slot order, and the method returns at the first closed gate, so
            // no enemy is drawn until every earlier slot is open. Each enemy is named CName plus
            // its slot number; for example, w32 is "0.5".
            tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w32.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w33.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w34.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w35.Draw(CName + tmpI.ToString()); else return; 
        }

        void _4_ScoreCombo()
        {
            // tmpI restarts at 0 for each counter, so the indices run 0 to 3 within cb1 and cb3,
            // and are 0 within cb2. w02 is skipped in cb1 and sent to cb2 instead.
            tmpI = 0; w00.ctrl.init.path.Combo(ref cb1, tmpI); tmpI++;
            w01.ctrl.init.path.Combo(ref cb1, tmpI); tmpI++;
            w03.ctrl.init.path.Combo(ref cb1, tmpI); tmpI++;
            w04.ctrl.init.path.Combo(ref cb1, tmpI); 

            tmpI = 0; w02.ctrl.init.path.Combo(ref cb2, tmpI);
            tmpI = 0; w32.ctrl.init.path.Combo(ref cb3, tmpI); tmpI++;
            w33.ctrl.init.path.Combo(ref cb3, tmpI); tmpI++;
            w34.ctrl.init.path.Combo(ref cb3, tmpI); tmpI++;
            w35.ctrl.init.path.Combo(ref cb3, tmpI);
        }
    }
}
