/*
 * Runs two enemy waves, W01 and W02, that each combine five enemies of one kind with one magic
 * line effect. Init resets the base wave state, makes a five-slot IsNext release array and places
 * the enemies in a V: in W01, x runs 364, 464, 564, 464, 364, with every enemy starting at y -15
 * and heading for y 100. Each Draw call advances fTime, releases enemies one after another,
 * updates the completion flags once the middle enemy's time check holds, then draws the released
 * enemies and the magic. Init must run before Draw, because Draw indexes IsNext and uses the
 * enemies that Init configured.
 */
using AldeRen;
using PathSys;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;




namespace RalriNix._10_Play.G4.Wave.Wave_2H._1Eny1_Magic._2
{ 
    public class W01 : WaveBase
    {
        float fTime;
        float ySpd;

        const float stopLmtPrm = 3;
        const int EnyCount = 5;

        public RalriNix._043_FA.MagicLineSys.Magic3.Magic magic = new RalriNix._043_FA.MagicLineSys.Magic3.Magic();

        public _06_Eny._3C.G4.左3向右甩右3向左甩.EN w0 = new _06_Eny._3C.G4.左3向右甩右3向左甩.EN("00");
        AldeRen.OTT ott00 = new AldeRen.OTT(5f);
        public _06_Eny._3C.G4.左3向右甩右3向左甩.EN w1 = new _06_Eny._3C.G4.左3向右甩右3向左甩.EN("01");
        AldeRen.OTT ott01 = new AldeRen.OTT(5f);
        public _06_Eny._3C.G4.左3向右甩右3向左甩.EN w2 = new _06_Eny._3C.G4.左3向右甩右3向左甩.EN("02");
        AldeRen.OTT ott02 = new AldeRen.OTT(5f);
        public _06_Eny._3C.G4.左3向右甩右3向左甩.EN w3 = new _06_Eny._3C.G4.左3向右甩右3向左甩.EN("03");
        AldeRen.OTT ott03 = new AldeRen.OTT(5f);
        public _06_Eny._3C.G4.左3向右甩右3向左甩.EN w4 = new _06_Eny._3C.G4.左3向右甩右3向左甩.EN("04");
        AldeRen.OTT ott04 = new AldeRen.OTT(5f);

        /// <summary>
        /// Delay1 is set to 1.2 here, where W02 uses 5.3. It advances only in _2_LastChk, so it
        /// counts only on frames where w2.TimeChk is true.
        /// </summary>
        public W01()
        {
            CName = "2.";
            prm1 = 0.54f;
            Delay1 = new AldeRen.OTT(1.2f);


        }



