/*
 * Drives the G3 stage script one frame at a time. Play.Draw calls Chk, which polls wave, boss and
 * talk flags to decide which next step to start. In normal play the order is talk 1, then music,
 * boss phase P1 and enemy groups Eny00–Eny06, then Eny10–Eny15, then boss phases P2 and P3, and
 * finally the score display once P3's HP is gone. With Cfg.IsEn_DemoFastStagePass it runs only the
 * P3 part. Conditions are re-checked every frame, so a call repeats for as long as its condition
 * holds.
 */
namespace RalriNix._10_Play.G3
{
    using RalriNix;
    using RalriNix._08_UI;
    using RalriNix._08_UI._4Score;
    using AldeRen;

    public class Play_Ctrl : StpBase
    {
        private RalriNix._08_UI._4Score.ScoreEny scoreShow = new ScoreEny();
        private Play play;

        public Play_Ctrl(Play _c)
        {
            this.play = _c;
        }

        public void Chk()
        {
            this.Chk_TalkStopSound();
            this.Chk_PlaceName();
            this.Chk_PlaySound_MissionComplete(); //播放过关的音效

            // The demo fast-pass setting skips music, backgrounds, talk, enemy groups, P1 and P2,
            // and runs only the P3 steps in Chk_GameLvTest.
            if (Cfg.IsEn_DemoFastStagePass)
            {
                this.Chk_GameLvTest();
            }
            else
            {
                this.play.sound.Stop1();

                Game1.bg3.c1.SetBegin();
                Game1.bg3.c2.SetBegin();
                Game1.bg3.c3.SetBegin();
                Game1.bg3.c4.SetBegin();
                Game1.bg3.c5.SetBegin();
                Game1.bg3.c梅.SetBegin();

                this.ChkBraver2闭眼2();

                this.ChkBraver2睁眼1();

                // Music, boss phase P1 and the Eny00–Eny06 chain only run on frames where talk 1
                // reports GetIsLast1.
                this.play.talk.SetBegin1();
                if (this.play.talk.GetIsLast1)
                {
                    this.play.sound.PlayWave(true); //播放波次的音效

                    this.play.wave.SetBegin_Boss1P1();
                    this.Chk_Eny0();
                }

                // Eny10–Eny15 start only after Eny06 is over and ott06 then returns true from its
                // Update.
                if (this.play.wave.GetIsOver_Eny06)
                    if (this.play.wave.ott06.Update(Cfg.ItvPlus))
                        this.Chk_Eny1();

                if (this.play.wave.boss1P1.Is_5_到达中上位置)
                {
                    this.play.wave.SetOver_Boss1P1();
                    this.play.wave.SetBegin_Boss1P2();
                }

                // This is checked every frame while the flag holds, so SetNewHP is called again on
                // each of those frames.
                if (this.play.wave.boss1P2.Is_3_返回到屏幕内)
                    this.play.wave.boss1P2.bossCtrl.SetNewHP(Hp.G3B1_P2到达指定位置后300);

                // P3 is drawn only after P2's HP is zero.
                if (this.play.wave.boss1P2.bossCtrl.IsHp0)
                    this.play.wave.boss1P3.Draw();

                if (this.play.wave.boss1P3.Is_3_返回到屏幕内)
                {
                    this.play.sound.PlayBoss(true); //播放Boss的音效
                    this.play.wave.boss1P3.bossCtrl.SetNewHP(Hp.G3B1_P3到达指定位置后600);
                    // The stage counts as ended only when P3 has both IsHp0 and GetIsSetNewHP.
                    // Chk_PlaySound_MissionComplete tests the same pair.
                    if (this.play.wave.boss1P3.bossCtrl.IsHp0)
                        if (this.play.wave.boss1P3.bossCtrl.GetIsSetNewHP)
                        {
                            this.scoreShow.Draw();
                            this.play.sound.Stop2();
                        }
                }
            }
        }

        private void ChkBraver2闭眼2()
        {
            // The 闭眼 effect is drawn at the active boss: at P1 while only P1 has begun, and at P2
            // while P1 and P2 have begun, P3 has not, and P2's init.c still has HP.
            if (this.play.wave.GetIsBegin_Boss1P1 && !this.play.wave.GetIsBegin_Boss1P2 && !this.play.wave.GetIsBegin_Boss1P3)
            {
                this.play.wave.braver2闭眼.Draw(this.play.wave.boss1P1.RealPos);
            }
            else if (this.play.wave.GetIsBegin_Boss1P1 && this.play.wave.GetIsBegin_Boss1P2 && !this.play.wave.GetIsBegin_Boss1P3)
            {
                if (!this.play.wave.boss1P2.bossCtrl.ctrl.init.c.IsHp0)
                {
                    this.play.wave.braver2闭眼.Draw(this.play.wave.boss1P2.bossCtrl.ctrl.init.c.RealPos);
                }
            }

            // This is a separate check, not an else branch. Once P2's init.c is at zero HP and
            // P3's is not, the effect is drawn at P3.
            if (this.play.wave.boss1P2.bossCtrl.ctrl.init.c.IsHp0 && !this.play.wave.boss1P3.bossCtrl.ctrl.init.c.IsHp0)
                this.play.wave.braver2闭眼.Draw(this.play.wave.boss1P3.bossCtrl.ctrl.init.c.RealPos);
        }

        private void ChkBraver2睁眼1()
        {
            if (this.play.wave.boss1P3.bossCtrl.ctrl.init.c.IsHp0)
            {
                this.play.wave.braver2睁眼.Draw(this.play, this.play.wave.boss1P3.bossCtrl.ctrl.init.c.RealPos, Game1.Braver.PReal);
            }
        }

