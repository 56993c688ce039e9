/*
 * Runs the G2 stage as a chain of flag checks. Each Chk call reads the talk, wave and background
 * states and starts whichever step the previous one has just finished. Scripted talks from
 * play.talk alternate with enemy waves and boss moves from play.wave, and Game1.bg2 layers and
 * play.sound music switch at the same points. Nothing here is timed, so the stage only moves on
 * while Chk keeps being called, and many begin calls are repeated on every call while their
 * condition holds. Once the last boss2 fight path is over, Chk_1 runs the ending and leaves the
 * stage; the demo fast-pass mode starts directly at talk 6.
 */
using RalriNix;

namespace RalriNix._10_Play.G2
{
    public class Play_Ctrl
    {

        //==========================================================================================
        private Play play;
        /// <summary>
        /// Keeps the owning Play so every check can read and drive its talk, wave, sound and
        /// mission-complete members.
        /// </summary>
        public Play_Ctrl(Play _c) { play = _c; }

        //===========================================================================================
        public void Init()
        {
        }

        /// <summary>
        /// The three helper checks run first on every call, before the fast-pass branch is chosen,
        /// so sound pauses, the place name and mission-complete closing follow the flags in both
        /// modes.
        /// </summary>
        public void Chk()
        {
            Chk_TalkStopSound();
            Chk_PlaceName();
            Chk_PlaySound_MissionComplete();
            // Sets AldeRen.BraverPow.IsTracePowHalf once the boss2 fight has begun. Chk_1 clears
            // it again right before the scene jump, so it stays set only for the rest of this
            // stage.
            if (play.wave.GetIsBegin_05_Boss2Fight && !AldeRen.BraverPow.IsTracePowHalf)
                AldeRen.BraverPow.IsTracePowHalf = true;

            if (Cfg.IsEn_DemoFastStagePass)
            {
                // Fast-pass mode skips talks 1 to 5 and the earlier waves, starting at talk 6.
                Chk_GameLvTest();
            }
            else
            {

                //--------------------------------------------
                play.sound.Stop1();

                // These background begins are issued on every call of the normal branch, not only
                // the first.
                Game1.bg2._01_BToTran.SetBegin();
                Game1.bg2._11_漩涡云1.SetBegin();
                Game1.bg2._11_cloudLess.SetBegin();
                Game1.bg2._11_stone.SetBegin();
                Game1.bg2._13_vegetation.SetBegin();

                ////===============================
                play.talk.SetBegin1();
                // When talk 1 has ended, the looping wave music and the first enemy wave start,
                // together with both bg2 enemy layers; eny1 starts on path 1.
                if (play.talk.GetIsLast1)
                {
                    play.sound.PlayWave(true);

                    play.wave.SetBegin_eny0();
                    Game1.bg2._12_eny1.SetBegin();
                    Game1.bg2._12_eny1.SetPath1();
                    Game1.bg2._12_eny2.SetBegin();
                }
                // The end of eny0 wave 01 fades the vortex cloud, the end of eny0 starts eny1, and
                // the end of eny1 moves the eny1 layer onto path 2 and, further down, opens talk
                // 2.
                if (play.wave.GetIsOver_eny0_wave01) Game1.bg2._11_漩涡云1.StartDecreaseAlpha();
                if (play.wave.GetIsOver_eny0) play.wave.SetBegin_eny1();
                if (play.wave.GetIsOver_eny1) Game1.bg2._12_eny1.SetPath2();

                //==========================
                if (Game1.bg2._12_eny2.IsBegin)
                {
                    // While eny2 is active, its boss position is copied from eny1's real position
                    // on whichever path eny1 is on. The null checks skip the copy if that path has
                    // not been built.
                    if (Game1.bg2._12_eny1.GetIsPath1()) { if (Game1.bg2._12_eny1.ctrl.init.path1 != null) { Game1.bg2._12_eny2.SetBossPos(Game1.bg2._12_eny1.RealPos1); } }
                    else if (Game1.bg2._12_eny1.GetIsPath2()) { if (Game1.bg2._12_eny1.ctrl.init.path2 != null) { Game1.bg2._12_eny2.SetBossPos(Game1.bg2._12_eny1.RealPos2); } }
                }

                ////===============================
                if (play.wave.GetIsOver_eny1) play.talk.SetBegin2();
                // Talk 2 ending starts boss 1 and closes both enemy layers; boss 1 being over then
                // opens talk 3.
                if (play.talk.GetIsLast2)
                {
                    play.wave.SetBegin_03_Boss1();

                    Game1.bg2._12_eny1.SetOver2();
                    Game1.bg2._12_eny2.SetOver2();
                }
                if (play.wave.GetIsOver_03_Boss1) play.talk.SetBegin3();

                ////===============================
                if (play.talk.GetIsLast3) play.wave.SetBegin_04_Boss2Appear1();
                if (play.wave.GetIs_04_Boss2Appear1_Reach) play.talk.SetBegin4();

                // Boss2 appears, talks, then retreats while a new enemy wave runs, and appears
                // again when that wave is over. Talks 4, 5 and 6 each open when an appear move
                // reaches its point, for example eny2 ending starts appear 2, whose arrival opens
                // talk 5.
                if (play.talk.GetIsLast4)
                {
                    play.wave.SetOver_04_Boss2Appear1();
                    play.wave.SetBegin_04_Boss2Back1();
                    play.wave.SetBegin_eny2();
                }
                if (play.wave.GetIs_04_Boss2Back1_Reach) play.wave.SetOver_04_Boss2Back1();
                if (play.wave.GetIsOver_eny2) play.wave.SetBegin_04_Boss2Appear2();

                ////===============================
                if (play.wave.GetIs_04_Boss2Appear2_Reach) play.talk.SetBegin5();
                if (play.talk.GetIsLast5)
                {
                    play.wave.SetOver_04_Boss2Appear2();
                    play.wave.SetBegin_04_Boss2Back2();
                }

                if (play.wave.GetIs_04_Boss2Back2_Reach)
                {
                    play.wave.SetOver_04_Boss2Back2();
                    play.wave.SetBegin_eny3();
                }
                if (play.wave.GetIsOver_eny3) play.wave.SetBegin_04_Boss2Appear3();

                ////===============================
                if (play.wave.GetIs_04_Boss2Appear3_Reach) play.talk.SetBegin6();

                if (play.talk.GetIsLast6)
                {
                    // After talk 6 the boss music starts and the boss2 fight begins. The
                    // _02_TranToB completion is checked only inside this block, so the background
                    // swap below happens only while talk 6's last flag still holds.
                    play.sound.PlayBoss(true);
                    play.wave.SetOver_04_Boss2Appear3();
                    play.wave.SetBegin_05_Boss2Fight();

                    Game1.bg2._02_TranToB.SetBegin();

                    if (Game1.bg2._02_TranToB.GetIsOver)
                    {
                        Game1.bg2._03_BToTran.SetBegin();
                        Game1.bg2._11_漩涡云1_2.SetBegin();

                        Game1.bg2._11_cloudLess.SetOver2();
                        Game1.bg2._11_stone.SetOver2();
                        Game1.bg2._13_vegetation.SetOver2();
                    }
                }

                //===============================
                if (Cfg.eDifficulty == AldeRen.EDifficulty._1N || Cfg.eDifficulty == AldeRen.EDifficulty._2H)
                {
                    // Difficulties _1N and _2H finish the fight after path 3, and every other
                    // difficulty continues to path 4L. Once that path is over, Chk_1 runs on each
                    // call.
                    if (play.wave.GetIsOver_05_Boss2Fight_Path3)
                    {
                        Chk_1();
                    }
                }
                else
                {
                    if (play.wave.GetIsOver_05_Boss2Fight_Path4L)
                    {
                        Chk_1();
                    }

                }
            }
        }

