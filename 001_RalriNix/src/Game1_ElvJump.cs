/*
 * Moves play from one stage to the next once a stage ends. The forward methods from G1 through G4
 * mark the finished stage's background as over, re-enable the Braver and reset hit槽. In
 * chapter-select or boss-rush play they then return through Game1.Update_ResumeBeforeLevel;
 * otherwise they enter the next stage through a ToG method, unlock that stage's practice for the
 * current difficulty and set an achievement. The ToG methods set Cfg.eLv (and, all but ToG5,
 * Cfg.eBombType), initialize the stage's UI and clear all magic collisions.
 */
using AldeRen;

namespace RalriNix
{
    public static class Game1_ElvJump
    {
        public static void 跳转_G1ToG2()
        {
            Game1.bg1.SetOverAll();
            Game1.Update_ResumeBeforeLevel_SetBraverEnable();

            Game1.hit槽.Reset();

            // _2ChapterSel and _3BossRush end here by returning through Update_ResumeBeforeLevel;
            // any other play type, such as _1Arc, advances to G2.
            if (Cfg.ePlayType == EPlayType._2ChapterSel || Cfg.ePlayType == EPlayType._3BossRush)
            {
                Game1.Update_ResumeBeforeLevel();
            }
            else
            {
                ToG2();

                // Unlocks G2 practice only for the difficulty just played; a difficulty other than
                // _1N, _2H or _3L unlocks nothing.
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N:
                        Game1.logMgr.解锁Practice_N_G2();
                        break;

                    case AldeRen.EDifficulty._2H:
                        Game1.logMgr.解锁Practice_H_G2();
                        break;

                    case AldeRen.EDifficulty._3L:
                        Game1.logMgr.解锁Practice_L_G2();
                        break;

                    default:
                        break;
                }
                // The achievement is set only in the advancing branch, so chapter select and boss
                // rush never set it here.
                Game1.achievementMgr.Set_ACHV_2_0();
            }
        }

