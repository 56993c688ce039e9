/*
 * Plays the stage ending as seven chained steps: a mission-complete caption with the score tally,
 * then three talks, each followed by a TimeCompress effect. Draw tests the step flags in order,
 * and a flag set partway through a frame lets the next step begin in that same frame. Each talk
 * runs two paths on every frame: a mouse path, which also draws the speaker icons, and a keyboard
 * path driven by timers and the J key. The first two effects call into play.wave when they finish,
 * and IsOver turns true once the third reports over.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace RalriNix
{
    namespace _10_Play.G1.Wave._04_Ending
    {
        public class Ending : _08_UI.TalkBase
        {
            /// <summary>
            /// Kept so that play.wave can be called when tc1 and tc2 finish.
            /// </summary>
            private Play play;
            /// <summary>
            /// Step flags: step N runs while step N-1's flag is set and its own flag is not; Init
            /// clears them all.
            /// </summary>
            public bool step1_Over;
            public bool step2_Over;
            public bool step3_Over;
            public bool step4_Over;
            public bool step5_Over;
            public bool step6_Over;
            public bool step7_Over;
            /// <summary>
            /// An edge latch for the J key, shared by all three talks. While it is true, J must
            /// first be seen up before a press counts, and each counted press sets it again, so
            /// holding J moves on only one line. Init sets it true so that a J already held on
            /// entry skips nothing.
            /// </summary>
            private bool isFirstRun_ForTalk;



            public bool IsOver
            {
                get { return this.step7_Over; }
            }




            _00_Hlp.Effect2D.DrawString_Pic_UpToCenter pic = new _00_Hlp.Effect2D.DrawString_Pic_UpToCenter();
            _08_UI._4Score.ScoreEny scoreShow = new _08_UI._4Score.ScoreEny();
            /// <summary>
            /// Built with Cfg.Delay_Talk; for the current eLang, m4, m5 and m6 give the line texts
            /// and positions of talk1, talk2 and talk3, indexed by line.
            /// </summary>
            AldeRen.Talk.G1.Ctrl txt = new AldeRen.Talk.G1.Ctrl(Cfg.Delay_Talk);
            _08_UI.Talk talk1 = new _08_UI.Talk();
            /// <summary>
            /// One timer per talk1 line, updated only while its line is current, so each timer
            /// starts counting when its line comes up.
            /// </summary>
            AldeRen.OTT ottTalk1_0 = new AldeRen.OTT(1.2f);
            AldeRen.OTT ottTalk1_1 = new AldeRen.OTT(1.2f);
            AldeRen.OTT ottTalk1_2 = new AldeRen.OTT(1.2f);
            AldeRen.OTT ottTalk1_3 = new AldeRen.OTT(1.2f);
            AldeRen.OTT ottTalk1_4 = new AldeRen.OTT(1.2f);
            _08_UI.Talk talk2 = new _08_UI.Talk();
            /// <summary>
            /// talk2 and talk3 each drive all their lines from this single timer.
            /// </summary>
            AldeRen.OTT ottTalk2 = new AldeRen.OTT(2.8f);
            _08_UI.Talk talk3 = new _08_UI.Talk();
            AldeRen.OTT ottTalk3 = new AldeRen.OTT(2.8f);

            AldeRen.Talk.MIcon_RD icon妹1 = new AldeRen.Talk.MIcon_RD(AldeRen.EIconType.妹);
            AldeRen.Talk.MIcon_LD icon姐1 = new AldeRen.Talk.MIcon_LD(AldeRen.EIconType.姐);
            AldeRen.Talk.MIcon_RD icon妹2 = new AldeRen.Talk.MIcon_RD(AldeRen.EIconType.妹);
            AldeRen.Talk.MIcon_RD icon妹3 = new AldeRen.Talk.MIcon_RD(AldeRen.EIconType.妹);

            /// <summary>
            /// tc1 runs at _pL after talk1, tc2 at _pR after talk2, and tc3 at the player's PReal
            /// after talk3.
            /// </summary>
            public _00_Hlp.Effect2D.TimeCompress tc1 = new _00_Hlp.Effect2D.TimeCompress();
            public _00_Hlp.Effect2D.TimeCompress tc2 = new _00_Hlp.Effect2D.TimeCompress();
            public _00_Hlp.Effect2D.TimeCompress tc3 = new _00_Hlp.Effect2D.TimeCompress();

            public Ending(Play _ctrl)
            {
                this.play = _ctrl;
            }
            /// <summary>
            /// Must run before the first Draw; calling it again restarts the ending from step 1,
            /// with every timer, talk and effect re-initialised.
            /// </summary>
            public void Init()
            {
                this.isFirstRun_ForTalk = true;

                this.txt.Init();
                this.pic.Init();
                this.scoreShow.Init();
                this.talk1.Init();
                this.ottTalk1_0.Init();
                this.ottTalk1_1.Init();
                this.ottTalk1_2.Init();
                this.ottTalk1_3.Init();
                this.ottTalk1_4.Init();
                this.talk2.Init();
                this.ottTalk2.Init();
                this.talk3.Init();
                this.ottTalk3.Init();

                this.icon妹1.Init();
                this.icon姐1.Init();
                this.icon妹2.Init();
                this.icon妹3.Init();

                this.tc1.Init();
                this.tc2.Init();
                this.tc3.Init();

                this.step1_Over = false;
                this.step2_Over = false;
                this.step3_Over = false;
                this.step4_Over = false;
                this.step5_Over = false;
                this.step6_Over = false;
                this.step7_Over = false;
            }




            public void Draw(Vector2 _pL, Vector2 _pR)
            {
                // Runs on every frame, even after later steps begin, and rewrites step1_Over from
                // scoreShow.IsOver each time.
                this.Step_1_Cplt();
                if (this.step1_Over && !this.step2_Over)
                {
                    this.DrawSub_Step2_Talk1();
                    this.DrawSub_Step2_Talk1_Keyboard();
                }
                // SetOver_05_Boss1Fight_Path6_1 is called only in the frame tc1 ends, because
                // step3_Over, set on the next line, then closes this block.
                if (this.step2_Over && !this.step3_Over)
                {
                    this.tc1.Draw(_pL, true);
                    if (this.tc1.IsOver) this.play.wave.SetOver_05_Boss1Fight_Path6_1();
                    this.step3_Over = this.tc1.IsOver;
                }
                if (this.step3_Over && !this.step4_Over)
                {
                    this.DrawSub_Step4_Talk2();
                    this.DrawSub_Step4_Talk2_Keyboard();
                }
                // Same pattern for tc2, which calls SetOver_05_Boss1Fight_Path6_2 in one frame
                // only.
                if (this.step4_Over && !this.step5_Over)
                {
                    this.tc2.Draw(_pR, true);
                    if (this.tc2.IsOver) this.play.wave.SetOver_05_Boss1Fight_Path6_2();
                    this.step5_Over = this.tc2.IsOver;
                }
                if (this.step5_Over && !this.step6_Over)
                {
                    this.DrawSub_Step6_Talk3();
                    this.DrawSub_Step6_Talk3_Keyboard();
                }

                // No closing flag here: tc3 keeps drawing every frame after talk3, even once
                // step7_Over, and so IsOver, is true.
                if (this.step6_Over)
                {
                    this.tc3.Draw(Game1.Braver.PReal, true);
                    this.step7_Over = this.tc3.IsOver;
                }
            }


            private void Step_1_Cplt()
            {
                // The MissionComplete caption shows only until the tally is over; the tally itself
                // keeps drawing.
                if (!this.scoreShow.IsOver) this.pic.Draw(Game1.Ctt.c.MissionComplete, Game1.sbNM);
                this.scoreShow.Draw();
                this.step1_Over = this.scoreShow.IsOver;
            }



            #region アイコン対応と口パク描写

            private void DrawSub_Step2_Talk1()
            {
                //キーチェック
                if (this.talk1.isTouch && _00_Hlp.InputChk.IsMouseLReleased)
                {
                    this.talk1.isTouch = false;
                    this.talk1.talkStep++;
                }

                switch (this.talk1.talkStep)
                {
                    case 0: this.talk1.Draw(this.txt.m4(this.eLang).Txt[0], this.txt.m4(this.eLang).Pos[0]); break;
                    case 1: this.talk1.Draw(this.txt.m4(this.eLang).Txt[1], this.txt.m4(this.eLang).Pos[1]); 
                        switch (this.txt.m4(this.eLang).Pos[1])
                        {
                            case AldeRen.ETalkPos.Left: break;
                            case AldeRen.ETalkPos.Down: this.DrawIcon(this.icon妹1); break;
                        }
                        break;
                    case 2: this.talk1.Draw(this.txt.m4(this.eLang).Txt[2], this.txt.m4(this.eLang).Pos[2]);
                        switch (this.txt.m4(this.eLang).Pos[2])
                        {
                            case AldeRen.ETalkPos.Left: break;
                            case AldeRen.ETalkPos.Down: this.DrawIcon(this.icon妹1); break;
                        }
                        break;
                    case 3: this.talk1.Draw(this.txt.m4(this.eLang).Txt[3], this.txt.m4(this.eLang).Pos[3]); 
                        switch (this.txt.m4(this.eLang).Pos[3])
                        {
                            case AldeRen.ETalkPos.Left: break;
                            case AldeRen.ETalkPos.Down: this.DrawIcon(this.icon姐1); break;
                        }
                        break;
                    case 4: this.talk1.Draw(this.txt.m4(this.eLang).Txt[4], this.txt.m4(this.eLang).Pos[4]);
                        switch (this.txt.m4(this.eLang).Pos[4])
                        {
                            case AldeRen.ETalkPos.Left: break;
                            case AldeRen.ETalkPos.Down: break;
                        }
                        break;
                    case 5: this.step2_Over = true; break;
                }
            }
            /// <summary>
            /// Keyboard path: the timer checks run in order, so a timer that fires lets the next
            /// line's check run in the same frame, on a timer that has only just begun.
            /// </summary>
            private void DrawSub_Step2_Talk1_Keyboard()
            {
                if (this.talk1.talkStep == 0) if (this.ottTalk1_0.Update(Cfg.ItvPlus)) this.talk1.talkStep += 1;
                if (this.talk1.talkStep == 1) if (this.ottTalk1_1.Update(Cfg.ItvPlus)) this.talk1.talkStep += 1;
                if (this.talk1.talkStep == 2) if (this.ottTalk1_2.Update(Cfg.ItvPlus)) this.talk1.talkStep += 1;
                if (this.talk1.talkStep == 3) if (this.ottTalk1_3.Update(Cfg.ItvPlus)) this.talk1.talkStep += 1;
                if (this.talk1.talkStep == 4) if (this.ottTalk1_4.Update(Cfg.ItvPlus)) this.talk1.talkStep += 1;

                if (this.isFirstRun_ForTalk) if (!_00_Hlp.InputChk.IsJ) this.isFirstRun_ForTalk = false;
                // Unlike in talk2 and talk3, a J press here restarts no timer; the next line's own
                // timer has not run yet anyway.
                if (!this.isFirstRun_ForTalk) if (_00_Hlp.InputChk.IsJ) { this.talk1.talkStep++; this.isFirstRun_ForTalk = true; }

                switch (this.talk1.talkStep)
                {
                    case 0: this.talk1.Draw(this.txt.m4(this.eLang).Txt[0], this.txt.m4(this.eLang).Pos[0]); break;
                    case 1: this.talk1.Draw(this.txt.m4(this.eLang).Txt[1], this.txt.m4(this.eLang).Pos[1]); break;
                    case 2: this.talk1.Draw(this.txt.m4(this.eLang).Txt[2], this.txt.m4(this.eLang).Pos[2]); break;
                    case 3: this.talk1.Draw(this.txt.m4(this.eLang).Txt[3], this.txt.m4(this.eLang).Pos[3]); break;
                    case 4: this.talk1.Draw(this.txt.m4(this.eLang).Txt[4], this.txt.m4(this.eLang).Pos[4]); break;
                    // Steps 5 and 6 both end the talk, since the mouse, a timer and J can each add
                    // one in a single frame, for example 3, 4, 5, 6.
                    case 5: case 6: this.step2_Over = true; break;
                }
            }




            private void DrawSub_Step4_Talk2()
            {
                //キーチェック
                if (this.talk2.isTouch && _00_Hlp.InputChk.IsMouseLReleased)
                {
                    this.talk2.isTouch = false;
                    this.talk2.talkStep++;
                }

                switch (this.talk2.talkStep)
                {
                    case 0: this.talk2.Draw(this.txt.m5(this.eLang).Txt[0], this.txt.m5(this.eLang).Pos[0]); break;
                    case 1: this.talk2.Draw(this.txt.m5(this.eLang).Txt[1], this.txt.m5(this.eLang).Pos[1]); break;
                    // Step 2 matches no case, so no line shows and the talk goes on until the step
                    // reaches 3.
                    case 3: this.step4_Over = true; break;
                }

                this.DrawIcon(this.icon妹2);
            }
            /// <summary>
            /// A single 2.8 second timer moves the lines on; a J press moves on one line and starts
            /// the timer again, as talk3 does.
            /// </summary>
            private void DrawSub_Step4_Talk2_Keyboard()
            {
                // ottTalk2 is updated only while step 4 runs, so it starts counting when talk2
                // begins, and it advances the step from any value, including the empty step 2.
                if (this.ottTalk2.Update(Cfg.ItvPlus)) this.talk2.talkStep++;

                if (this.isFirstRun_ForTalk) if (!_00_Hlp.InputChk.IsJ) this.isFirstRun_ForTalk = false;
                if (!this.isFirstRun_ForTalk) if (_00_Hlp.InputChk.IsJ) { this.talk2.talkStep++; this.isFirstRun_ForTalk = true; this.ottTalk2.Init(); }

                switch (this.talk2.talkStep)
                {
                    case 0: this.talk2.Draw(this.txt.m5(this.eLang).Txt[0], this.txt.m5(this.eLang).Pos[0]); break;
                    case 1: this.talk2.Draw(this.txt.m5(this.eLang).Txt[1], this.txt.m5(this.eLang).Pos[1]); break;
                    // The talk ends at 3 and also at 4, which the timer and J reach together from
                    // step 2.
                    case 3: case 4: this.step4_Over = true; break;
                }
            }



            /// <summary>
            /// Mouse path for talk3: one line is shown, with icon妹3 drawn throughout, and step 1
            /// ends the talk.
            /// </summary>
            private void DrawSub_Step6_Talk3()
            {
                //キーチェック
                if (this.talk3.isTouch && _00_Hlp.InputChk.IsMouseLReleased)
                {
                    this.talk3.isTouch = false;
                    this.talk3.talkStep++;
                }

                switch (this.talk3.talkStep)
                {
                    case 0: this.talk2.Draw(this.txt.m6(this.eLang).Txt[0], this.txt.m6(this.eLang).Pos[0]); break;
                    case 1: this.step6_Over = true; break;
                }

                this.DrawIcon(this.icon妹3);
            }
            /// <summary>
            /// A J press also restarts the 2.8 second timer, but the timer and the key can both fire
            /// in one frame, the timer first, so step 2 ends the talk as step 1 does.
            /// </summary>
            private void DrawSub_Step6_Talk3_Keyboard()
            {
                // ottTalk3 is updated only while step 6 runs, so it starts counting when talk3
                // begins.
                if (this.ottTalk3.Update(Cfg.ItvPlus)) this.talk3.talkStep++;

                if (this.isFirstRun_ForTalk) if (!_00_Hlp.InputChk.IsJ) this.isFirstRun_ForTalk = false;
                if (!this.isFirstRun_ForTalk) if (_00_Hlp.InputChk.IsJ) { this.talk3.talkStep++; this.isFirstRun_ForTalk = true; this.ottTalk3.Init(); }

                switch (this.talk3.talkStep)
                {
                    case 0: this.talk2.Draw(this.txt.m6(this.eLang).Txt[0], this.txt.m6(this.eLang).Pos[0]); break;
                    case 1: case 2: this.step6_Over = true; break;
                }
            }


            #endregion
        }
    }
}