        /// <summary>
        /// Begins the crystal layer, and when it arrives talks 7 and 8 play back to back. After
        /// talk 8 the gods-creation wave is aimed at the crystal's real position, the score wave
        /// starts and Game1.SetBraverDisable is called. When gods creation is over a transition
        /// begins, and once that transition is over the scene jumps to G3, or to the main menu when
        /// Cfg.IsEn_Demo_G2ToMainMenu is set.
        /// </summary>
        private void Chk_1()
        {
            play.sound.Stop2();
            Game1.bg2.g2_Crystal.SetBegin();
            if (Game1.bg2.g2_Crystal.IsReach) play.talk.SetBegin7();

            if (play.talk.GetIsLast7) play.talk.SetBegin8();

            if (play.talk.GetIsLast8)
            {
                play.wave._11_GodsCreation.SetDestPos(Game1.bg2.g2_Crystal.RealPos);
                play.wave.SetBegin_11_GodsCreation();
                play.wave.SetBegin_12_Score();

                Game1.SetBraverDisable();
                // IsDrawBraver is the negation of IsFlowerStop, recomputed on each call while talk
                // 8's last flag holds.
                RalriNix._01_Braver.BraverCollChk.IsDrawBraver = !play.wave._11_GodsCreation.IsFlowerStop;
            }
            if (play.wave.GetIsOver_11_GodsCreation) Game1.bg2._04_TranToB.SetBegin();

            if (Game1.bg2._04_TranToB.GetIsOver)
            {
                // Cleared before the jump so the flag raised in Chk does not stay set after
                // leaving G2.
                AldeRen.BraverPow.IsTracePowHalf = false;
                if (!Cfg.IsEn_Demo_G2ToMainMenu)
                    Game1_ElvJump.跳转_G2ToG3();
                else
                    Game1_ElvJump.跳转_G2ToMainMenu();
            }
        }

