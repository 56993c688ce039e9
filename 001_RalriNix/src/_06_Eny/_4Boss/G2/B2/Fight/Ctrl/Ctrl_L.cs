/*
 * Runs a four-stage boss fight in a fixed order: stage 1, 2, 3, then 4L, with StepFlag naming the
 * live stage. Draw is the per-frame entry point. It draws the HP gauges of every stage reached so
 * far, and it advances StepFlag when the live stage's enemy reports zero HP. It then draws the
 * finished stage next to the new one. On each hand-off, the new stage's first path segment is
 * rebuilt to start at the previous enemy's current position. Init must run before Draw, because a
 * fresh instance holds StepFlag 0 and Draw then draws nothing.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix
{
    namespace _06_Eny._4Boss.G2.B2.Fight.Ctrl
    {
        /// <summary>
        /// 凹型敵の制御
        /// </summary>
        public class Ctrl_L
        {
            public Ctrl_Path1 ctrl_EnyP1;
            public Ctrl_Path2 ctrl_EnyP2;
            public Ctrl_Path3 ctrl_EnyP3;
            public Ctrl_Path4L ctrl_EnyP4L;
            public int StepFlag; // 0:無効, 1:Pel1, 2:Pel2, 3:Pel3, 4:Pel4L, 5:Finish
            /// <summary>
            /// Current positions of stages 1 to 3, read only when the next stage's first segment is
            /// built.
            /// </summary>
            Vector2 p1RealPos { get { return ctrl_EnyP1.init.p1.RealPos; } }
            Vector2 p2RealPos { get { return ctrl_EnyP2.init.p2.RealPos; } }
            Vector2 p3RealPos { get { return ctrl_EnyP3.init.p3.RealPos; } }
            /// <summary>
            /// HP values passed to the gauge drawing calls each frame.
            /// </summary>
            float hpP1 { get { return ctrl_EnyP1.init.p1.eny1.HP; } }
            float hpP2 { get { return ctrl_EnyP2.init.p2.eny1.HP; } }
            float hpP3 { get { return ctrl_EnyP3.init.p3.eny1.HP; } }
            float hpP4L { get { return ctrl_EnyP4L.init.p4L.eny1.HP; } }
            public Ctrl_L()
            {
                ctrl_EnyP1 = new Ctrl_Path1();
                ctrl_EnyP2 = new Ctrl_Path2();
                ctrl_EnyP3 = new Ctrl_Path3();
                ctrl_EnyP4L = new Ctrl_Path4L();
            }
            public void Init(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
            {
                // Starting at 1 makes the first stage live; all four stages are set up here with
                // the same parameters, and each later one waits until StepFlag reaches it.
                StepFlag = 1;
                ctrl_EnyP1.Init(_hp, _brk, _spd, _bSpd, _amend);
                ctrl_EnyP2.Init(_hp, _brk, _spd, _bSpd, _amend);
                ctrl_EnyP3.Init(_hp, _brk, _spd, _bSpd, _amend);
                ctrl_EnyP4L.Init(_hp, _brk, _spd, _bSpd, _amend);
            }

            public void Draw()
            {
                #region ゲージ描画
                // Gauges accumulate: at StepFlag 3 the gauges of stages 1, 2 and 3 are all drawn,
                // and with StepFlag 0 none are.
                if (StepFlag >= 1) Game1.bossHp.Draw_G2B2_S1(hpP1);
                if (StepFlag >= 2) Game1.bossHp.Draw_G2B2_S2(hpP2);
                if (StepFlag >= 3) Game1.bossHp.Draw_G2B2_S3(hpP3);
                if (StepFlag >= 4) Game1.bossHp.Draw_G2B2_S4L(hpP4L);
                #endregion

                #region StepFlag切り替え
                // Runs before the drawing switch, so in the frame stage 1's enemy hits zero HP,
                // StepFlag becomes 2 and stage 2's first segment is already set up below.
                // IsStepOver lets the finished stage hide its arrows. At most one step is taken
                // per call.
                switch (StepFlag)
                {
                    case 1: if (ctrl_EnyP1.init.p1.IsHp0) { ctrl_EnyP1.IsStepOver = true; StepFlag = 2; } break;
                    case 2: if (ctrl_EnyP2.init.p2.IsHp0) { ctrl_EnyP2.IsStepOver = true; StepFlag = 3; } break;
                    case 3: if (ctrl_EnyP3.init.p3.IsHp0) { ctrl_EnyP3.IsStepOver = true; StepFlag = 4; } break;
                    case 4: if (ctrl_EnyP4L.init.p4L.IsHp0) { ctrl_EnyP4L.IsStepOver = true; StepFlag = 5; } break;
                }
                #endregion

                #region 描画
                switch (StepFlag)
                {
                    case 1: ctrl_EnyP1.Draw(); break;

                    case 2:
                        ctrl_EnyP1.Draw();
                        // A start X of 9999f means the stage has not been placed yet. It is
                        // replaced once with a segment from stage 1's current position to the
                        // screen centre, and RealPos is copied from the new segment's start so the
                        // two match.
                        if (ctrl_EnyP2.init.p2.Path1.Ptp[0].BgPos.X == 9999f)
                        {
                            ctrl_EnyP2.init.p2.Path1.Ptp[0] = new Ptp.PtpOneTime(p1RealPos, Res.ScrCenter);
                            ctrl_EnyP2.init.p2.RealPos = ctrl_EnyP2.init.p2.Path1.Ptp[0].BgPos;
                        }
                        ctrl_EnyP2.Draw();
                        break;

                    case 3:
                        ctrl_EnyP2.Draw();
                        if (ctrl_EnyP3.init.p3.Path1.Ptp[0].BgPos.X == 9999f)
                        {
                            // Stages 3 and 4L aim 100 units, scaled by Res.H, above the screen
                            // centre rather than at the centre itself.
                            ctrl_EnyP3.init.p3.Path1.Ptp[0] = new Ptp.PtpOneTime(p2RealPos, Res.ScrCenter + new Vector2(0f, -100f * Res.H));
                            ctrl_EnyP3.init.p3.RealPos = ctrl_EnyP3.init.p3.Path1.Ptp[0].BgPos;
                        }
                        ctrl_EnyP3.Draw();
                        break;

                    case 4:
                        ctrl_EnyP3.Draw();
                        if (ctrl_EnyP4L.init.p4L.Path1.Ptp[0].BgPos.X == 9999f)
                        {
                            ctrl_EnyP4L.init.p4L.Path1.Ptp[0] = new Ptp.PtpOneTime(p3RealPos, Res.ScrCenter + new Vector2(0f, -100f * Res.H));
                            ctrl_EnyP4L.init.p4L.RealPos = ctrl_EnyP4L.init.p4L.Path1.Ptp[0].BgPos;
                        }
                        ctrl_EnyP4L.Draw();
                        break;

                    // Only stage 4L is still drawn here; each earlier stage stops being drawn one
                    // step after it finishes.
                    case 5: ctrl_EnyP4L.Draw(); break;
                } 
                #endregion

            }
        }
    }
}
