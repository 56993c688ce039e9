/*
 * Runs one wave of eight identical enemies that enter from just above the screen at alternating
 * left and right positions and all head to the same end point. Init places and arms every enemy,
 * then each Draw call unlocks enemies in order, checks for completion once the last enemy's timer
 * passes, draws the unlocked run and feeds each enemy to a shared combo tracker. The IsNext flags
 * tie these steps together: the unlock step fills them and the draw step reads them. Each step
 * resets the shared tmpI counter to 0 before using it.
 */
using AldeRen;
using Microsoft.Xna.Framework;


namespace RalriNix._10_Play.G1.Wave.Wave_1N._1Eny1
{
	public class W03 : WaveBase
    {
        /// <summary>
        /// Must match the eight enemy fields and the eight IsNext slots allocated in Init; it also
        /// sizes the combo tracker.
        /// </summary>
        const int EnyCount = 8;

        /// <summary>
        /// Combo tracker over all eight enemies, each worth Score.S00200; Init resets it and
        /// _4_ScoreCombo feeds it every frame.
        /// </summary>
        RalriNix._00_Hlp.Score.Combo_In_Wave cb1 = new _00_Hlp.Score.Combo_In_Wave(Score.S00200, EnyCount);

        /// <summary>
        /// All eight enemies share one type, and each field's number is its IsNext slot and its
        /// combo index.
        /// </summary>
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w00 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w01 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w02 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w03 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w04 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w05 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w06 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();
        public _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN w07 = new _06_Eny._3C.G1.下2左2右2左下2右下2甩.EN();

        public W03()
        {
            // Draw names are this prefix plus the enemy index, so "4.0" through "4.7".
            CName = "4.";
            prm1 = 0.163f;			//も少し速く
            Delay1 = new OTT(WaveDelay.g1_N_w03);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // A fresh array resets every unlock flag to false, so Init must run before Draw, which
            // indexes IsNext.
            IsNext = new bool[8];
            cb1.Init();

            // Start points sit at y = -15, just above the top edge, and alternate left and right
            // while moving 20 inward per pair: 100/600, 120/580, 140/560, 160/540. Every enemy
            // shares the end point (334, 160), and Res.V2 scales all coordinates.
            pBg = new Vector2(100, -15) * AldeRen.Res.V2;
            edPos = new Vector2(334, 160) * AldeRen.Res.V2;
            // Speed is prm1 times nextPrm, for example 0.163 when nextPrm is 1.
            w00.Init(pBg, edPos, prm1 * nextPrm, Score.S00200);

            pBg = new Vector2(600, -15) * AldeRen.Res.V2;
            edPos = new Vector2(334, 160) * AldeRen.Res.V2;
            w01.Init(pBg, edPos, prm1 * nextPrm, Score.S00200);

            pBg = new Vector2(120, -15) * AldeRen.Res.V2;
            edPos = new Vector2(334, 160) * AldeRen.Res.V2;
            w02.Init(pBg, edPos, prm1 * nextPrm, Score.S00200);

            pBg = new Vector2(580, -15) * AldeRen.Res.V2;
            edPos = new Vector2(334, 160) * AldeRen.Res.V2;
            w03.Init(pBg, edPos, prm1 * nextPrm, Score.S00200);

            pBg = new Vector2(140, -15) * AldeRen.Res.V2;
            edPos = new Vector2(334, 160) * AldeRen.Res.V2;
            w04.Init(pBg, edPos, prm1 * nextPrm, Score.S00200);

            pBg = new Vector2(560, -15) * AldeRen.Res.V2;
            edPos = new Vector2(334, 160) * AldeRen.Res.V2;
            w05.Init(pBg, edPos, prm1 * nextPrm, Score.S00200);

            pBg = new Vector2(160, -15) * AldeRen.Res.V2;
            edPos = new Vector2(334, 160) * AldeRen.Res.V2;
            w06.Init(pBg, edPos, prm1 * nextPrm, Score.S00200);

            pBg = new Vector2(540, -15) * AldeRen.Res.V2;
            edPos = new Vector2(334, 160) * AldeRen.Res.V2;
            w07.Init(pBg, edPos, prm1 * nextPrm, Score.S00200);
        }