        /// <summary>
        /// Uses the same difficulty split as Chk, so _1_SetClose is called at the same moment Chk_1
        /// starts running.
        /// </summary>
        private void Chk_PlaySound_MissionComplete()
        {
            if (Cfg.eDifficulty == AldeRen.EDifficulty._1N || Cfg.eDifficulty == AldeRen.EDifficulty._2H)
            {
                if (play.wave.GetIsOver_05_Boss2Fight_Path3)
                {
                    play.ottMissionComplete._1_SetClose();
                }
            }
            else
            {
                if (play.wave.GetIsOver_05_Boss2Fight_Path4L)
                {
                    play.ottMissionComplete._1_SetClose();
                }
            }
        }

        /// <summary>
        /// The G2 place name is drawn on every call once talk 1's last flag holds.
        /// </summary>
        private void Chk_PlaceName()
        {
            if (play.talk.GetIsLast1) Game1.UI.placeName.Draw_G2();
        }

        /// <summary>
        /// While talk k (2 to 6) has begun, talk sound k-1 is stopped, and it is resumed once talk
        /// k reaches its last flag. For example, talk 3 pairs with StopTalk_2 and ResumeTalk_2. If
        /// both flags are set, the resume runs after the stop.
        /// </summary>
        private void Chk_TalkStopSound()
        {
            if (play.talk.GetIsBegin2) play.sound.StopTalk_1();
            if (play.talk.GetIsLast2) play.sound.ResumeTalk_1();

            if (play.talk.GetIsBegin3) play.sound.StopTalk_2();
            if (play.talk.GetIsLast3) play.sound.ResumeTalk_2();

            if (play.talk.GetIsBegin4) play.sound.StopTalk_3();
            if (play.talk.GetIsLast4) play.sound.ResumeTalk_3();

            if (play.talk.GetIsBegin5) play.sound.StopTalk_4();
            if (play.talk.GetIsLast5) play.sound.ResumeTalk_4();

            if (play.talk.GetIsBegin6) play.sound.StopTalk_5();
            if (play.talk.GetIsLast6) play.sound.ResumeTalk_5();
        }

        /// <summary>
        /// Fast-pass copy of the talk 6 and boss2 fight part of Chk, with the same difficulty split
        /// leading into Chk_1.
        /// </summary>
        private void Chk_GameLvTest()
        {
            play.talk.SetBegin6();

            if (play.talk.GetIsLast6)
            {
                play.sound.PlayBoss(true);
                play.wave.SetOver_04_Boss2Appear3();
                play.wave.SetBegin_05_Boss2Fight();

                Game1.bg2._02_TranToB.SetBegin();

                if (Game1.bg2._02_TranToB.GetIsOver)
                {
                    Game1.bg2._03_BToTran.SetBegin();
                    Game1.bg2._11_漩涡云1_2.SetBegin();
                    Game1.bg2._11_cloudLess.SetOver2();
                    Game1.bg2._11_stone.SetOver2();
                    Game1.bg2._13_vegetation.SetOver2();
                }
            }

            //===============================
            if (Cfg.eDifficulty == AldeRen.EDifficulty._1N || Cfg.eDifficulty == AldeRen.EDifficulty._2H)
            {
                if (play.wave.GetIsOver_05_Boss2Fight_Path3)
                {
                    Chk_1();
                }
            }
            else
            {
                if (play.wave.GetIsOver_05_Boss2Fight_Path4L)
                {
                    Chk_1();
                }
            }

        }

    }
}
