/*
 * Drives the first stage's script as a chain of polled flags. Chk runs the talk-sound and
 * place-name checks first. It then walks from the intro cutscene through the enemy waves, the boss
 * entrance dialogues, the boss fight and the ending fade, with each step started once play.wave,
 * play.talk or a Game1.bg1 animation reports the previous one over. All state is shared through
 * the Play instance given to the constructor and the static Game1 and Cfg objects. When
 * Cfg.IsEn_DemoFastStagePass is set, Chk jumps straight to the boss fight and ending through
 * Chk_GameLvTest.
 */
using AldeRen;

namespace RalriNix._10_Play.G1
{
    /// <summary>
    /// 行动总管
    /// </summary>
    public class Play_Ctrl : StpBase
    {
        /// <summary>
        /// Parent Play instance; wave, talk, sound and ottMissionComplete are all reached through
        /// it.
        /// </summary>
        Play play;
        //龙推进时间
        float fTimeDragon;
        /// <summary>
        /// Gap between dragon layer starts in fTimeDragon units: the layer at position n (from
        /// zero) starts once fTimeDragon exceeds n × 1.23, e.g. dragon_03 after 2.46 and dragon_31
        /// after 25.83.
        /// </summary>
        const float fTimeDragonPrm = 1.23f;
        #region 背景OTT时间
        OTT ott_bg_eny1To2 = new OTT(0.6f);
        OTT ott_bg_eny2To3 = new OTT(0.6f);
        OTT ott_bg_eny3To4 = new OTT(0.6f);
        #endregion

        public Play_Ctrl(Play _play)
        {
            //引用Mother实例
            play = _play;
        }

        public void Init()
        {
            // Resetting to zero makes the dragon layers start again from dragon_01 on the next
            // battle.
            fTimeDragon = 0;
            Init_BGOTT();
        }

        private void Init_BGOTT()
        {
            ott_bg_eny1To2.Init();
            ott_bg_eny2To3.Init();
            ott_bg_eny3To4.Init();
        }