        public void Draw()
        {
            // Once the wave is over, no unlock, draw or combo step runs.
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            // Completion checking waits for the last enemy's timer.
            _2_LastChk(w07.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w00.IsHp0,
                w01.IsHp0,
                w02.IsHp0,
                w03.IsHp0,
                w04.IsHp0,
                w05.IsHp0,
                w06.IsHp0,
                w07.IsHp0
                );
        }

        void _1_Chk1()
        {
            // A true result skips unlocking for this frame, but enemies already unlocked still
            // draw below.
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            // The first enemy is unlocked at once.
            if (!IsNext[tmpI]) IsNext[tmpI] = true;

            //N
            tmpI++;
            // Slot i is tested with the timer of enemy i-1, so each enemy waits on the one before
            // it. A false result returns early and leaves later slots unchecked this frame.
            if (_1_Chk1_Sub(tmpI, w00.TimeChk)) {}
            else return;
            
            tmpI++;
            if (_1_Chk1_Sub(tmpI, w01.TimeChk)) {}
            else return;
            
            tmpI++;
            if (_1_Chk1_Sub(tmpI, w02.TimeChk)) {}
            else return;
            
            tmpI++;
            if (_1_Chk1_Sub(tmpI, w03.TimeChk)) {}
            else return;
            
			tmpI++;
            if (_1_Chk1_Sub(tmpI, w04.TimeChk)) {}
            else return;
			
			tmpI++;
            if (_1_Chk1_Sub(tmpI, w05.TimeChk)) {}
            else return;
			
			tmpI++;
            if (_1_Chk1_Sub(tmpI, w06.TimeChk)) {}
            else return;
		}

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            //IsCplt 生存中 常時稼働中
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Only the last four enemies, w04 to w07, count toward this check, and its outcome
            // goes to isCplt2.
            IsCplt.Chk(ref isCplt2,
                w04.IsOver,
                w05.IsOver,
                w06.IsOver,
                w07.IsOver
                );
        }

        void _3_Draw()
        {
            tmpI = 0;
            // Drawing stops at the first locked slot, so only a leading run of enemies draws. For
            // example, with IsNext[0] to IsNext[2] true and IsNext[3] false, w00 to w02 draw and
            // w03 onward do not.
            if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;

            tmpI++;
            if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;

            tmpI++;
            if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;

            tmpI++;
            if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else return;
            
            tmpI++;
            if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else return;
            
            tmpI++;
            if (IsNext[tmpI]) w05.Draw(CName + tmpI.ToString()); else return;
            
            tmpI++;
            if (IsNext[tmpI]) w06.Draw(CName + tmpI.ToString()); else return;
            
            tmpI++;
            if (IsNext[tmpI]) w07.Draw(CName + tmpI.ToString()); else return;
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            // This runs for every enemy each frame, unlocked or not, passing its index 0 to 7.
            w00.ctrl.init.path.Combo(ref cb1, tmpI); tmpI++;
            w01.ctrl.init.path.Combo(ref cb1, tmpI); tmpI++;
            w02.ctrl.init.path.Combo(ref cb1, tmpI); tmpI++;
            w03.ctrl.init.path.Combo(ref cb1, tmpI); tmpI++;
            w04.ctrl.init.path.Combo(ref cb1, tmpI); tmpI++;
            w05.ctrl.init.path.Combo(ref cb1, tmpI); tmpI++;
            w06.ctrl.init.path.Combo(ref cb1, tmpI); tmpI++;
            w07.ctrl.init.path.Combo(ref cb1, tmpI);
        }
    }
}
