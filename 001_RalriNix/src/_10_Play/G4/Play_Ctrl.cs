/*
 * Drives stage 4 on each call of Chk: it draws the background, advances the enemy wave sequence,
 * pauses or resumes sound around dialogue, draws the place name and calls the mission-complete
 * close once boss 2 is beaten. This class keeps no stage state of its own; it reads flags from the
 * wave, talk and sound parts of the shared Play object and sets the next stage, so every step is
 * re-checked on each call rather than run once. Stages chain: a stage is begun once the one before
 * it reports over. Dialogue segments 2 to 5 pause and resume sound tracks 1 to 4. The ending
 * branch picks the next scene from the play type and difficulty.
 */
using RalriNix._10_Play.G4;


namespace RalriNix._10_Play.G4
{
    public class Play_Ctrl : StpBase
    {
        Play play;          //游戏关卡的结构体。调用当前游戏情况
        Play_Ctrl_Bg bg;    //每关卡背景的绘图

        /// <summary>
        /// Keeps the shared Play instance and gives the same instance to the background drawer, so
        /// both read one stage state.
        /// </summary>
        public Play_Ctrl(Play _play)
        {
            play = _play;
            this.bg = new Play_Ctrl_Bg(_play);
        }

        /// <summary>
        /// Nothing to reset: the only state here is the two references set in the constructor.
        /// </summary>
        public void Init() { }

        //● 读键操作等其他
        public void Chk()
        {
            //● 架起背景
            this.bg.Draw();
            
            //● 敌人的设置
            this.Chk_Eny();

            //● 对话状态设置
            Chk_TalkStopSound();

            //● 地名的显示
            this.Chk_PlaceName();

            //● 演出结束，停播音乐、显示Mission Complete!
            this.Chk_PlaySound_MissionComplete();
        }//Chk END


        //■ 敌人的设置
        private void Chk_Eny()
        {
            //判断敌人出场的条件
            if (!Game1.bg4.GetIsTopPtcOver) return;

            // With the demo fast-pass setting, every earlier wave is skipped and the boss 2 fight
            // is begun directly.
            if (Cfg.IsEn_DemoFastStagePass)
            {
                this.Chk_GameLvTest();
            }
            else
            {
                // These calls repeat on every frame once the intro is over; the begin setters only
                // set a flag to true, so repeating them changes nothing on the wave side.
                play.sound.Stop1();
                play.sound.PlayWave(true);

                //BOSS1P1 开始。
                play.wave.SetBegin_01_Boss1P1();
                // Each line begins the next stage when the previous one reports done; begun stages
                // are not switched off here, so their flags stay true and the wave controller
                // keeps drawing them.
                if (play.wave.GetIsMagicBegin_1) play.wave.SetBegin_02_magic1();    //防止boss留下子弹，把子弹消除后，加入magic1
                if (play.wave.GetIsBoss1Over) play.wave.SetBegin_03_magic2();
                if (play.wave.GetIsOver_03_magic2) play.wave.SetBegin_04_eny2();
                if (play.wave.GetIsOver_04_eny2) play.wave.SetBegin_04_eny2_magic();
                if (play.wave.GetIsOver_04_eny2_magic) play.wave.SetBegin_04_eny3();

                //BOSS2出场 开始。
                if (play.wave.GetIsOver_04_eny3) play.wave.SetBegin_05_boss2Appear();
                // Dialogue 1 starts once boss 2 reaches the first point of its entry path; the
                // talk state, not the wave, decides when the fight begins.
                if (play.wave.GetIsReach_05_boss2Appear) play.talk.SetBegin1();
                // When dialogue 1 reaches its last line, the entry stage is switched off (the only
                // stage this class ends) and the fight is begun; boss music starts only on frames
                // where the fight reports its step or arrow flag at 1.
                if (play.talk.GetIsLast1)
                {
                    play.wave.SetOver_05_boss2Appear();
                    play.wave.SetBegin_06_boss2Fight();
                    if (play.wave.GetIsBegin_06_boss2Fight_Is浮游炮就位)
                        play.sound.PlayBoss(true);
                }

                //BOSS2战斗 开始。
                if (play.wave.GetIsBegin_06_boss2Fight)
                    if (play.wave.GetIsOver_06_boss2Fight) this.Chk_Eny_Boss2OverLogic();
            }
        }

