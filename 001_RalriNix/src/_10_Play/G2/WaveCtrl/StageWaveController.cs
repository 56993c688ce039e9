/*
 * Holds every segment of one stage, from the four enemy groups through the boss phases to the two
 * ending screens, and pairs each segment with a begin flag. Callers start and stop a segment with
 * its SetBegin and SetOver methods and poll its progress through the GetIs properties. Draw then
 * draws only the flagged segments, in a fixed order, every frame. Most progress queries switch on
 * Cfg.eDifficulty and read either the matching _1N, _2H or _3L wave set or, for the fight, the
 * ctrl or ctrlL controller. Init clears every flag and reinitialises every segment, which relies
 * on the constructor having created the two ending segments.
 */
using RalriNix._00_Hlp.Score;
using RalriNix._10_Play.G2.Wave._00_Eny00;
using RalriNix._10_Play.G2.Wave._00_Eny01;
using RalriNix._10_Play.G2.Wave._00_Eny02;
using RalriNix._10_Play.G2.Wave._00_Eny03;
using RalriNix._10_Play.G2.Wave._03_Boss1;
using RalriNix._10_Play.G2.Wave._04_Boss2;
using RalriNix._10_Play.G2.Wave._05_Ending;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G2.WaveCtrl
{
    /// <summary>
    /// WaveHandler Enemy 召唤敌机的类
    /// IsBegin_eny0
    /// </summary>
    public class StageWaveController
    {
        #region delare
        /// <summary>!! ——（0）——0——— [dx_0] WaveBegin()</summary>
        Eny00 eny0 = new Eny00();
        /// <summary>
        /// The flag only gates drawing in Draw. Setting or clearing it does not reinitialise the
        /// segment; only Init does that.
        /// </summary>
        private bool isBegin_eny0 = false;
        public void SetBegin_eny0() { isBegin_eny0 = true; }
        public void SetOver_eny0()  { isBegin_eny0 = false; }
        /// <summary>
        /// Reads IsOver from the wave set for the current difficulty. Any value outside the three
        /// listed cases falls back to _1N.
        /// </summary>
        public bool GetIsOver_eny0
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case EDifficulty._1N: return eny0._1N.IsOver;
                    case EDifficulty._2H: return eny0._2H.IsOver;
                    case EDifficulty._3L: return eny0._3L.IsOver;
                    default: return eny0._1N.IsOver;
                }
            }
        }
        /// <summary>
        /// Reads index 1 of the current difficulty's listWaveED instead of the group's IsOver. The
        /// collection must hold at least two entries, or the read throws.
        /// </summary>
        public bool GetIsOver_eny0_wave01
        {
            get 
            {
                switch (Cfg.eDifficulty)
                {
                    case EDifficulty._1N: return eny0._1N.listWaveED[1];
                    case EDifficulty._2H: return eny0._2H.listWaveED[1];
                    case EDifficulty._3L: return eny0._3L.listWaveED[1];
                    default: return eny0._1N.listWaveED[1];
                }
            }
        }

        /// <summary>——（1）——0.5——— [dx1.5] BOSS02飞入</summary>
        Eny01 eny1 = new Eny01();
        /// <summary>
        /// Same flag and difficulty pattern as eny0, without a per-wave query.
        /// </summary>
        private bool isBegin_eny1 = false;
        public void SetBegin_eny1() { isBegin_eny1 = true; }
        public void SetOver_eny1()  { isBegin_eny1 = false; }
        public bool GetIsOver_eny1
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case EDifficulty._1N: return eny1._1N.IsOver;
                    case EDifficulty._2H: return eny1._2H.IsOver;
                    case EDifficulty._3L: return eny1._3L.IsOver;
                    default: return eny1._1N.IsOver;
                }
            }
        }

        /// <summary>——（2）——17——— [dx18.5] BOSS01飞入</summary>
        Eny02 eny2 = new Eny02();
        private bool isBegin_eny2 = false;
        public void SetBegin_eny2() { isBegin_eny2 = true; }
        public void SetOver_eny2()  { isBegin_eny2 = false; }
        public bool GetIsOver_eny2
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case EDifficulty._1N: return eny2._1N.IsOver;
                    case EDifficulty._2H: return eny2._2H.IsOver;
                    case EDifficulty._3L: return eny2._3L.IsOver;
                    default: return eny2._1N.IsOver;
                }
            }
        }

        /// <summary> // ——（3）——46.87——— [dx47.5] BOSS03飞入</summary>
        Eny03 eny3 = new Eny03();
        private bool isBegin_eny3 = false;
        public void SetBegin_eny3() { isBegin_eny3 = true; }
        public void SetOver_eny3()  { isBegin_eny3 = false; }
        public bool GetIsOver_eny3
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case EDifficulty._1N: return eny3._1N.IsOver;
                    case EDifficulty._2H: return eny3._2H.IsOver;
                    case EDifficulty._3L: return eny3._3L.IsOver;
                    default: return eny3._1N.IsOver;
                }
            }
        }


        /// <summary>——New——0—— C4主线BOSS1</summary>
        public Wave._03_Boss1.Boss1 _03_Boss1 = new Wave._03_Boss1.Boss1();
        private bool isBegin_03_Boss1 = false;
        public void SetBegin_03_Boss1() { isBegin_03_Boss1 = true; }
        public void SetOver_03_Boss1() { isBegin_03_Boss1 = false; }
        /// <summary>
        /// Over is judged from the HP of an enemy inside the boss controller falling to 0 or below.
        /// This is independent of isBegin_03_Boss1, so it can be true while the boss is not flagged
        /// for drawing.
        /// </summary>
        public bool GetIsOver_03_Boss1
        {
            get
            {
                return _03_Boss1.bossCtrl.ctrl1.init.p1.eny1.HP <= 0f;
            }
        }
        public bool GetIsBegin_03_Boss1
        {
            get { return this.isBegin_03_Boss1; }
        }


        /// <summary>——（4）——91.5+73.44——— [dx118] BOSS02返回到原点
        Boss2_0_Appear _04_Boss2Appear1 = new Boss2_0_Appear();
        private bool isBegin_04_Boss2Appear1 = false;
        public void SetBegin_04_Boss2Appear1() { isBegin_04_Boss2Appear1 = true; }
        public void SetOver_04_Boss2Appear1()  { isBegin_04_Boss2Appear1 = false; }
        public bool GetIsOver_04_Boss2Appear1
        {
            get { return isBegin_04_Boss2Appear1; }
        }
        /// <summary>
        /// Reads IsReach[0] from the first path of this segment's enemy, so a caller can poll for
        /// arrival before flagging the matching Back segment.
        /// </summary>
        public bool GetIs_04_Boss2Appear1_Reach
        {
            get { return _04_Boss2Appear1.bossCtrl.ctrl.init.enyPath0.Path1.IsReach[0]; }
        }
        /// <summary>
        /// Appear and Back come in three pairs, numbered 1 to 3. Each is a separate instance with
        /// its own flag, so each appearance and return keeps its own path state.
        /// </summary>
        Boss2_0_Back _04_Boss2Back1 = new Boss2_0_Back();
        private bool isBegin_04_Boss2Back1 = false;
        public void SetBegin_04_Boss2Back1() { isBegin_04_Boss2Back1 = true; }
        public void SetOver_04_Boss2Back1()  { isBegin_04_Boss2Back1 = false; }
        public bool GetIs_04_Boss2Back1_Reach
        {
            get { return _04_Boss2Back1.bossCtrl.ctrl.init.enyPath0.Path1.IsReach[0]; }
        }

        /// <summary>——（5）——50.75——— [dx168.75] BOSS01召唤
        Boss2_0_Appear _04_Boss2Appear2 = new Boss2_0_Appear();
        private bool isBegin_04_Boss2Appear2 = false;
        public void SetBegin_04_Boss2Appear2() { isBegin_04_Boss2Appear2 = true; }
        public void SetOver_04_Boss2Appear2()  { isBegin_04_Boss2Appear2 = false; }
        public bool GetIs_04_Boss2Appear2_Reach
        {
            get { return _04_Boss2Appear2.bossCtrl.ctrl.init.enyPath0.Path1.IsReach[0]; }
        }
        Boss2_0_Back _04_Boss2Back2 = new Boss2_0_Back();
        private bool isBegin_04_Boss2Back2 = false;
        public void SetBegin_04_Boss2Back2() { isBegin_04_Boss2Back2 = true; }
        public void SetOver_04_Boss2Back2()  { isBegin_04_Boss2Back2 = false; }
        public bool GetIs_04_Boss2Back2_Reach
        {
            get { return _04_Boss2Back2.bossCtrl.ctrl.init.enyPath0.Path1.IsReach[0]; }
        }

        /// <summary> // ——（6）——32+6——— [dx206.75]死亡之后，BOSS03召唤</summary>
        Boss2_0_Appear _04_Boss2Appear3 = new Boss2_0_Appear();
        private bool isBegin_04_Boss2Appear3 = false;
        public void SetBegin_04_Boss2Appear3() { isBegin_04_Boss2Appear3 = true; }
        public void SetOver_04_Boss2Appear3()  { isBegin_04_Boss2Appear3 = false; }
        public bool GetIs_04_Boss2Appear3_Reach
        {
            get { return _04_Boss2Appear3.bossCtrl.ctrl.init.enyPath0.Path1.IsReach[0]; }
        }
        Boss2_0_Back _04_Boss2Back3 = new Boss2_0_Back();
        private bool isBegin_04_Boss2Back3 = false;
        public void SetBegin_04_Boss2Back3() { isBegin_04_Boss2Back3 = true; }
        public void SetOver_04_Boss2Back3()  { isBegin_04_Boss2Back3 = false; }
        public bool GetIs_04_Boss2Back3_Reach
        {
            get { return _04_Boss2Back3.bossCtrl.ctrl.init.enyPath0.Path1.IsReach[0]; }
        }



        /// <summary> // ——（7）——14+1——— [dx221.75] BOSS02移动靠近BOSS03一起战斗</summary>
        Boss2_1_Fight _05_Boss2Fight = new Boss2_1_Fight();
        /// <summary>
        /// Public, unlike the other begin flags, so outside code can read or write it directly as
        /// well as through the setters.
        /// </summary>
        public bool isBegin_05_Boss2Fight = false;   // 整体是否开始 fight
        public void SetBegin_05_Boss2Fight() { isBegin_05_Boss2Fight = true; }
        /// <summary>
        /// Clears the flag, so the fight stops drawing; Init() also clears
        /// isBegin_05_Boss2Fight.
        /// </summary>
        public void SetOver_05_Boss2Fight() { isBegin_05_Boss2Fight = false; }
        public bool GetIsBegin_05_Boss2Fight { get { return isBegin_05_Boss2Fight; } }

        // P1可战斗的相关标志位（起始，结束）
        public bool GetIsBegin_05_Boss2Fight_Path1 
        {
            // StepFlag thresholds 1 to 4 mark when each fight path becomes active. _1N and _2H
            // share ctrl, while _3L uses ctrlL. For example, StepFlag 2 makes the Path1 and Path2
            // begin queries true and Path3 false.
            get 
            {
                switch (Cfg.eDifficulty)
                {
                    case EDifficulty._1N: return _05_Boss2Fight.bossCtrl.ctrl.StepFlag >= 1;
                    case EDifficulty._2H: return _05_Boss2Fight.bossCtrl.ctrl.StepFlag >= 1;
                    case EDifficulty._3L: return _05_Boss2Fight.bossCtrl.ctrlL.StepFlag >= 1;
                    default: return _05_Boss2Fight.bossCtrl.ctrl.StepFlag >= 1;
                }
            }
        }
        /// <summary>
        /// A path is over once its enemy's HP is 0 or less. The matching SetOver method forces this
        /// by writing HP = 0.
        /// </summary>
        public bool GetIsOver_05_Boss2Fight_Path1
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case EDifficulty._1N: return _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP1.init.p1.eny1.HP <= 0;
                    case EDifficulty._2H: return _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP1.init.p1.eny1.HP <= 0;
                    case EDifficulty._3L: return _05_Boss2Fight.bossCtrl.ctrlL.ctrl_EnyP1.init.p1.eny1.HP <= 0;
                    default: return _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP1.init.p1.eny1.HP <= 0;
                }
            }
        }
        public void SetScore0_05_Boss2Fight_Path1() 
        {
            // Unlike the queries, this switch has no default case, so a difficulty outside the
            // three listed changes nothing.
            switch (Cfg.eDifficulty)
            {
                case EDifficulty._1N: _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP1.init.SetScore0_p1(); break;
                case EDifficulty._2H: _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP1.init.SetScore0_p1(); break;
                case EDifficulty._3L: _05_Boss2Fight.bossCtrl.ctrlL.ctrl_EnyP1.init.SetScore0_p1(); break;
            }
        }
        /// <summary>
        /// 如果是炮塔类结束战斗可能需要适量调整参数
        /// </summary>
        public void SetOver_05_Boss2Fight_Path1() 
        {
            // Writing 0 makes GetIsOver_05_Boss2Fight_Path1 true on its next read for the same
            // difficulty. As with SetScore0, an unlisted difficulty leaves HP unchanged.
            switch (Cfg.eDifficulty)
            {
                case EDifficulty._1N: _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP1.init.p1.eny1.HP = 0f; break;
                case EDifficulty._2H: _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP1.init.p1.eny1.HP = 0f; break;
                case EDifficulty._3L: _05_Boss2Fight.bossCtrl.ctrlL.ctrl_EnyP1.init.p1.eny1.HP = 0f; break;
            }
        }

        // P2可战斗的相关标志位
        public bool GetIsBegin_05_Boss2Fight_Path2
        {
            // Same as Path1, with threshold 2.
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case EDifficulty._1N: return _05_Boss2Fight.bossCtrl.ctrl.StepFlag >= 2;
                    case EDifficulty._2H: return _05_Boss2Fight.bossCtrl.ctrl.StepFlag >= 2;
                    case EDifficulty._3L: return _05_Boss2Fight.bossCtrl.ctrlL.StepFlag >= 2;
                    default: return _05_Boss2Fight.bossCtrl.ctrl.StepFlag >= 2;
                }
            }
        }
        /// <summary>
        /// Same as Path1, reading the p2 enemy.
        /// </summary>
        public bool GetIsOver_05_Boss2Fight_Path2
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case EDifficulty._1N: return _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP2.init.p2.eny1.HP <= 0;
                    case EDifficulty._2H: return _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP2.init.p2.eny1.HP <= 0;
                    case EDifficulty._3L: return _05_Boss2Fight.bossCtrl.ctrlL.ctrl_EnyP2.init.p2.eny1.HP <= 0;
                    default: return _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP2.init.p2.eny1.HP <= 0;
                }
            }
        }
        public void SetScore0_05_Boss2Fight_Path2() 
        {
            switch (Cfg.eDifficulty)
            {
                case EDifficulty._1N: _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP2.init.SetScore0_p2(); break;
                case EDifficulty._2H: _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP2.init.SetScore0_p2(); break;
                case EDifficulty._3L: _05_Boss2Fight.bossCtrl.ctrlL.ctrl_EnyP2.init.SetScore0_p2(); break;
            }
        }
        /// <summary>
        /// Writing 0 here makes GetIsOver_05_Boss2Fight_Path2 true for the same difficulty.
        /// </summary>
        public void SetOver_05_Boss2Fight_Path2() 
        {
            switch (Cfg.eDifficulty)
            {
                case EDifficulty._1N: _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP2.init.p2.eny1.HP = 0f; break;
                case EDifficulty._2H: _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP2.init.p2.eny1.HP = 0f; break;
                case EDifficulty._3L: _05_Boss2Fight.bossCtrl.ctrlL.ctrl_EnyP2.init.p2.eny1.HP = 0f; break;
            }
        }

        // P3可战斗的相关标志位
        public bool GetIsBegin_05_Boss2Fight_Path3
        {
            // Same as Path1, with threshold 3.
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case EDifficulty._1N: return _05_Boss2Fight.bossCtrl.ctrl.StepFlag >= 3;
                    case EDifficulty._2H: return _05_Boss2Fight.bossCtrl.ctrl.StepFlag >= 3;
                    case EDifficulty._3L: return _05_Boss2Fight.bossCtrl.ctrlL.StepFlag >= 3;
                    default: return _05_Boss2Fight.bossCtrl.ctrl.StepFlag >= 3;
                }
            }
        }
        /// <summary>
        /// Same as Path1, reading the p3 enemy.
        /// </summary>
        public bool GetIsOver_05_Boss2Fight_Path3
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case EDifficulty._1N: return _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP3.init.p3.eny1.HP <= 0;
                    case EDifficulty._2H: return _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP3.init.p3.eny1.HP <= 0;
                    case EDifficulty._3L: return _05_Boss2Fight.bossCtrl.ctrlL.ctrl_EnyP3.init.p3.eny1.HP <= 0;
                    default: return _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP3.init.p3.eny1.HP <= 0;
                }
            }
        }
        public void SetScore0_05_Boss2Fight_Path3() 
        {
            switch (Cfg.eDifficulty)
            {
                case EDifficulty._1N: _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP3.init.SetScore0_p3(); break;
                case EDifficulty._2H: _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP3.init.SetScore0_p3(); break;
                case EDifficulty._3L: _05_Boss2Fight.bossCtrl.ctrlL.ctrl_EnyP3.init.SetScore0_p3(); break;
            }
        }
        /// <summary>
        /// Writing 0 here makes GetIsOver_05_Boss2Fight_Path3 true for the same difficulty.
        /// </summary>
        public void SetOver_05_Boss2Fight_Path3() 
        {
            switch (Cfg.eDifficulty)
            {
                case EDifficulty._1N: _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP3.init.p3.eny1.HP = 0f; break;
                case EDifficulty._2H: _05_Boss2Fight.bossCtrl.ctrl.ctrl_EnyP3.init.p3.eny1.HP = 0f; break;
                case EDifficulty._3L: _05_Boss2Fight.bossCtrl.ctrlL.ctrl_EnyP3.init.p3.eny1.HP = 0f; break;
            }
        }

        // P4 可战斗的相关标志位
        public bool GetIsBegin_05_Boss2Fight_Path4L
        {
            // Only ctrlL has a fourth path, so this query is false for every difficulty except
            // _3L, including the default case.
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case EDifficulty._1N: return false;
                    case EDifficulty._2H: return false;
                    case EDifficulty._3L: return _05_Boss2Fight.bossCtrl.ctrlL.StepFlag >= 4;
                    default: return false;
                }
            }
        }
        /// <summary>
        /// Unlike the begin query, this reads ctrlL on every difficulty. On _1N or _2H it reports
        /// the ctrlL enemy even though GetIsBegin_05_Boss2Fight_Path4L is false there.
        /// </summary>
        public bool GetIsOver_05_Boss2Fight_Path4L
        {
            get { return _05_Boss2Fight.bossCtrl.ctrlL.ctrl_EnyP4L.init.p4L.eny1.HP <= 0; }
        }
        /// <summary>
        /// These two methods also act on ctrlL for every difficulty, with no switch.
        /// </summary>
        public void SetScore0_05_Boss2Fight_Path4L() 
        { _05_Boss2Fight.bossCtrl.ctrlL.ctrl_EnyP4L.init.SetScore0_p4L(); }
        /// <summary>
        /// Writing 0 makes GetIsOver_05_Boss2Fight_Path4L true whatever the difficulty.
        /// </summary>
        public void SetOver_05_Boss2Fight_Path4L() 
        { _05_Boss2Fight.bossCtrl.ctrlL.ctrl_EnyP4L.init.p4L.eny1.HP = 0f; }

        /// <summary>——（8）——14+8.44——— [dx244.19] BOSS3飞入对话</summary>
        public Boss2_2_Talk _10_Boss3 = new Boss2_2_Talk();
        /// <summary>
        /// This segment has no SetOver. Once begun, it is drawn until Init clears isBegin_10_Boss3.
        /// </summary>
        private bool isBegin_10_Boss3 = false;
        public void SetBegin_10_Boss3() { isBegin_10_Boss3 = true; }


        // 11 上帝塑造
        public Wave._05_Ending.GodsCreation _11_GodsCreation;
        /// <summary>
        /// Assigned in the constructor rather than at declaration, since it takes the Play instance
        /// passed there.
        /// </summary>
        private bool isBegin_11_GodsCreation = false;
        public void SetBegin_11_GodsCreation() { isBegin_11_GodsCreation = true; }
        /// <summary>
        /// Over comes from the segment's IsDrawOver, not from the begin flag.
        /// </summary>
        public bool GetIsOver_11_GodsCreation { get { return _11_GodsCreation.IsDrawOver; } }


        // 12 结算分析
        public Wave._05_Ending.Ending _12_ending;
        private bool isBegin_12_Score= false;
        public void SetBegin_12_Score() { isBegin_12_Score = true; }
        /// <summary>
        /// Over comes from the ending's own IsOver, not from the begin flag.
        /// </summary>
        public bool GetIsOver_12_Score { get { return _12_ending.IsOver; } }
        #endregion

        /// <summary>
        /// Only the two ending segments receive the Play instance; every other segment is created
        /// by its field initializer.
        /// </summary>
        public StageWaveController(Play _c)
        {
            // Both must exist before Init runs, because Init calls their Init.
            _11_GodsCreation = new Wave._05_Ending.GodsCreation(_c);
            _12_ending = new Wave._05_Ending.Ending(_c);
        }

        /// <summary>
        /// Each segment is reset the same way: clear its flag, then call its Init. After this, Draw
        /// draws nothing until some SetBegin is called.
        /// </summary>
        public void Init()
        {
            isBegin_eny0 = false; eny0.Init();
            isBegin_eny1 = false; eny1.Init();
            isBegin_eny2 = false; eny2.Init();
            isBegin_eny3 = false; eny3.Init();

            isBegin_03_Boss1 = false; 
            _03_Boss1.Init();

            isBegin_04_Boss2Appear1 = false; _04_Boss2Appear1.Init();
            isBegin_04_Boss2Appear2 = false; _04_Boss2Appear2.Init();
            isBegin_04_Boss2Appear3 = false; _04_Boss2Appear3.Init();
            isBegin_04_Boss2Back1 = false; _04_Boss2Back1.Init();
            isBegin_04_Boss2Back2 = false; _04_Boss2Back2.Init();
            isBegin_04_Boss2Back3 = false; _04_Boss2Back3.Init();

            // This also clears the public flag, whatever outside code may have written to it.
            isBegin_05_Boss2Fight = false;
            _05_Boss2Fight.Init();
            isBegin_10_Boss3 = false;
            _10_Boss3.Init();


            isBegin_11_GodsCreation = false;
            _11_GodsCreation.Init();
            isBegin_12_Score = false;
            _12_ending.Init();

        }

        /// <summary>新版绘制</summary>
        public void Draw()
        {
            // Several segments can be flagged at once, and all flagged ones are drawn in the order
            // listed here.
            if (isBegin_eny0) eny0.Draw();
            if (isBegin_eny1) eny1.Draw();
            if (isBegin_eny2) eny2.Draw();
            if (isBegin_eny3) eny3.Draw();

            if (isBegin_03_Boss1) _03_Boss1.Draw();

            // Appear and Back segments are drawn interleaved by pair: Appear1, Back1, Appear2,
            // Back2, Appear3, Back3.
            if (isBegin_04_Boss2Appear1) _04_Boss2Appear1.Draw();
            if (isBegin_04_Boss2Back1) _04_Boss2Back1.Draw();
            if (isBegin_04_Boss2Appear2) _04_Boss2Appear2.Draw();
            if (isBegin_04_Boss2Back2) _04_Boss2Back2.Draw();
            if (isBegin_04_Boss2Appear3) _04_Boss2Appear3.Draw();
            if (isBegin_04_Boss2Back3) _04_Boss2Back3.Draw();

            if (isBegin_05_Boss2Fight) _05_Boss2Fight.Draw();
            if (isBegin_10_Boss3) _10_Boss3.Draw();


            // The two ending segments come last in the order.
            if (isBegin_11_GodsCreation) _11_GodsCreation.Draw();
            if (isBegin_12_Score) _12_ending.Draw();
        }

    }

}