        public void Init()
        {
            BaseInit();
            Delay1.Init();

            // A new array on each Init clears every release flag, so a restarted wave begins with
            // no enemy drawn.
            IsNext = new bool[EnyCount];

            fTime = 0;

            // magic.Init comes before the read of m[0], so ySpd takes the value the freshly reset
            // magic holds.
            magic.Init();
            ySpd = magic.m[0].yUpVal;

            //w0
            pBg = new Vector2(364, -15) * Res.V2;
            edPos = new Vector2(354, 100) * Res.V2;
            w0.Init(Hp.G4_040, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott00.Init();
            //w1
            pBg = new Vector2(464, -15) * Res.V2;
            edPos = new Vector2(454, 100) * Res.V2;
            w1.Init(Hp.G4_040, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott01.Init();
            //w2
            pBg = new Vector2(564, -15) * Res.V2;
            edPos = new Vector2(554, 100) * Res.V2;
            w2.Init(Hp.G4_040, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott02.Init();
            //w3
            pBg = new Vector2(464, -15) * Res.V2;
            edPos = new Vector2(454, 100) * Res.V2;
            w3.Init(Hp.G4_040, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott03.Init();
            //w4
            pBg = new Vector2(364, -15) * Res.V2;
            edPos = new Vector2(354, 100) * Res.V2;
            w4.Init(Hp.G4_040, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott04.Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();

            // fTime grows by Cfg.ItvPlus divided by Res.W on each frame that is not over. Init
            // sets it back to zero.
            fTime += Cfg.ItvPlus / Res.W;



            _1_Chk1();
            // The completion checks are gated on the middle enemy w2, not on w4.
            _2_LastChk(w2.TimeChk);

            _3_Draw();
            _4_MagicDraw();
        }
        /// <summary>
        /// Passes all five IsHp0 flags, with ott2ChkIsMissWhenIsOver by ref so that the helper can
        /// update that field.
        /// </summary>
        void _0_ChkIsMiss() { RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.IsHp0, w1.IsHp0, w2.IsHp0, w3.IsHp0, w4.IsHp0); }
        /// <summary>
        /// When IsBraverCollToStopWave returns true, nothing is released this frame. Otherwise slot
        /// 0 is released, and for slots 1 to 4 the previous enemy's TimeChk goes to _1_Chk1_Sub
        /// with the slot index. The first false result ends the pass, so the later slots are not
        /// checked that frame.
        /// </summary>
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;

            tmpI++; if (!_1_Chk1_Sub(tmpI, w0.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w1.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w2.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w3.TimeChk)) return;
        }
        /// <summary>
        /// When _timeChk is false, neither flag is touched and isCplt1 and isCplt2 keep their last
        /// values. When it is true, Delay1 advances by one frame's interval and isCplt2 is updated
        /// from all five IsOver flags.
        /// </summary>
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            AldeRen.IsCplt.Chk(ref isCplt2, w0.IsOver, w1.IsOver, w2.IsOver, w3.IsOver, w4.IsOver);
        }
        /// <summary>
        /// Draws the enemies in index order and stops at the first slot whose IsNext flag is false.
        /// Each label is CName plus the index, for example "2." plus 3 gives "2.3".
        /// </summary>
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString());
            else return;

            tmpI++;
            if (IsNext[tmpI]) w1.Draw(CName + tmpI.ToString());
            else return;

            tmpI++;
            if (IsNext[tmpI]) w2.Draw(CName + tmpI.ToString());
            else return;

            tmpI++;
            if (IsNext[tmpI]) w3.Draw(CName + tmpI.ToString());
            else return;

            tmpI++;
            if (IsNext[tmpI]) w4.Draw(CName + tmpI.ToString());
            else return;

            tmpI++;
        }
        /// <summary>
        /// Runs last in Draw, after the enemies have been drawn.
        /// </summary>
        void _4_MagicDraw() { magic.Draw(Game1.sbNM); }
    }







    /// <summary>
    /// Follows the same flow as W01 but uses Magic4 instead of Magic3 and a Delay1 of 5.3 instead
    /// of 1.2. Its V sits further left, with x running 294, 404, 504, 404, 294, so the first gap is
    /// 110 units wide and the second is 100.
    /// </summary>
    public class W02 : WaveBase
    {
        float fTime;
        float ySpd;

        const float stopLmtPrm = 3;
        const int EnyCount = 5;

        public RalriNix._043_FA.MagicLineSys.Magic4.Magic magic = new RalriNix._043_FA.MagicLineSys.Magic4.Magic();

