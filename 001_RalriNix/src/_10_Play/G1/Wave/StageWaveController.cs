/*
 * Holds one instance of every segment of a stage (a transition, four enemy waves, two boss
 * entrances, a boss move to the back, an alert banner, the boss fight and the ending), each paired
 * with a private begin flag. Draw, called every frame, draws only the segments whose flag is set,
 * in a fixed order, so several can be active at once. The class does not sequence the stage
 * itself: callers switch segments on and off with the SetBegin and SetOver pairs and poll the
 * GetIsOver, GetHp0 and start queries to decide when to move on. Most queries pick a
 * difficulty-specific object by reading Cfg.eDifficulty on every call.
 */
namespace RalriNix._10_Play.G1.Wave
{
    /// <summary>
    /// Every segment object is created once with the controller and reused for the life of the
    /// controller; between frames only the begin flags and the segments' own state change.
    /// </summary>
    public class StageWaveController
    {
        //##############
        public void SetBegin_01_过场() { isBegin_01_过场 = true; }
        /// <summary>
        /// While true, Draw calls the transition's Draw each frame; SetBegin and SetOver only flip
        /// this flag and never reset the transition, so running it again from the start takes Init.
        /// </summary>
        private bool isBegin_01_过场;
        private _00_过场.Ctrl _01_过场 = new _00_过场.Ctrl();

        public void SetOver_01_过场() { isBegin_01_过场 = false; }
        /// <summary>
        /// Completion comes from the transition object, not from the flag, so this can report true
        /// while the flag is still set; clearing the flag with SetOver is up to the caller.
        /// </summary>
        public bool GetIsOver_01_过场 { get { return _01_过场.IsOver; } }

        public void SetBegin_02_eny1() { isBegin_02_eny1 = true; }
        private bool isBegin_02_eny1;
        /// <summary>
        /// Holds separate per-difficulty sets, _1N and _2H, and the getters below choose between
        /// them by Cfg.eDifficulty.
        /// </summary>
        private _01_Eny00.Eny00 _02_eny1 = new _01_Eny00.Eny00();

        public void SetOver_02_eny1() { isBegin_02_eny1 = false; }
        /// <summary>
        /// Reports the isCplt1 flag of wave w08 inside the set picked by difficulty; _3L has no set
        /// of its own here and reads the _2H set, while any other value falls back to the _1N set's
        /// IsOver rather than a w08 flag.
        /// </summary>
        public bool GetIsOver_02_eny1
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N:

                        return this._02_eny1._1N.w08.isCplt1;
                    //#########
                    case AldeRen.EDifficulty._2H:

                        return this._02_eny1._2H.w08.isCplt1;
                    //#########
                    case AldeRen.EDifficulty._3L:

                        return this._02_eny1._2H.w08.isCplt1;
                    default:
                        return this._02_eny1._1N.IsOver;
                }
            }
        }
        /// <summary>
        /// Returns element 1 of the chosen set's listWaveED, with _3L again reading the _2H set and
        /// the default reading _1N; the list needs at least two entries or the indexer throws.
        /// </summary>
        public bool GetIsEny1WaveED_1
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N:

                        return this._02_eny1._1N.listWaveED[1];
                    //#########
                    case AldeRen.EDifficulty._2H:

                        return this._02_eny1._2H.listWaveED[1];
                    //#########
                    case AldeRen.EDifficulty._3L:

                        return this._02_eny1._2H.listWaveED[1];
                    default:
                        return this._02_eny1._1N.listWaveED[1];
                }
            }
        }
        /// <summary>
        /// Same mapping as GetIsEny1WaveED_1 but reads element 2, so the list needs at least three
        /// entries.
        /// </summary>
        public bool GetIsEny1WaveED_2
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N:

                        return this._02_eny1._1N.listWaveED[2];
                    //#########
                    case AldeRen.EDifficulty._2H:

                        return this._02_eny1._2H.listWaveED[2];
                    //#########
                    case AldeRen.EDifficulty._3L:

                        return this._02_eny1._2H.listWaveED[2];
                    default:
                        return this._02_eny1._1N.listWaveED[2];
                }
            }
        }

        //##########################
        public void SetBegin_02_eny2() { isBegin_02_eny2 = true; }
        /// <summary>
        /// Waves two to four have no difficulty split: each one's completion is read straight from
        /// its own IsOver.
        /// </summary>
        public bool GetIsOver_02_eny2 { get { return _02_eny2.IsOver; } }
        public void SetOver_02_eny2() { isBegin_02_eny2 = false; }
        private bool isBegin_02_eny2;
        private _02_Eny01.Eny01 _02_eny2 = new _02_Eny01.Eny01();

        public void SetBegin_02_eny3() { isBegin_02_eny3 = true; }
        public bool GetIsOver_02_eny3 { get { return _02_eny3.IsOver; } }
        public void SetOver_02_eny3() { isBegin_02_eny3 = false; }
        private bool isBegin_02_eny3;
        private _02_Eny02.Eny02 _02_eny3 = new _02_Eny02.Eny02();

        public void SetBegin_02_eny4() { isBegin_02_eny4 = true; }
        public bool GetIsOver_02_eny4 { get { return _02_eny4.IsOver; } }
        public void SetOver_02_eny4() { isBegin_02_eny4 = false; }
        private bool isBegin_02_eny4;
        private _02_Eny03.Eny3 _02_eny4 = new _02_Eny03.Eny3();

        public void SetBegin_04_Boss1Appear1() { isBegin_04_Boss1Appear1 = true; }
        public bool GetIsOver_04_Boss1Appear1 { get { return _04_Boss1Appear1.IsOver; } }
        public void SetOver_04_Boss1Appear1() { isBegin_04_Boss1Appear1 = false; }
        private bool isBegin_04_Boss1Appear1;
        /// <summary>
        /// Same Boss_0_Appear type as _04_Boss1Appear2 but a separate instance, so the two
        /// entrances keep independent state and report completion independently.
        /// </summary>
        private _03_Boss.Boss_0_Appear _04_Boss1Appear1 = new _03_Boss.Boss_0_Appear();

        public void SetBegin_04_Boss1Appear1ToBack() { isBegin_04_Boss1Appear1ToBack = true; }
        public bool GetIsOver_04_Boss1Appear1ToBack { get { return _04_Boss1Appear1ToBack.IsOver; } }
        public void SetOver_04_Boss1Appear1ToBack() { isBegin_04_Boss1Appear1ToBack = false; }
        private bool isBegin_04_Boss1Appear1ToBack;
        private _03_Boss.Boss_1_AppearToBack _04_Boss1Appear1ToBack = new _03_Boss.Boss_1_AppearToBack();

        public void SetBegin_04_Boss1Appear2() { isBegin_04_Boss1Appear2 = true; }
        public bool GetIsOver_04_Boss1Appear2 { get { return _04_Boss1Appear2.IsOver; } }
        public void SetOver_04_Boss1Appear2() { isBegin_04_Boss1Appear2 = false; }
        private bool isBegin_04_Boss1Appear2;
        private _03_Boss.Boss_0_Appear _04_Boss1Appear2 = new _03_Boss.Boss_0_Appear();

        public void SetBegin_041_Alert() { isBegin_041_Alert = true; }
        /// <summary>
        /// The alert has no SetOver partner, so once begun its flag stays set until Init clears it;
        /// Draw keeps calling it, and this only reports the effect's own IsOver.
        /// </summary>
        public bool GetIsOver_041_Alert { get { return this._041_Alert.IsOver; } }
        private bool isBegin_041_Alert;
        private _00_Hlp.Effect2D.DrawString_Pic_UpToCenter _041_Alert = new _00_Hlp.Effect2D.DrawString_Pic_UpToCenter();

        public void SetBegin_05_Boss1Fight() { isBegin_05_Boss1Fight = true; }
        /// <summary>
        /// The boss fight is the only segment whose begin flag can be read from outside, and it is
        /// read through a method rather than a property.
        /// </summary>
        public bool GetIsBegin_05_Boss1Fight() { return isBegin_05_Boss1Fight ; }
        /// <summary>
        /// The fight counts as over once the first target of Path1 on part p6_2 has been reached
        /// (IsReach[0]), not when HP runs out; _1N, _2H and any other value read the ctrl
        /// controller, only _3L reads ctrlL.
        /// </summary>
        public bool GetIsOver_05_Boss1Fight
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N:

                        return this._05_Boss1Fight.bossCtrl.ctrl.init.p6_2.Path1.IsReach[0];
                    //#########
                    case AldeRen.EDifficulty._2H:

                        return this._05_Boss1Fight.bossCtrl.ctrl.init.p6_2.Path1.IsReach[0];
                    //#########
                    case AldeRen.EDifficulty._3L:

                        return this._05_Boss1Fight.bossCtrl.ctrlL.init.p6_2.Path1.IsReach[0];
                    default:
                        return this._05_Boss1Fight.bossCtrl.ctrl.init.p6_2.Path1.IsReach[0];
                }
            }
        }

        /// <summary>
        /// Marks part p6_1 as over in the controller for the current difficulty; the switch has no
        /// default, so a difficulty outside _1N, _2H and _3L leaves everything unchanged.
        /// </summary>
        public void SetOver_05_Boss1Fight_Path6_1()
        {
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N:

                    this._05_Boss1Fight.bossCtrl.ctrl.init.p6_1.IsOver = true;
                    break;
                //#########
                case AldeRen.EDifficulty._2H:

                    this._05_Boss1Fight.bossCtrl.ctrl.init.p6_1.IsOver = true;
                    break;
                //#########
                case AldeRen.EDifficulty._3L:

                    this._05_Boss1Fight.bossCtrl.ctrlL.init.p6_1.IsOver = true;
                    break;
            }
        }
        /// <summary>
        /// As SetOver_05_Boss1Fight_Path6_1 but for p6_2, the part whose Path1 progress
        /// GetIsOver_05_Boss1Fight reads.
        /// </summary>
        public void SetOver_05_Boss1Fight_Path6_2()
        {
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N:

                    this._05_Boss1Fight.bossCtrl.ctrl.init.p6_2.IsOver = true;
                    break;
                //#########
                case AldeRen.EDifficulty._2H:

                    this._05_Boss1Fight.bossCtrl.ctrl.init.p6_2.IsOver = true;
                    break;
                //#########
                case AldeRen.EDifficulty._3L:

                    this._05_Boss1Fight.bossCtrl.ctrlL.init.p6_2.IsOver = true;
                    break;
            }
        }


        /// <summary>
        /// Forces the HP of part p1's enemy to 0, which makes GetHp0_05_Boss1Fight_Path1 report
        /// true on its next read.
        /// </summary>
        public void SetHp0_05_Boss1Fight_Path1()
        {
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N:

                    this._05_Boss1Fight.bossCtrl.ctrl.init.p1.eny1.HP = 0;
                    break;
                //#########
                case AldeRen.EDifficulty._2H:

                    this._05_Boss1Fight.bossCtrl.ctrl.init.p1.eny1.HP = 0;
                    break;
                //#########
                case AldeRen.EDifficulty._3L:

                    this._05_Boss1Fight.bossCtrl.ctrlL.init.p1.eny1.HP = 0;
                    break;
            }
        }
        /// <summary>
        /// Delegates to SetScore0_p1 on the controller picked by difficulty (ctrl for _1N and _2H,
        /// ctrlL for _3L); like the other setters, it does nothing for a difficulty without a case.
        /// </summary>
        public void SetScore0_05_Boss1Fight_Path1()
        {
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N:

                    this._05_Boss1Fight.bossCtrl.ctrl.init.SetScore0_p1();
                    break;
                //#########
                case AldeRen.EDifficulty._2H:

                    this._05_Boss1Fight.bossCtrl.ctrl.init.SetScore0_p1();
                    break;
                //#########
                case AldeRen.EDifficulty._3L:

                    this._05_Boss1Fight.bossCtrl.ctrlL.init.SetScore0_p1();
                    break;
            }
        }
        /// <summary>
        /// Tests HP &lt;= 0 rather than == 0, so a hit that drives HP below zero still counts: HP
        /// of -15 returns true, HP of 1 returns false.
        /// </summary>
        public bool GetHp0_05_Boss1Fight_Path1
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N:

                        return this._05_Boss1Fight.bossCtrl.ctrl.init.p1.eny1.HP <= 0;
                    //#########

                    case AldeRen.EDifficulty._2H:

                        return this._05_Boss1Fight.bossCtrl.ctrl.init.p1.eny1.HP <= 0;
                    //#########
                    case AldeRen.EDifficulty._3L:

                        return this._05_Boss1Fight.bossCtrl.ctrlL.init.p1.eny1.HP <= 0;
                    default:
                        return this._05_Boss1Fight.bossCtrl.ctrl.init.p1.eny1.HP <= 0;
                }
            }
        }
        /// <summary>
        /// Asks the difficulty's controller whether part p1 has started; unlike the setters, a
        /// difficulty without a case falls back to ctrl instead of doing nothing.
        /// </summary>
        public bool GetIsBoss1P1Start()
        {
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N:

                    return this._05_Boss1Fight.bossCtrl.ctrl.GetIsP1Start();
                //#########
                case AldeRen.EDifficulty._2H:

                    return this._05_Boss1Fight.bossCtrl.ctrl.GetIsP1Start();
                //#########
                case AldeRen.EDifficulty._3L:

                    return this._05_Boss1Fight.bossCtrl.ctrlL.GetIsP1Start();
                default:
                    return this._05_Boss1Fight.bossCtrl.ctrl.GetIsP1Start();
            }
        }

        //#######p3

        public void SetHp0_05_Boss1Fight_Path3()
        {
            // Parts p3 and p4 repeat the p1 pattern: setters switch with no default, queries fall
            // back to ctrl, and _3L always goes to ctrlL.
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N:

                    this._05_Boss1Fight.bossCtrl.ctrl.init.p3.eny1.HP = 0;
                    break;
                //#########
                case AldeRen.EDifficulty._2H:

                    this._05_Boss1Fight.bossCtrl.ctrl.init.p3.eny1.HP = 0;
                    break;
                //#########
                case AldeRen.EDifficulty._3L:

                    this._05_Boss1Fight.bossCtrl.ctrlL.init.p3.eny1.HP = 0;
                    break;
            }
        }
        public void SetScore0_05_Boss1Fight_Path3()
        {
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N:

                    this._05_Boss1Fight.bossCtrl.ctrl.init.SetScore0_p3();
                    break;
                //#########
                case AldeRen.EDifficulty._2H:

                    this._05_Boss1Fight.bossCtrl.ctrl.init.SetScore0_p3();
                    break;
                //#########
                case AldeRen.EDifficulty._3L:

                    this._05_Boss1Fight.bossCtrl.ctrlL.init.SetScore0_p3();
                    break;
            }
        }

        /// <summary>
        /// Same HP &lt;= 0 test as part p1, applied to p3's enemy, so a value of exactly 0 set by
        /// SetHp0_05_Boss1Fight_Path3 also reads as true.
        /// </summary>
        public bool GetHp0_05_Boss1Fight_Path3
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N:

                        return this._05_Boss1Fight.bossCtrl.ctrl.init.p3.eny1.HP <= 0;
                    //#########
                    case AldeRen.EDifficulty._2H:

                        return this._05_Boss1Fight.bossCtrl.ctrl.init.p3.eny1.HP <= 0;
                    //#########
                    case AldeRen.EDifficulty._3L:

                        return this._05_Boss1Fight.bossCtrl.ctrlL.init.p3.eny1.HP <= 0;
                    default:
                        return this._05_Boss1Fight.bossCtrl.ctrl.init.p3.eny1.HP <= 0;
                }
            }
        }
        /// <summary>
        /// Start query for p3, with the same ctrl fallback as GetIsBoss1P1Start.
        /// </summary>
        public bool GetIsBoss1P3Start()
        {
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N:

                    return this._05_Boss1Fight.bossCtrl.ctrl.GetIsP3Start();
                //#########
                case AldeRen.EDifficulty._2H:

                    return this._05_Boss1Fight.bossCtrl.ctrl.GetIsP3Start();
                //#########
                case AldeRen.EDifficulty._3L:

                    return this._05_Boss1Fight.bossCtrl.ctrlL.GetIsP3Start();
                default:
                    return this._05_Boss1Fight.bossCtrl.ctrl.GetIsP3Start();
            }
        }

        //#######p4
        public void SetHp0_05_Boss1Fight_Path4()
        {
            // Forces p4's enemy HP to 0 in the difficulty's controller; nothing changes for a
            // difficulty without a case.
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N:

                    this._05_Boss1Fight.bossCtrl.ctrl.init.p4.eny1.HP = 0;
                    break;
                //#########
                case AldeRen.EDifficulty._2H:

                    this._05_Boss1Fight.bossCtrl.ctrl.init.p4.eny1.HP = 0;
                    break;
                //#########
                case AldeRen.EDifficulty._3L:

                    this._05_Boss1Fight.bossCtrl.ctrlL.init.p4.eny1.HP = 0;
                    break;
            }
        }
        public void SetScore0_05_Boss1Fight_Path4()
        {
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N:

                    this._05_Boss1Fight.bossCtrl.ctrl.init.SetScore0_p4();
                    break;
                //#########
                case AldeRen.EDifficulty._2H:

                    this._05_Boss1Fight.bossCtrl.ctrl.init.SetScore0_p4();
                    break;
                //#########
                case AldeRen.EDifficulty._3L:

                    this._05_Boss1Fight.bossCtrl.ctrlL.init.SetScore0_p4();
                    break;
            }
        }
        /// <summary>
        /// HP &lt;= 0 test for p4's enemy, with ctrl as the fallback for any difficulty other than
        /// _3L.
        /// </summary>
        public bool GetHp0_05_Boss1Fight_Path4
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N:

                        return this._05_Boss1Fight.bossCtrl.ctrl.init.p4.eny1.HP <= 0;
                    //#########

                    case AldeRen.EDifficulty._2H:

                        return this._05_Boss1Fight.bossCtrl.ctrl.init.p4.eny1.HP <= 0;
                    //#########
                    case AldeRen.EDifficulty._3L:

                        return this._05_Boss1Fight.bossCtrl.ctrlL.init.p4.eny1.HP <= 0;
                    default:
                        return this._05_Boss1Fight.bossCtrl.ctrl.init.p4.eny1.HP <= 0;
                }
            }
        }
        /// <summary>
        /// Start query for p4, with the same difficulty mapping as the p1 and p3 start queries.
        /// </summary>
        public bool GetIsBoss1P4Start()
        {
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N:

                    return this._05_Boss1Fight.bossCtrl.ctrl.GetIsP4Start();
                //#########
                case AldeRen.EDifficulty._2H:

                    return this._05_Boss1Fight.bossCtrl.ctrl.GetIsP4Start();
                //#########
                case AldeRen.EDifficulty._3L:

                    return this._05_Boss1Fight.bossCtrl.ctrlL.GetIsP4Start();
                default:
                    return this._05_Boss1Fight.bossCtrl.ctrl.GetIsP4Start();
            }
        }


        //####
        public void SetHp0_05_Boss1Fight_Path4L()
        {

            // Part p4_L exists only on ctrlL, so these four members skip the difficulty switch and
            // reach into ctrlL whatever Cfg.eDifficulty holds.
            this._05_Boss1Fight.bossCtrl.ctrlL.init.p4_L.eny1.HP = 0;

        }
        public void SetScore0_05_Boss1Fight_Path4L()
        {

                    // Calls the p4_L score method on ctrlL without checking the difficulty.
                    this._05_Boss1Fight.bossCtrl.ctrlL.init.SetScore0_p4L();

        }
        public bool GetHp0_05_Boss1Fight_Path4L
        {
            get
            {

                        // Same HP <= 0 test as the other parts, applied to p4_L's enemy.
                        return this._05_Boss1Fight.bossCtrl.ctrlL.init.p4_L.eny1.HP <= 0;

            }
        }
        public bool GetIsBoss1P4LStart
        {
            get
            {

                        // Reads the p4_L start state from ctrlL whatever the current difficulty.
                        return this._05_Boss1Fight.bossCtrl.ctrlL.GetIsP4LStart();

            }
        }

        //#######


        public void SetBegin_06_End() { isBegin_06_End = true; }
        /// <summary>
        /// While true, Draw passes the boss part positions to the ending each frame.
        /// </summary>
        private bool isBegin_06_End;
        /// <summary>
        /// Reads the ending object's own IsOver; the begin flag plays no part in it.
        /// </summary>
        public bool GetIsOver_06_End { get { return this._06_end.IsOver; } }
        public void SetOver_06_End() { isBegin_06_End = false; }


        /// <summary>
        /// Set only by SetBegin_05_Boss1Fight and cleared only by Init, so once the fight begins it
        /// is drawn until the next Init.
        /// </summary>
        private bool isBegin_05_Boss1Fight;
        /// <summary>
        /// Also the source of boss part positions for the ending's Draw, so it must stay alive
        /// while the ending is shown.
        /// </summary>
        private _03_Boss.Boss_2_Fight _05_Boss1Fight = new _03_Boss.Boss_2_Fight();
        /// <summary>
        /// Assigned in the constructor rather than here, because Ending needs the Play instance,
        /// which only arrives as a constructor argument.
        /// </summary>
        private _04_Ending.Ending _06_end;
        /// <summary>
        /// _c is handed on to the ending only; no field of this class keeps it.
        /// </summary>
        public StageWaveController(Play _c)
        {
            _06_end = new _04_Ending.Ending(_c);
        }


        /// <summary>
        /// Clears every begin flag and re-initialises each segment in place, so the same objects
        /// are reused and Draw draws nothing until a SetBegin runs again.
        /// </summary>
        public void Init()
        {
            //###########
            isBegin_01_过场 = false;
            // Resets the transition's own state, which GetIsOver_01_过场 reads.
            _01_过场.Init();

            //###########

            isBegin_02_eny1 = false;
            _02_eny1.Init();

            //###########

            isBegin_02_eny2 = false;
            _02_eny2.Init();

            //###########

            isBegin_02_eny3 = false;
            _02_eny3.Init();

            //###########

            isBegin_02_eny4 = false;
            _02_eny4.Init();

            //###########

            isBegin_04_Boss1Appear1 = false;
            _04_Boss1Appear1.Init();

            //###########

            isBegin_04_Boss1Appear1ToBack = false;
            _04_Boss1Appear1ToBack.Init();

            //###########

            isBegin_041_Alert = false;
            _041_Alert.Init();

            //###########

            isBegin_04_Boss1Appear2 = false;
            _04_Boss1Appear2.Init();

            //###########

            isBegin_05_Boss1Fight = false;
            // Resets the boss fight, including the parts whose HP, paths and positions the queries
            // above and the ending's Draw read.
            _05_Boss1Fight.Init();

            //###########

            isBegin_06_End = false;
            // The ending is re-initialised last, after the boss fight it reads from.
            _06_end.Init();

        }

        /// <summary>
        /// Draws the active segments in a fixed order, from the transition to the ending, so later
        /// ones are drawn after earlier ones when several are active; a segment whose flag is clear
        /// gets no Draw call at all this frame.
        /// </summary>
        public void Draw()
        {
            //##############

            if (isBegin_01_过场)
                _01_过场.Draw();


            //##############

            if (isBegin_02_eny1)
                _02_eny1.Draw();


            //##############

            if (isBegin_02_eny2)
                _02_eny2.Draw();

            //##############

            if (isBegin_02_eny3)
                _02_eny3.Draw();

            //##############

            if (isBegin_02_eny4)
                _02_eny4.Draw();


            //##############

            if (isBegin_04_Boss1Appear1)
                _04_Boss1Appear1.Draw();

            //##############

            if (isBegin_04_Boss1Appear1ToBack)
                _04_Boss1Appear1ToBack.Draw();

            //##############

            if (isBegin_04_Boss1Appear2)
                _04_Boss1Appear2.Draw();

            //##############

            if (isBegin_041_Alert)
                _041_Alert.Draw(Game1.Ctt.c.Alert, Game1.sbNM);

            //##############

            if (isBegin_05_Boss1Fight)
                _05_Boss1Fight.Draw();

            //##############
            if (isBegin_06_End)
            {
                // The ending receives the screen positions of boss parts p6_1 and p6_2; only _1N
                // and _2H read ctrl here, and every other value, including ones the getters send
                // to ctrl by default, reads ctrlL.
                if (Cfg.eDifficulty == AldeRen.EDifficulty._1N ||
                  Cfg.eDifficulty == AldeRen.EDifficulty._2H)
                {
                    _06_end.Draw(_05_Boss1Fight.bossCtrl.ctrl.init.p6_1.RealPos, _05_Boss1Fight.bossCtrl.ctrl.init.p6_2.RealPos);
                }
                else
                {
                    _06_end.Draw(_05_Boss1Fight.bossCtrl.ctrlL.init.p6_1.RealPos, _05_Boss1Fight.bossCtrl.ctrlL.init.p6_2.RealPos);
                }
            }
        }
    }
}
