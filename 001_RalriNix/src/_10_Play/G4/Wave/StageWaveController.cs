/*
 * Holds every stage-4 wave as an object paired with a begin flag, and lets the stage driver start
 * waves and poll their end conditions. SetBegin and SetOver only flip a flag; Draw then runs, in a
 * fixed order, each wave whose flag is set, so several waves can run in the same frame. The
 * GetIsOver properties pick the wave instance for the current Cfg.eDifficulty, falling back to the
 * normal one for any other value. Init must run before a new attempt: it clears every flag and
 * re-inits every wave.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave {
    public class StageWaveController
    {
        #region ・属性

        /// <summary>
        /// Sets only the flag; the wave itself is left as Init made it, so calling this on every
        /// frame is harmless.
        /// </summary>
        public void SetBegin_01_Boss1P1() { this.isBegin_01_Boss1P1 = true; }

        public void SetOver_01_Boss1P1() { this.isBegin_01_Boss1P1 = false; }

        /// <summary>
        /// Forwarded from the boss-1 object; the driver uses this to begin magic1, and
        /// GetIsBoss1Over to begin magic2.
        /// </summary>
        public bool GetIsMagicBegin_1 { get { return this._01_boss1P1.GetIsMagicBegin_1; } }

        public bool GetIsBoss1Over { get { return this._01_boss1P1.GetIsBoss1Over; } }
        /// <summary>
        /// Alternative end test reading enemy 1's HP directly; zero or negative HP counts as over.
        /// </summary>
        public bool GetIsBoss1Over2 { get { return this._01_boss1P1.en5.ctrl.init.p1.eny1.HP <= 0; } }

        public void SetBegin_02_magic1() { this.isBegin_02_magic1 = true; }

        public void SetOver_02_magic1() { this.isBegin_02_magic1 = false; }

        public bool GetIsOver_02_magic1
        {
            get
            {
                // Normal, hard and lunatic each keep a separate instance; any other difficulty
                // value reads the normal one, e.g. an unknown value still returns
                // _1N.IsAllWaveCplt.
                switch (Cfg.eDifficulty)
                { //分开是为了初始化可以针对每个难易度
                    case AldeRen.EDifficulty._1N: return this._02_magic1._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return this._02_magic1._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return this._02_magic1._3L.IsAllWaveCplt;

                    default: return this._02_magic1._1N.IsAllWaveCplt;
                }
            }
        }
        public void SetBegin_03_magic2() { this.isBegin_03_magic2 = true; }

        public void SetOver_03_magic2() { this.isBegin_03_magic2 = false; }

        public bool GetIsOver_03_magic2
        {
            get
            {
                switch (Cfg.eDifficulty)
                { //分开是为了初始化可以针对每个难易度
                    case AldeRen.EDifficulty._1N: return this._03_magic2._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return this._03_magic2._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return this._03_magic2._3L.IsAllWaveCplt;

                    default: return this._03_magic2._1N.IsAllWaveCplt;
                }
            }
        }
        public void SetBegin_04_eny2() { this.isBegin_04_eny2 = true; }

        public void SetOver_04_eny2() { this.isBegin_04_eny2 = false; }

        /// <summary>取得WaveCtrl04_eny2_1N是否播放完了</summary>
        public bool GetIsOver_04_eny2
        {
            get
            {
                switch (Cfg.eDifficulty)
                { //分开是为了初始化可以针对每个难易度
                    case AldeRen.EDifficulty._1N: return this._04_eny2._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return this._04_eny2._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return this._04_eny2._3L.IsAllWaveCplt;

                    default: return this._04_eny2._1N.IsAllWaveCplt;
                }
            }
        }

        public void SetBegin_04_eny2_magic() { this.isBegin_04_eny2_magic = true; }

        public void SetOver_04_eny2_magic() { this.isBegin_04_eny2_magic = false; }

        /// <summary>取得WaveCtrl04_eny2_magic是否播放完了</summary>
        public bool GetIsOver_04_eny2_magic
        {
            get
            {
                switch (Cfg.eDifficulty)
                { //分开是为了初始化可以针对每个难易度
                    case AldeRen.EDifficulty._1N: return this._04_eny2_magic._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return this._04_eny2_magic._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return this._04_eny2_magic._3L.IsAllWaveCplt;

                    default: return this._04_eny2_magic._1N.IsAllWaveCplt;
                }
            }
        }
        public void SetBegin_04_eny3() { this.isBegin_04_eny3 = true; }

        public void SetOver_04_eny3() { this.isBegin_04_eny3 = false; }

        /// <summary>取得WaveCtrl04_eny3_1N是否播放完了</summary>
        public bool GetIsOver_04_eny3
        {
            get
            {
                switch (Cfg.eDifficulty)
                { //分开是为了初始化可以针对每个难易度
                    case AldeRen.EDifficulty._1N: return this._04_eny3._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return this._04_eny3._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return this._04_eny3._3L.IsAllWaveCplt;

                    default: return this._04_eny3._1N.IsAllWaveCplt;
                }
            }
        }
        public void SetBegin_05_boss2Appear() { this.isBegin_05_boss2Appear = true; }

        public void SetOver_05_boss2Appear() { this.isBegin_05_boss2Appear = false; }

        /// <summary>
        /// True once the boss has reached point 0 of Path1 on its entry path; the driver starts
        /// dialogue 1 on this rather than on the entry's IsOver.
        /// </summary>
        public bool GetIsReach_05_boss2Appear { get { return this._05_boss2Appear.bossCtrl.ctrl.init.enyPath0.Path1.IsReach[0]; } }

        public void SetBegin_06_boss2Fight() { this.isBegin_06_boss2Fight = true; }

        public void SetOver_06_boss2Fight() { this.isBegin_06_boss2Fight = false; }

        /// <summary>
        /// The only begin flag that can be read from outside; the driver checks it before testing
        /// whether the fight is over.
        /// </summary>
        public bool GetIsBegin_06_boss2Fight { get { return this.isBegin_06_boss2Fight; } }

        /// <summary>取得WaveCtrl06_boss2Fight_1N是否播放完了</summary>
        public bool GetIsOver_06_boss2Fight
        {
            get
            {
                switch (Cfg.eDifficulty)
                { //分开是为了初始化可以针对每个难易度
                    // Normal and hard read p1 of ctrl, while lunatic reads p4L of the separate
                    // ctrlL, so on lunatic the fight counts as over only when p4L reports IsHp0.
                    case AldeRen.EDifficulty._1N: return this._06_boss2Fight.bossCtrl.ctrl.init.p1.IsHp0;
                    case AldeRen.EDifficulty._2H: return this._06_boss2Fight.bossCtrl.ctrl.init.p1.IsHp0;
                    case AldeRen.EDifficulty._3L: return this._06_boss2Fight.bossCtrl.ctrlL.init.p4L.IsHp0;

                    default: return this._06_boss2Fight.bossCtrl.ctrl.init.p1.IsHp0;
                }
            }
        }
        public bool GetIsBegin_06_boss2Fight_Is浮游炮就位
        {
            get
            {
                // Any difficulty other than normal or hard, not only lunatic, reads ctrlL's
                // Flag_Arrow; only the value 1 counts.
                if (Cfg.eDifficulty == AldeRen.EDifficulty._1N || Cfg.eDifficulty == AldeRen.EDifficulty._2H)
                    return this._06_boss2Fight.bossCtrl.ctrl.init.Flag_Step == 1;   //ノーマル、ハードの時
                else
                    return this._06_boss2Fight.bossCtrl.ctrlL.init.Flag_Arrow == 1;     //LUNATICの時
            }
        }

        public void SetBegin_07_magic3() { this.isBegin_07_magic3 = true; }

        public void SetOver_07_magic3() { this.isBegin_07_magic3 = false; }

        public bool GetIsOver_07_magic3
        {
            get
            {
                switch (Cfg.eDifficulty)
                { //分开是为了初始化可以针对每个难易度
                    case AldeRen.EDifficulty._1N: return this._07_magic3._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return this._07_magic3._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return this._07_magic3._3L.IsAllWaveCplt;

                    default: return this._07_magic3._1N.IsAllWaveCplt;
                }
            }
        }


        /// <summary>
        /// There is no SetOver for the ending: once begun, its Draw is called every frame until
        /// Init, and the ending stops its own work through its IsOver latch.
        /// </summary>
        public void SetBegin_27_End() { this.isBegin_27_End = true; }

        /// <summary>取得通关演出是否结束</summary>
        public bool GetIsOver_27_End { get { return this._27_end.IsOver; } }
        #endregion

        #region ・私有
        /// <summary>
        /// Timer that guards the reset of Cfg.Hit_IncreaseSpdPrm in Draw.
        /// </summary>
        AldeRen.OTT2 ottIncreasePrm_Back = new AldeRen.OTT2();
        bool isBegin_01_Boss1P1;
        public Wave._02_Boss1Eny1._1_Boss1 _01_boss1P1 = new Wave._02_Boss1Eny1._1_Boss1();

        bool isBegin_02_magic1;
        Wave._04_Magic1.Ctrl _02_magic1 = new Wave._04_Magic1.Ctrl();

        bool isBegin_03_magic2;
        Wave._05_Magic2.Ctrl _03_magic2 = new Wave._05_Magic2.Ctrl();

        bool isBegin_04_eny2;
        Wave._06_Eny2.Eny2 _04_eny2 = new Wave._06_Eny2.Eny2();

        bool isBegin_04_eny2_magic;
        public Wave._07_Eny2_Magic.Ctrl _04_eny2_magic = new Wave._07_Eny2_Magic.Ctrl();

        bool isBegin_04_eny3;
        Wave._07_Eny3.Eny3 _04_eny3 = new Wave._07_Eny3.Eny3();

        bool isBegin_05_boss2Appear;
        Wave._08_Boss2._0_Appear _05_boss2Appear = new Wave._08_Boss2._0_Appear();

        bool isBegin_06_boss2Fight;
        public Wave._08_Boss2._1_Fight _06_boss2Fight = new Wave._08_Boss2._1_Fight();

        bool isBegin_07_magic3;
        Wave._09_Magic3未使用.Magic _07_magic3 = new Wave._09_Magic3未使用.Magic();

        bool isBegin_27_End;
        /// <summary>
        /// Built in the constructor rather than inline because it needs the Play instance.
        /// </summary>
        Wave._10_Ending.Ending _27_end;

        #endregion

        public StageWaveController(Play _c)
        {
            this._27_end = new Wave._10_Ending.Ending(_c);
        }

        /// <summary>
        /// Clears every begin flag and re-inits each wave, so nothing is drawn until the driver
        /// calls a SetBegin again.
        /// </summary>
        public void Init()
        {
            this.ottIncreasePrm_Back.Init();

            //第一个boss1
            this.isBegin_01_Boss1P1 = false;
            this._01_boss1P1.Init();

            //结界1
            this.isBegin_02_magic1 = false;
            this._02_magic1.Init();

            //结界2
            this.isBegin_03_magic2 = false;
            this._03_magic2.Init();

            //第一批敌人
            this.isBegin_04_eny2 = false;
            this._04_eny2.Init();

            //敌人弹幕
            this.isBegin_04_eny2_magic = false;
            this._04_eny2_magic.Init();

            //第二批敌人
            this.isBegin_04_eny3 = false;
            this._04_eny3.Init();

            //bossPath
            this.isBegin_05_boss2Appear = false;
            this._05_boss2Appear.Init();

            //boss2.2战斗
            this.isBegin_06_boss2Fight = false;
            this._06_boss2Fight.Init();

            //结界3
            this.isBegin_07_magic3 = false;
            this._07_magic3.Init();

            //通关
            this.isBegin_27_End = false;
            this._27_end.Init();

        }

        public void Draw()
        {
            // Nothing runs until the background's bubble intro is over, the same gate the driver
            // uses.
            if (!Game1.bg4.GetIsTopPtcOver) return;  //冒泡泡结束后开始执行

            // If the hit speed setting is at its _1 value and the timer is not closed, it is put
            // back to _0 and the timer is closed; e.g. _1 on entry becomes _0 on the first drawn
            // frame.
            if (Cfg.Hit_IncreaseSpdPrm == Cfg.Hit_IncreaseSpdPrm_1)
                if (!this.ottIncreasePrm_Back._1_GetIsClose)
                { Cfg.Hit_IncreaseSpdPrm = Cfg.Hit_IncreaseSpdPrm_0; this.ottIncreasePrm_Back._1_SetClose(); }


            //第一个boss1
            if (this.isBegin_01_Boss1P1) this._01_boss1P1.Draw();

            //结界1
            if (this.isBegin_02_magic1) this._02_magic1.Draw();

            //结界2
            if (this.isBegin_03_magic2) this._03_magic2.Draw();

            //第一批敌人
            if (this.isBegin_04_eny2) this._04_eny2.Draw();

            //敌人弹幕
            if (this.isBegin_04_eny2_magic) this._04_eny2_magic.Draw();

            //第二批敌人
            if (this.isBegin_04_eny3) this._04_eny3.Draw();

            //bossPath boss2出现的时候
            if (this.isBegin_05_boss2Appear) this._05_boss2Appear.Draw();

            //boss2.2战斗
            if (this.isBegin_06_boss2Fight) this._06_boss2Fight.Draw();

            //结界3
            if (this.isBegin_07_magic3) this._07_magic3.Draw();

            //通关
            if (this.isBegin_27_End) this._27_end.Draw();

        }
    }
}