        public void Chk()
        {
            // These three checks run before the debug return, so they apply in both normal and
            // fast-pass modes.
            Chk_TalkStopSound();
            Chk_PlaceName();
            Chk_PlaySound_MissionComplete();

            //用于调试第一关
            if (Cfg.IsEn_DemoFastStagePass)
            {
                Chk_GameLvTest();
                return;
            }

            // Runs on every normal pass, before any stage step is checked.
            play.sound.Stop1();

            #region 进入战斗之前
            //过场
            play.wave.SetBegin_01_过场();
            // The cutscene begin is requested on every pass; once it is over, it is closed, the
            // first dialogue starts and Braver becomes drawn.
            if (play.wave.GetIsOver_01_过场)
            {
                play.wave.SetOver_01_过场();
                play.talk.SetBegin1();
                Game1.Braver.IsDraw = true;
            }
            #endregion

            #region 战斗开始
            // Stays true on every pass after the first dialogue ends, so PlayWave is called
            // repeatedly (its isPlayWave flag stops restarts) and Chk_Bg1 keeps advancing the
            // dragon timer.
            if (play.talk.GetIsLast1)
            {
                //播放战斗音乐
                play.sound.PlayWave(true);
                play.wave.SetBegin_02_eny1();
                //检查各背景动画
                Chk_Bg1();
            }
            #region 过场换背景
            // When the first wave ends, fade to black; while black, the Arrow and Gear layers are
            // swapped out for the 3D background and two cloud layers, and a fade back in starts.
            if (play.wave.GetIsOver_02_eny1)
                Game1.bg1._01_2_透明To黑.SetBegin();
            if (Game1.bg1._01_2_透明To黑.GetIsOver)
            {
                Game1.bg1._01_2_透明To黑.SetOver();
                Game1.bg1._01_3_黑To透明.SetBegin();
                Game1.bg1._06_Arrow.SetOver();
                Game1.bg1._06_Gear.SetOver();
                Game1.bg1._82_3DBg.SetBegin();
                Game1.bg1._09_左下右上云.SetBegin();
                Game1.bg1._11_底层淡云.SetBegin();
            }
            // Only after the fade back in does the first boss entrance begin; the same flag also
            // triggers the second place name in Chk_PlaceName.
            if (Game1.bg1._01_3_黑To透明.GetIsOver)
            {
                Game1.bg1._01_3_黑To透明.SetOver();
                play.wave.SetBegin_04_Boss1Appear1();
            }
            #endregion
            #endregion

            #region BOSS1出场
            if (play.wave.GetIsOver_04_Boss1Appear1)
                play.talk.SetBegin2();
            // Ending the second dialogue closes the entrance and sends the boss back, after which
            // waves eny2, eny3, eny4, the alert and the second entrance follow one another.
            if (play.talk.GetIsLast2)
            {
                play.wave.SetOver_04_Boss1Appear1();
                play.wave.SetBegin_04_Boss1Appear1ToBack();
            }
            if (play.wave.GetIsOver_04_Boss1Appear1ToBack)
            {
                play.wave.SetOver_04_Boss1Appear1ToBack();
                play.wave.SetBegin_02_eny2();
            }
            if (play.wave.GetIsOver_02_eny2)
                play.wave.SetBegin_02_eny3();
            if (play.wave.GetIsOver_02_eny3)
                play.wave.SetBegin_02_eny4();
            if (play.wave.GetIsOver_02_eny4)
                play.wave.SetBegin_041_Alert();
            if (play.wave.GetIsOver_041_Alert)
                play.wave.SetBegin_04_Boss1Appear2();
            if (play.wave.GetIsOver_04_Boss1Appear2)
                play.talk.SetBegin3();
            // Ending the third dialogue starts the boss fight and its music, which PlayBoss starts
            // only once.
            if (play.talk.GetIsLast3)
            {
                play.wave.SetOver_04_Boss1Appear2();
                play.wave.SetBegin_05_Boss1Fight();
                //播放Boss音乐
                play.sound.PlayBoss(true);
            }
            #endregion

            #region 战斗结束
            // The fade-in and background swap are nested, so they only happen on a pass where
            // Path1 is still reported and the fade to black is already over.
            if (play.wave.GetHp0_05_Boss1Fight_Path1)
            {
                Game1.bg1._01_4_透明To黑.SetBegin();
                if (Game1.bg1._01_4_透明To黑.GetIsOver)
                {
                    Game1.bg1._01_5_黑To透明.SetBegin();
                    Game1.bg1._82_3DBg.SetOver();
                    Game1.bg1._09_左下右上云.SetOver();
                    Game1.bg1._11_底层淡云.SetOver();
                    Game1.bg1._81_Gear.SetBegin();
                }
            }
            // Path3 is acknowledged as soon as it is reported.
            if (play.wave.GetHp0_05_Boss1Fight_Path3)
                play.wave.SetHp0_05_Boss1Fight_Path3();
            // For Path4, _1N and _2H acknowledge both Path3 and Path4, _3L only Path4; any other
            // difficulty value reaches neither branch.
            if (play.wave.GetHp0_05_Boss1Fight_Path4)
            {
                //简单 或 普通
                if (Cfg.eDifficulty == EDifficulty._1N || Cfg.eDifficulty == EDifficulty._2H)
                {
                    play.wave.SetHp0_05_Boss1Fight_Path3();
                    play.wave.SetHp0_05_Boss1Fight_Path4();
                }
                //困难
                else if (Cfg.eDifficulty == EDifficulty._3L)
                {
                    play.wave.SetHp0_05_Boss1Fight_Path4();
                }
            }
            //所有音乐关闭
            if (play.wave.GetIsOver_05_Boss1Fight)
            {
                // Stop2 and the 06_End begin are called on every pass while the boss fight reports
                // over.
                play.sound.Stop2();
                play.wave.SetBegin_06_End();

                Game1.bg1._83_TearsOfLuna_Slow.SetBegin();
            }

            //结束动画
            if (play.wave.GetIsOver_06_End)
                Game1.bg1._01_99_透明To黑.SetBegin();
            // The final fade closes 06_End, stops the Luna and Gear layers and jumps to stage G2.
            if (Game1.bg1._01_99_透明To黑.GetIsOver)
            {
                play.wave.SetOver_06_End();
                Game1.bg1._83_TearsOfLuna_Slow.SetOver();
                Game1.bg1._81_Gear.SetOver();
                Game1_ElvJump.跳转_G1ToG2();
            }
            #endregion
        }