        public _06_Eny._3C.G4.左3向右甩右3向左甩.EN w0 = new _06_Eny._3C.G4.左3向右甩右3向左甩.EN("00");
        AldeRen.OTT ott00 = new AldeRen.OTT(5f);
        public _06_Eny._3C.G4.左3向右甩右3向左甩.EN w1 = new _06_Eny._3C.G4.左3向右甩右3向左甩.EN("01");
        AldeRen.OTT ott01 = new AldeRen.OTT(5f);
        public _06_Eny._3C.G4.左3向右甩右3向左甩.EN w2 = new _06_Eny._3C.G4.左3向右甩右3向左甩.EN("02");
        AldeRen.OTT ott02 = new AldeRen.OTT(5f);
        public _06_Eny._3C.G4.左3向右甩右3向左甩.EN w3 = new _06_Eny._3C.G4.左3向右甩右3向左甩.EN("03");
        AldeRen.OTT ott03 = new AldeRen.OTT(5f);
        public _06_Eny._3C.G4.左3向右甩右3向左甩.EN w4 = new _06_Eny._3C.G4.左3向右甩右3向左甩.EN("04");
        AldeRen.OTT ott04 = new AldeRen.OTT(5f);






        public W02()
        {
            CName = "2.";
            prm1 = 0.54f;
            Delay1 = new AldeRen.OTT(5.3f);
        }



        public void Init()
        {
            BaseInit();
            Delay1.Init();

            IsNext = new bool[EnyCount];

            fTime = 0;

            // As in W01, magic.Init must come first so that m[0] holds the reset value.
            magic.Init();
            ySpd = magic.m[0].yUpVal;

            //w0
            pBg = new Vector2(294, -15) * Res.V2;
            edPos = new Vector2(284, 100) * Res.V2;
            w0.Init(Hp.G4_040, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott00.Init();
            //w1
            pBg = new Vector2(404, -15) * Res.V2;
            edPos = new Vector2(394, 100) * Res.V2;
            w1.Init(Hp.G4_040, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott01.Init();
            //w2
            pBg = new Vector2(504, -15) * Res.V2;
            edPos = new Vector2(494, 100) * Res.V2;
            w2.Init(Hp.G4_040, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott02.Init();
            //w3
            pBg = new Vector2(404, -15) * Res.V2;
            edPos = new Vector2(394, 100) * Res.V2;
            w3.Init(Hp.G4_040, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott03.Init();
            //w4
            pBg = new Vector2(294, -15) * Res.V2;
            edPos = new Vector2(284, 100) * Res.V2;
            w4.Init(Hp.G4_040, pBg, edPos, 0.598f, EBrkType.s1, Spd.E0270, stopLmtPrm, Score.S00500);
            ott04.Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();

            fTime += Cfg.ItvPlus / Res.W;



            
            _1_Chk1();
            // The completion checks again wait on w2.TimeChk. A longer Delay1 therefore only
            // lengthens the count that begins on the frames where that check holds.
            _2_LastChk(w2.TimeChk);

            _3_Draw();
            _4_MagicDraw();
        }
        void _0_ChkIsMiss() { RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.IsHp0, w1.IsHp0, w2.IsHp0, w3.IsHp0, w4.IsHp0); }
        /// <summary>
        /// Same release chain as in W01: a false result from _1_Chk1_Sub for slot i leaves slots
        /// i+1 to 4 unchecked until a later frame.
        /// </summary>
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;

            tmpI++; if (!_1_Chk1_Sub(tmpI, w0.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w1.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w2.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w3.TimeChk)) return;
        }
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            AldeRen.IsCplt.Chk(ref isCplt2, w0.IsOver, w1.IsOver, w2.IsOver, w3.IsOver, w4.IsOver);
        }
        /// <summary>
        /// The same in-order drawing as in W01, with labels "2.0" to "2.4".
        /// </summary>
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString());
            else return;

            tmpI++;
            if (IsNext[tmpI]) w1.Draw(CName + tmpI.ToString());
            else return;

            tmpI++;
            if (IsNext[tmpI]) w2.Draw(CName + tmpI.ToString());
            else return;

            tmpI++;
            if (IsNext[tmpI]) w3.Draw(CName + tmpI.ToString());
            else return;

            tmpI++;
            if (IsNext[tmpI]) w4.Draw(CName + tmpI.ToString());
            else return;

            tmpI++;
        }
        void _4_MagicDraw() { magic.Draw(Game1.sbNM); }
    }


}