        //boss2 over
        private void Chk_Eny_Boss2OverLogic()
        {
            // Runs on every frame once boss 2's HP is zero. Arcade on normal or hard, and chapter
            // select, stop the second sound track; arcade on any other difficulty leaves it
            // playing.
            if (Cfg.ePlayType == AldeRen.EPlayType._1Arc)
            {
                if      (Cfg.eDifficulty == AldeRen.EDifficulty._1N
                      || Cfg.eDifficulty == AldeRen.EDifficulty._2H)
                    play.sound.Stop2();
                else
                { }
            }
            else if (Cfg.ePlayType == AldeRen.EPlayType._2ChapterSel)
                play.sound.Stop2();

            // Begins the ending display, dialogue 2 and the _99_TranToB_G4 step, repeated on each
            // frame like the other begin calls.
            play.wave.SetBegin_27_End();
            play.talk.SetBegin2();   //操作了BG.SetBegin_End();后
            Game1.bg4._99_TranToB_G4.SetBegin();
            // The scene jump waits for both the _99_TranToB_G4 step to be over and dialogue 2 to
            // reach its last line.
            if (Game1.bg4._99_TranToB_G4.GetIsOver)
                if (play.talk.GetIsLast2)
                {
                    // Arcade on normal or hard goes to the ending; arcade on any other difficulty
                    // plays dialogue 3 first and then jumps to the lunatic stage 4; chapter select
                    // goes to the ending; any other play type jumps nowhere.
                    if (Cfg.ePlayType == AldeRen.EPlayType._1Arc)
                    {
                        if      (Cfg.eDifficulty == AldeRen.EDifficulty._1N
                              || Cfg.eDifficulty == AldeRen.EDifficulty._2H)
                            Game1_ElvJump.跳转_G4ToEnding1_Arc_Normal_Hard();
                        else
                        {
                            play.talk.SetBegin3();
                            if (play.talk.GetIsLast3)
                                Game1_ElvJump.跳转_G4ToG4L_Arc_Lunatic();
                        }
                    }
                    else if (Cfg.ePlayType == AldeRen.EPlayType._2ChapterSel)
                        Game1_ElvJump.跳转_G4ToEnding1_Arc_Normal_Hard();     //通常、ハード時は自由プレイ以外飛ばない
                }

        }

        //Mission Complete! open/close
        private void Chk_PlaySound_MissionComplete()
        {
            // Checked every frame, so the close call repeats for as long as the fight reports HP
            // zero.
            if (play.wave.GetIsOver_06_boss2Fight) play.ottMissionComplete._1_SetClose();
        }

        //关卡标题
        private void Chk_PlaceName()
        {
            // Place name 1 is drawn every frame; name 2 is drawn as well once the 3D background
            // has begun.
            Game1.UI.placeName.Draw_G4_1();
            if (Game1.bg4._50_3DBg.IsBegin)
                Game1.UI.placeName.Draw_G4_2();
        }

        //stg4 对话开始时停止播音乐和语音；对话结束时，继续播放
        private void Chk_TalkStopSound()
        {
            //음악정지
            if (play.talk.GetIsBegin2) play.sound.StopTalk_1();
            //음악재생
            if (play.talk.GetIsLast2) play.sound.ResumeTalk_1();
            //음악정지
            if (play.talk.GetIsBegin3) play.sound.StopTalk_2();
            //음악재생
            if (play.talk.GetIsLast3) play.sound.ResumeTalk_2();
            //음악정지
            if (play.talk.GetIsBegin4) play.sound.StopTalk_3();
            //음악재생
            if (play.talk.GetIsLast4) play.sound.ResumeTalk_3();
            //음악정지
            if (play.talk.GetIsBegin5) play.sound.StopTalk_4();
            //음악재생
            if (play.talk.GetIsLast5) play.sound.ResumeTalk_4();
        }

        /// <summary>
        /// Fast-pass path: begins the boss 2 fight on each call, starts boss music while the fight
        /// reports its step or arrow flag at 1, and hands over to the boss 2 ending logic once the
        /// fight reports HP zero.
        /// </summary>
        private void Chk_GameLvTest()
        {
            if (play.wave.GetIsBegin_06_boss2Fight_Is浮游炮就位)
                play.sound.PlayBoss(true);

            play.wave.SetBegin_06_boss2Fight();
            if (play.wave.GetIsBegin_06_boss2Fight)
                if (play.wave.GetIsOver_06_boss2Fight) this.Chk_Eny_Boss2OverLogic();
        }
    }
}