        public static void 跳转_G2ToG3()
        {
            Game1.bg2.SetOverAll();
            Game1.Update_ResumeBeforeLevel_SetBraverEnable();
            Game1.hit槽.Reset();

            if (Cfg.ePlayType == EPlayType._2ChapterSel || Cfg.ePlayType == EPlayType._3BossRush)
            {
                Game1.Update_ResumeBeforeLevel();
            }
            else
            {
                ToG3();

                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N:
                        Game1.logMgr.解锁Practice_N_G3();
                        break;

                    case AldeRen.EDifficulty._2H:
                        Game1.logMgr.解锁Practice_H_G3();
                        break;

                    case AldeRen.EDifficulty._3L:
                        Game1.logMgr.解锁Practice_L_G3();
                        break;

                    default:
                        break;
                }
                Game1.achievementMgr.Set_ACHV_2_1();
            }
        }

        
        /// <summary>
        /// Only returns; no background, Braver or hit槽 reset is done here.
        /// </summary>
        public static void 跳转_G2ToMainMenu()
        {
            Game1.Update_ResumeBeforeLevel();
        }

        public static void 跳转_G3ToG4()
        {
            Game1.bg3.SetOverAll();
            Game1.Update_ResumeBeforeLevel_SetBraverEnable();
            Game1.hit槽.Reset();

            if (Cfg.ePlayType == EPlayType._2ChapterSel || Cfg.ePlayType == EPlayType._3BossRush)
            {
                Game1.Update_ResumeBeforeLevel();
            }
            else
            {
                ToG4();

                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N:
                        Game1.logMgr.解锁Practice_N_G4();
                        break;

                    case AldeRen.EDifficulty._2H:
                        Game1.logMgr.解锁Practice_H_G4();
                        break;

                    case AldeRen.EDifficulty._3L:
                        Game1.logMgr.解锁Practice_L_G4();
                        break;

                    default:
                        break;
                }
                Game1.achievementMgr.Set_ACHV_2_2();
            }
        }

        /// <summary>
        /// Does not change eLv; it only sets IsStatus_MissionAllComplete and achievements. Normal
        /// and hard each add a clear achievement, plus a no-continue one when Cfg.IsNoContinued
        /// holds, while any other difficulty gets ACHV_2_3 only.
        /// </summary>
        public static void 跳转_G4ToEnding1_Arc_Normal_Hard()
        {
            Cfg.IsStatus_MissionAllComplete = true;
            Game1.achievementMgr.Set_ACHV_2_3();

            if (Cfg.eDifficulty == EDifficulty._1N)
            {
                Game1.achievementMgr.Set_ACHV_0_0();
                if (Cfg.IsNoContinued) Game1.achievementMgr.Set_ACHV_1_0();
            }
            else if (Cfg.eDifficulty == EDifficulty._2H)
            {
                Game1.achievementMgr.Set_ACHV_0_1();
                if (Cfg.IsNoContinued) Game1.achievementMgr.Set_ACHV_1_1();
            }
        }

        public static void 跳转_G4ToG4L_Arc_Lunatic()
        {
            Game1.Update_ResumeBeforeLevel_SetBraverEnable();
            Game1.hit槽.Reset();
            ToG4L();
        }

        /// <summary>
        /// Same as 跳转_G4ToG4L_Arc_Lunatic except that it does not call
        /// Update_ResumeBeforeLevel_SetBraverEnable.
        /// </summary>
        public static void 跳转_G4ToG4L_Practice()
        {
            Game1.hit槽.Reset();
            ToG4L();
        }

        /// <summary>
        /// Clears IsStatus_MissionAllComplete and, unlike the forward steps from G1 to G4, does not
        /// call Update_ResumeBeforeLevel_SetBraverEnable; the three G5 achievements are set only on
        /// _3L in the advancing branch.
        /// </summary>
        public static void 跳转_G4LToG5()
        {
            Cfg.IsStatus_MissionAllComplete = false;
            Game1.bg4.SetOverAll();
            Game1.hit槽.Reset();

            if (Cfg.ePlayType == EPlayType._2ChapterSel || Cfg.ePlayType == EPlayType._3BossRush)
            {
                Game1.Update_ResumeBeforeLevel();
            }
            else
            {
                ToG5();

                if (Cfg.eDifficulty == EDifficulty._3L)
                {
                    Game1.achievementMgr.Set_ACHV_2_4();
                    Game1.achievementMgr.Set_ACHV_0_2();
                    if (Cfg.IsNoContinued) Game1.achievementMgr.Set_ACHV_1_2();
                }
            }
        }

        public static void 跳转_G5ToMain()
        {
            Game1.Update_ResumeBeforeLevel();
        }

        /// <summary>
        /// ToG1 sets DefenseField, so Cfg.BombTimeLmt becomes 1.0, while ToG2 to ToG4L set
        /// BulletTime, giving 1.7; ToG5 keeps the previous bomb type.
        /// </summary>
        public static void ToG1()
        {
            // Setting eLv redirects Game1_ELvChk to playG1 from its next call.
            Cfg.eLv = ELv.G1;
            Cfg.eBombType = EBombType.DefenseField;
            Game1.UI.playG1.Init();
            Game1.ClearMagicColl_All();//炸弹按下时象物Clear,特殊设计
        }


        public static void ToG2()
        {
            // ToG2 to ToG4L show the Braver, ToG5 hides it, and ToG1 leaves IsDraw as it was.
            Game1.Braver.IsDraw = true;
            Cfg.eLv = ELv.G2;
            Cfg.eBombType = EBombType.BulletTime;
            Game1.UI.playG2.Init();
            Game1.ClearMagicColl_All();//炸弹按下时象物Clear,特殊设计
        }

        public static void ToG3()
        {
            Game1.Braver.IsDraw = true;
            Cfg.eLv = ELv.G3;
            Cfg.eBombType = EBombType.BulletTime;
            Game1.UI.playG3.Init();
            Game1.ClearMagicColl_All();//炸弹按下时象物Clear,特殊设计
        }

        public static void ToG4()
        {
            Game1.Braver.IsDraw = true;
            Cfg.eLv = ELv.G4;
            Cfg.eBombType = EBombType.BulletTime;
            Game1.UI.playG4.Init();
            Game1.ClearMagicColl_All();//炸弹按下时象物Clear,特殊设计
        }

        public static void ToG4L()
        {
            Game1.Braver.IsDraw = true;
            Cfg.eLv = ELv.G4L;
            Cfg.eBombType = EBombType.BulletTime;
            Game1.UI.playG4L.Init();
            Game1.ClearMagicColl_All();//炸弹按下时象物Clear,特殊设计
        }

        public static void ToG5()
        {
            Game1.Braver.IsDraw = false;
            Cfg.eLv = ELv.G5;
            Game1.UI.playG5.Init();
            Game1.ClearMagicColl_All();//炸弹按下时象物Clear,特殊设计
        }
    }
}