        private void Chk_Eny0()
        {
            // SetBegin_Eny00 is called on every frame this method runs. Each later group starts
            // once the group before it is over and that group's ott timer returns true. For
            // example, Eny03 waits for Eny02 to be over and for ott02.Update(Cfg.ItvPlus).
            this.play.wave.SetBegin_Eny00();
            if (this.play.wave.GetIsOver_Eny00) this.play.wave.SetBegin_Eny01();

            if (this.play.wave.GetIsOver_Eny01)
                if (this.play.wave.ott01.Update(Cfg.ItvPlus)) this.play.wave.SetBegin_Eny02();

            if (this.play.wave.GetIsOver_Eny02)
                if (this.play.wave.ott02.Update(Cfg.ItvPlus)) this.play.wave.SetBegin_Eny03();

            if (this.play.wave.GetIsOver_Eny03)
                if (this.play.wave.ott03.Update(Cfg.ItvPlus)) this.play.wave.SetBegin_Eny04();

            if (this.play.wave.GetIsOver_Eny04)
                if (this.play.wave.ott04.Update(Cfg.ItvPlus)) this.play.wave.SetBegin_Eny05();

            if (this.play.wave.GetIsOver_Eny05)
                if (this.play.wave.ott05.Update(Cfg.ItvPlus)) this.play.wave.SetBegin_Eny06();
        }

        private void Chk_Eny1()
        {
            // On _3L, Eny10 starts at once. On _2H and _1N it waits until P1 reports Is_4_离开右上位置.
            switch (Cfg.eDifficulty)
            {
                case EDifficulty._3L:
                    this.play.wave.SetBegin_Eny10();
                    break;

                case EDifficulty._2H:
                    if (this.play.wave.boss1P1.Is_4_离开右上位置) this.play.wave.SetBegin_Eny10();
                    break;

                case EDifficulty._1N:
                    if (this.play.wave.boss1P1.Is_4_离开右上位置) this.play.wave.SetBegin_Eny10();
                    break;
            }

            if (this.play.wave.GetIsOver_Eny10)
                if (this.play.wave.ott10.Update(Cfg.ItvPlus)) this.play.wave.SetBegin_Eny11();

            if (this.play.wave.GetIsOver_Eny11)
                if (this.play.wave.ott11.Update(Cfg.ItvPlus)) this.play.wave.SetBegin_Eny12();

            if (this.play.wave.GetIsOver_Eny12)
                if (this.play.wave.ott12.Update(Cfg.ItvPlus)) this.play.wave.SetBegin_Eny13();

            if (this.play.wave.GetIsOver_Eny13)
                if (this.play.wave.ott13.Update(Cfg.ItvPlus)) this.play.wave.SetBegin_Eny14();

            if (this.play.wave.GetIsOver_Eny14)
                if (this.play.wave.ott14.Update(Cfg.ItvPlus)) this.play.wave.SetBegin_Eny15();
        }

        private void Chk_PlaySound_MissionComplete()
        {
            // This uses the same P3 end condition as the score display, so _1_SetClose is
            // requested on every frame after the stage counts as ended.
            if (this.play.wave.boss1P3.bossCtrl.IsHp0)
                if (this.play.wave.boss1P3.bossCtrl.GetIsSetNewHP)
                    this.play.ottMissionComplete._1_SetClose(); //播放过关的音效
        }

        private void Chk_PlaceName()
        {
            if (this.play.talk.GetIsLast1) Game1.UI.placeName.Draw_G3();
        }

        /// <summary>
        /// Talk segments 2 to 5 map to talk sounds 1 to 4. A segment's begin flag stops its sound,
        /// and its last flag resumes it.
        /// </summary>
        private void Chk_TalkStopSound()
        {
            //停止说话
            if (this.play.talk.GetIsBegin2) this.play.sound.StopTalk_1();
            //还原说话
            if (this.play.talk.GetIsLast2) this.play.sound.ResumeTalk_1();
            //停止说话
            if (this.play.talk.GetIsBegin3) this.play.sound.StopTalk_2();
            //还原说话
            if (this.play.talk.GetIsLast3) this.play.sound.ResumeTalk_2();
            //停止说话
            if (this.play.talk.GetIsBegin4) this.play.sound.StopTalk_3();
            //还原说话
            if (this.play.talk.GetIsLast4) this.play.sound.ResumeTalk_3();
            //停止说话
            if (this.play.talk.GetIsBegin5) this.play.sound.StopTalk_4();
            //还原说话
            if (this.play.talk.GetIsLast5) this.play.sound.ResumeTalk_4();
        }

        public void Init()
        {
            this.scoreShow.Init();
        }
        private void Chk_GameLvTest()
        {
            this.ChkBraver2闭眼2();
            this.ChkBraver2睁眼1();

            // Unlike the normal path, P3 is drawn here without waiting for P2's HP to reach zero.
            this.play.wave.boss1P3.Draw();

            if (this.play.wave.boss1P3.Is_3_返回到屏幕内)
            {
                this.play.sound.PlayBoss(true); //播放Boss的音效
                this.play.wave.boss1P3.bossCtrl.SetNewHP(Hp.G3B1_P3到达指定位置后600);
                if (this.play.wave.boss1P3.bossCtrl.IsHp0)
                    if (this.play.wave.boss1P3.bossCtrl.GetIsSetNewHP)
                    {
                        this.scoreShow.Draw();
                        this.play.sound.Stop2();
                    }
            }
        }

    }
}