        /// <summary>
        /// 检查背景动画
        /// </summary>
        private void Chk_Bg1()
        {
            // The opening fade and the Arrow and Gear layers are requested on every call,
            // alongside the timed dragon layers.
            Game1.bg1._01_1_黑To透明.SetBegin();
            Game1.bg1._06_Arrow.SetBegin();
            Game1.bg1._06_Gear.SetBegin();

            // Dividing by Res.W makes a smaller Res.W reach each threshold in fewer calls; e.g.
            // Res.W 0.5 doubles the step compared with 1.
            fTimeDragon += Cfg.ItvPlus / Res.W;
            if (fTimeDragon > 0) Game1.bg1._04_dragon_01.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm) Game1.bg1._04_dragon_02.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm * 2) Game1.bg1._04_dragon_03.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm * 3) Game1.bg1._04_dragon_04.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm * 4) Game1.bg1._04_dragon_05.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm * 5) Game1.bg1._04_dragon_06.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm * 6) Game1.bg1._04_dragon_07.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm * 7) Game1.bg1._04_dragon_08.SetBegin();
            // The condition holds only when Res.W is exactly 0.6, 0.75 or 1, so at any other Res.W
            // dragon_09 never starts; the same applies to dragon_29 below.
            if (!(Res.W != 0.6f && Res.W != 0.75f) || Res.W == 1)
                if (fTimeDragon > 0 + fTimeDragonPrm * 8) Game1.bg1._04_dragon_09.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm * 9) Game1.bg1._04_dragon_10.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm * 10) Game1.bg1._04_dragon_11.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm * 11) Game1.bg1._04_dragon_21.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm * 12) Game1.bg1._04_dragon_22.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm * 13) Game1.bg1._04_dragon_23.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm * 14) Game1.bg1._04_dragon_24.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm * 15) Game1.bg1._04_dragon_25.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm * 16) Game1.bg1._04_dragon_26.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm * 17) Game1.bg1._04_dragon_27.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm * 18) Game1.bg1._04_dragon_28.SetBegin();
            if (!(Res.W != 0.6f && Res.W != 0.75f) || Res.W == 1)
                if (fTimeDragon > 0 + fTimeDragonPrm * 19) Game1.bg1._04_dragon_29.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm * 20) Game1.bg1._04_dragon_30.SetBegin();
            if (fTimeDragon > 0 + fTimeDragonPrm * 21) Game1.bg1._04_dragon_31.SetBegin();
            // These two layers follow the wave flags instead of the dragon timer.
            if (play.wave.GetIsEny1WaveED_1) Game1.bg1._04_eny2.SetBegin();
            if (play.wave.GetIsEny1WaveED_2) Game1.bg1._04_eny3.SetBegin();
        }

        //有个奇怪的Bug，会反复调用Game1.exe.PlaySound_DemoMissionCompleteCount()，所以增加一个ott
        private void Chk_PlaySound_MissionComplete()
        {
            // Closes the ottMissionComplete timer on every pass once the boss fight is over.
            if (play.wave.GetIsOver_05_Boss1Fight)
                play.ottMissionComplete._1_SetClose();
        }

        private void Chk_PlaceName()
        {
            // The first place name shows once the first dialogue has ended, and the second once
            // the fade after wave eny1 is over.
            if (play.talk.GetIsLast1)
                Game1.UI.placeName.Draw_G1_1();
            if (Game1.bg1._01_3_黑To透明.GetIsOver)
                Game1.UI.placeName.Draw_G1_2();
        }

        private void Chk_TalkStopSound()
        {
            // Talks 2 to 5 each pause one talk track when they begin and resume it when they reach
            // their last page; talks 1 and 6 do neither.
            if (play.talk.GetIsBegin2) play.sound.StopTalk_1();
            if (play.talk.GetIsLast2) play.sound.ResumeTalk_1();
            if (play.talk.GetIsBegin3) play.sound.StopTalk_2();
            if (play.talk.GetIsLast3) play.sound.ResumeTalk_2();
            if (play.talk.GetIsBegin4) play.sound.StopTalk_3();
            if (play.talk.GetIsLast4) play.sound.ResumeTalk_3();
            if (play.talk.GetIsBegin5) play.sound.StopTalk_4();
            if (play.talk.GetIsLast5) play.sound.ResumeTalk_4();
        }

        /// <summary>
        /// Forces Braver drawn, the boss fight and boss music on every pass, then repeats the
        /// end-of-battle part of Chk, so changes to the ending must be made in both places.
        /// </summary>
        private void Chk_GameLvTest()
        {
            //进入战斗状态
            Game1.Braver.IsDraw = true;
            //战斗
            play.wave.SetBegin_05_Boss1Fight();
            //播放Boss音乐
            play.sound.PlayBoss(true);
            if (play.wave.GetHp0_05_Boss1Fight_Path1)
            {
                Game1.bg1._01_4_透明To黑.SetBegin();
                if (Game1.bg1._01_4_透明To黑.GetIsOver)
                {
                    Game1.bg1._01_5_黑To透明.SetBegin();
                    Game1.bg1._82_3DBg.SetOver();
                    Game1.bg1._09_左下右上云.SetOver();
                    Game1.bg1._11_底层淡云.SetOver();
                    Game1.bg1._81_Gear.SetBegin();
                }
            }
            if (play.wave.GetHp0_05_Boss1Fight_Path3)
                play.wave.SetHp0_05_Boss1Fight_Path3();
            if (play.wave.GetHp0_05_Boss1Fight_Path4)
            {
                //简单 或 普通
                if (Cfg.eDifficulty == EDifficulty._1N || Cfg.eDifficulty == EDifficulty._2H)
                {
                    play.wave.SetHp0_05_Boss1Fight_Path3();
                    play.wave.SetHp0_05_Boss1Fight_Path4();
                }
                //困难
                else if (Cfg.eDifficulty == EDifficulty._3L)
                {
                    play.wave.SetHp0_05_Boss1Fight_Path4();
                }
            }
            //所有音乐关闭
            if (play.wave.GetIsOver_05_Boss1Fight)
            {
                play.sound.Stop2();
                play.wave.SetBegin_06_End();

                Game1.bg1._83_TearsOfLuna_Slow.SetBegin();
            }

            //结束动画
            if (play.wave.GetIsOver_06_End)
                Game1.bg1._01_99_透明To黑.SetBegin();
            if (Game1.bg1._01_99_透明To黑.GetIsOver)
            {
                play.wave.SetOver_06_End();
                Game1.bg1._83_TearsOfLuna_Slow.SetOver();
                Game1.bg1._81_Gear.SetOver();
                Game1_ElvJump.跳转_G1ToG2();
            }
        }
    }
}
