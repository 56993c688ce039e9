/*
 * Drives four moving emitters stored in Game1.BossPtc.V2APos, each drawn as an arrow. Emitters 0
 * and 1 sweep vertically between 50 and 430 while swaying a little in X; emitters 2 and 3 sweep
 * horizontally while swaying a little in Y. Thirty-two Blt41_B streams, eight per emitter, each
 * release up to 500 purple bullets one at a time from their emitter's current position and send
 * them in a fixed direction. Init must run before Draw to reset the sweep flags and set each
 * stream's start delay. Draw then moves the emitters before the streams, so bullets spawn from
 * this frame's positions.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt41 : BaseBlt
    {
        //存左右上下的各弹群参数
        private Blt41_B bullet41_B_Left0 = new Blt41_B(271, 0);
        /// <summary>
        /// The first constructor argument indexes the Cir.c0360 tables for travel direction and the
        /// second indexes Cir.c0360.ro for sprite rotation. Each group alternates between two
        /// direction indices two apart, here 271 and 269.
        /// </summary>
        private Blt41_B bullet41_B_Left1 = new Blt41_B(269, 0);
        private Blt41_B bullet41_B_Left2 = new Blt41_B(271, 0);
        private Blt41_B bullet41_B_Left3 = new Blt41_B(269, 0);
        private Blt41_B bullet41_B_Left4 = new Blt41_B(271, 0);
        private Blt41_B bullet41_B_Left5 = new Blt41_B(269, 0);
        private Blt41_B bullet41_B_Left6 = new Blt41_B(271, 0);
        private Blt41_B bullet41_B_Left7 = new Blt41_B(269, 0);

        /// <summary>
        /// Streams are paired by emitter in Draw: streams 0-1 follow emitter 0, 2-3 emitter 1, 4-5
        /// emitter 2 and 6-7 emitter 3. As a result, each emitter fires both directions of every
        /// group, here 91 and 89.
        /// </summary>
        private Blt41_B bullet41_B_Right0 = new Blt41_B(91, 0);
        private Blt41_B bullet41_B_Right1 = new Blt41_B(89, 0);
        private Blt41_B bullet41_B_Right2 = new Blt41_B(91, 0);
        private Blt41_B bullet41_B_Right3 = new Blt41_B(89, 0);
        private Blt41_B bullet41_B_Right4 = new Blt41_B(91, 0);
        private Blt41_B bullet41_B_Right5 = new Blt41_B(89, 0);
        private Blt41_B bullet41_B_Right6 = new Blt41_B(91, 0);
        private Blt41_B bullet41_B_Right7 = new Blt41_B(89, 0);

        /// <summary>
        /// Up and Down streams pass 90 as the rotation index while Left and Right pass 0, so
        /// vertical streams draw their sprite with the rotation stored at index 90.
        /// </summary>
        private Blt41_B bullet41_B_Up0 = new Blt41_B(181, 90);
        private Blt41_B bullet41_B_Up1 = new Blt41_B(179, 90);
        private Blt41_B bullet41_B_Up2 = new Blt41_B(181, 90);
        private Blt41_B bullet41_B_Up3 = new Blt41_B(179, 90);
        private Blt41_B bullet41_B_Up4 = new Blt41_B(181, 90);
        private Blt41_B bullet41_B_Up5 = new Blt41_B(179, 90);
        private Blt41_B bullet41_B_Up6 = new Blt41_B(181, 90);
        private Blt41_B bullet41_B_Up7 = new Blt41_B(179, 90);

        /// <summary>
        /// Down alternates 1 and 359, the indices either side of 0.
        /// </summary>
        private Blt41_B bullet41_B_Down0 = new Blt41_B(1, 90);
        private Blt41_B bullet41_B_Down1 = new Blt41_B(359, 90);
        private Blt41_B bullet41_B_Down2 = new Blt41_B(1, 90);
        private Blt41_B bullet41_B_Down3 = new Blt41_B(359, 90);
        private Blt41_B bullet41_B_Down4 = new Blt41_B(1, 90);
        private Blt41_B bullet41_B_Down5 = new Blt41_B(359, 90);
        private Blt41_B bullet41_B_Down6 = new Blt41_B(1, 90);
        private Blt41_B bullet41_B_Down7 = new Blt41_B(359, 90);
        //箭头颜色
        private static Color cArrow = new Color(255, 255, 255, 200);
        //箭头起始位置
        private static Vector2 v2左上 = new Vector2(50, 50);
        /// <summary>
        /// Emitters 1 and 2 start at 左上 (50,50), emitter 3 at 左下 (50,430) and emitter 0 at 右上
        /// (430,50).
        /// </summary>
        private static Vector2 v2左下 = new Vector2(50, 430);
        /// <summary>
        /// Besides being emitter 0's start, v2右上 supplies the sweep bounds for all four emitters:
        /// its X (430) is the upper limit and its Y (50) the lower limit.
        /// </summary>
        private static Vector2 v2右上 = new Vector2(430, 50);
        private static Vector2 V2右下 = new Vector2(430, 430);
        //箭头经过时是否到达了起始位置
        private bool isA0ToBeginPos;
        //箭头是否穿过了起始位置
        private bool isA0MovToDown;

        /// <summary>
        /// Each emitter has the same pair of flags. ToBeginPos snaps it to its start corner once
        /// after Init, and MovToDown picks the sweep direction, with false meaning increasing
        /// coordinate.
        /// </summary>
        private bool isA1ToBeginPos;
        private bool isA1MovToDown;

        private bool isA2ToBeginPos;
        private bool isA2MovToDown;

        private bool isA3ToBeginPos;
        private bool isA3MovToDown;
        //箭头移动速度
        private const int intAMovSpd = 200;
        //A0 A1 A2 A3横向时临时存放X位置
        private float fBossTurnTempX;
        /// <summary>
        /// Scratch copies of the current coordinate, read by the Turn helpers to choose between the
        /// fast and slow sway speed. All emitters share them, since each helper writes and reads
        /// the value within one call.
        /// </summary>
        private float fBossTurnTempY;
        //最大,最小移动速度
        private const int intAMovSpdMax = 100;
        private const int intAMovSpdMin = 50;
        //X最左最右限制
        private float fLMinA0 = 415;
        /// <summary>
        /// Sway limits: emitters 0 and 1 swing 15 units either side of 430 and 50 in X, and
        /// emitters 2 and 3 do the same in Y below, giving a 30-unit range each.
        /// </summary>
        private float fRMaxA0 = 445;
        private float fLMinA1 = 35;
        private float fRMaxA1 = 65;
        //Y最上最下限制
        private float fUpMinA2 = 35;
        private float fDownMaxA2 = 65;
        private float fUpMinA3 = 415;
        private float fDownMaxA3 = 445;

        //A0 A1 A2 A3是否左右下降判断
        private bool isBossMovLA0;
        /// <summary>
        /// Sway direction flags: true moves toward the Min limit and false toward the Max. Init
        /// does not reset them, so they start false and first sway toward Max.
        /// </summary>
        private bool isBossMovLA1;
        private bool isBossMovUpA2;
        private bool isBossMovUpA3;

        /// <summary>初始化所有左右弹群.弹自己内部初始化 跳过Boss位置初始化时用</summary>
        public void Init()
        {
            // Clearing the ToBeginPos flags makes the next Draw snap every emitter back to its
            // start corner. Clearing MovToDown makes each one sweep toward increasing coordinates.
            isA0ToBeginPos = false;
            isA0MovToDown = false;
            isA1ToBeginPos = false;
            isA1MovToDown = false;
            isA2ToBeginPos = false;
            isA2MovToDown = false;
            isA3ToBeginPos = false;
            isA3MovToDown = false;

            // Each stream's Init zeroes its own delay, so FDelay must be assigned after it, as
            // below; in the reverse order the stagger would be lost.
            bullet41_B_Left0.Init();
            bullet41_B_Left1.Init();
            bullet41_B_Left2.Init();
            bullet41_B_Left3.Init();
            bullet41_B_Left4.Init();
            bullet41_B_Left5.Init();
            bullet41_B_Left6.Init();
            bullet41_B_Left7.Init();

            // A stream waits until its delay reaches 2 seconds. Delays of 0, 0.5, 1 and 1.5
            // therefore start emitter 0's streams after 2 s, emitter 1's after 1.5 s, emitter 2's
            // after 1 s and emitter 3's after 0.5 s.
            bullet41_B_Left0.FDelay = 0;
            bullet41_B_Left1.FDelay = 0;
            bullet41_B_Left2.FDelay = 0.5f;
            bullet41_B_Left3.FDelay = 0.5f;
            bullet41_B_Left4.FDelay = 1;
            bullet41_B_Left5.FDelay = 1;
            bullet41_B_Left6.FDelay = 1.5f;
            bullet41_B_Left7.FDelay = 1.5f;

            bullet41_B_Right0.Init();
            bullet41_B_Right1.Init();
            bullet41_B_Right2.Init();
            bullet41_B_Right3.Init();
            bullet41_B_Right4.Init();
            bullet41_B_Right5.Init();
            bullet41_B_Right6.Init();
            bullet41_B_Right7.Init();

            bullet41_B_Right0.FDelay = 0;
            bullet41_B_Right1.FDelay = 0;
            bullet41_B_Right2.FDelay = 0.5f;
            bullet41_B_Right3.FDelay = 0.5f;
            bullet41_B_Right4.FDelay = 1;
            bullet41_B_Right5.FDelay = 1;
            bullet41_B_Right6.FDelay = 1.5f;
            bullet41_B_Right7.FDelay = 1.5f;

            bullet41_B_Up0.Init();
            bullet41_B_Up1.Init();
            bullet41_B_Up2.Init();
            bullet41_B_Up3.Init();
            bullet41_B_Up4.Init();
            bullet41_B_Up5.Init();
            bullet41_B_Up6.Init();
            bullet41_B_Up7.Init();

            bullet41_B_Up0.FDelay = 0;
            bullet41_B_Up1.FDelay = 0;
            bullet41_B_Up2.FDelay = 0.5f;
            bullet41_B_Up3.FDelay = 0.5f;
            bullet41_B_Up4.FDelay = 1;
            bullet41_B_Up5.FDelay = 1;
            bullet41_B_Up6.FDelay = 1.5f;
            bullet41_B_Up7.FDelay = 1.5f;

            bullet41_B_Down0.Init();
            bullet41_B_Down1.Init();
            bullet41_B_Down2.Init();
            bullet41_B_Down3.Init();
            bullet41_B_Down4.Init();
            bullet41_B_Down5.Init();
            bullet41_B_Down6.Init();
            bullet41_B_Down7.Init();

            bullet41_B_Down0.FDelay = 0;
            bullet41_B_Down1.FDelay = 0;
            bullet41_B_Down2.FDelay = 0.5f;
            bullet41_B_Down3.FDelay = 0.5f;
            bullet41_B_Down4.FDelay = 1;
            bullet41_B_Down5.FDelay = 1;
            bullet41_B_Down6.FDelay = 1.5f;
            bullet41_B_Down7.FDelay = 1.5f;
        }
        /// <summary>
        /// Emitter updates run before any stream, so a bullet released this frame starts from the
        /// emitter's updated position.
        /// </summary>
        public void Draw()
        {
            //A0,A1一起上下移动（左右二区），A2,A3一起左右移动（上下二区）
            drawA0右上_右下();
            drawA1左上_左下();
            drawA2左上_右上();
            drawA3左下_右下();

            // Each pair of streams shares an emitter index, so every emitter feeds both streams of
            // a pair in all four groups, eight streams in total.
            bullet41_B_Left0.Draw(Game1.BossPtc.V2APos[0]);
            bullet41_B_Left1.Draw(Game1.BossPtc.V2APos[0]);
            bullet41_B_Left2.Draw(Game1.BossPtc.V2APos[1]);
            bullet41_B_Left3.Draw(Game1.BossPtc.V2APos[1]);
            bullet41_B_Left4.Draw(Game1.BossPtc.V2APos[2]);
            bullet41_B_Left5.Draw(Game1.BossPtc.V2APos[2]);
            bullet41_B_Left6.Draw(Game1.BossPtc.V2APos[3]);
            bullet41_B_Left7.Draw(Game1.BossPtc.V2APos[3]);
            
            bullet41_B_Right0.Draw(Game1.BossPtc.V2APos[0]);
            bullet41_B_Right1.Draw(Game1.BossPtc.V2APos[0]);
            bullet41_B_Right2.Draw(Game1.BossPtc.V2APos[1]);
            bullet41_B_Right3.Draw(Game1.BossPtc.V2APos[1]);
            bullet41_B_Right4.Draw(Game1.BossPtc.V2APos[2]);
            bullet41_B_Right5.Draw(Game1.BossPtc.V2APos[2]);
            bullet41_B_Right6.Draw(Game1.BossPtc.V2APos[3]);
            bullet41_B_Right7.Draw(Game1.BossPtc.V2APos[3]);
            
            bullet41_B_Up0.Draw(Game1.BossPtc.V2APos[0]);
            bullet41_B_Up1.Draw(Game1.BossPtc.V2APos[0]);
            bullet41_B_Up2.Draw(Game1.BossPtc.V2APos[1]);
            bullet41_B_Up3.Draw(Game1.BossPtc.V2APos[1]);
            bullet41_B_Up4.Draw(Game1.BossPtc.V2APos[2]);
            bullet41_B_Up5.Draw(Game1.BossPtc.V2APos[2]);
            bullet41_B_Up6.Draw(Game1.BossPtc.V2APos[3]);
            bullet41_B_Up7.Draw(Game1.BossPtc.V2APos[3]);
            
            bullet41_B_Down0.Draw(Game1.BossPtc.V2APos[0]);
            bullet41_B_Down1.Draw(Game1.BossPtc.V2APos[0]);
            bullet41_B_Down2.Draw(Game1.BossPtc.V2APos[1]);
            bullet41_B_Down3.Draw(Game1.BossPtc.V2APos[1]);
            bullet41_B_Down4.Draw(Game1.BossPtc.V2APos[2]);
            bullet41_B_Down5.Draw(Game1.BossPtc.V2APos[2]);
            bullet41_B_Down6.Draw(Game1.BossPtc.V2APos[3]);
            bullet41_B_Down7.Draw(Game1.BossPtc.V2APos[3]);
        }
        
        //A0左右移动
        public void 左右慢速移动A0()
        {
            // Sway state machine: move toward the current limit, and once the limit is reached,
            // clamp X onto it and reverse. For example, at X 446 moving right, X is set to 445 and
            // isBossMovLA0 becomes true.
            if (isBossMovLA0)
            {
                if (Game1.BossPtc.V2APos[0].X > fLMinA0)
                {
                    TurnLeft100A0();
                }
                else
                {
                    Game1.BossPtc.V2APos[0].X = fLMinA0;
                    isBossMovLA0 = false;
                }
            }
            else
            {
                if (Game1.BossPtc.V2APos[0].X < fRMaxA0)
                {
                    TurnRight100A0();
                }
                else
                {
                    Game1.BossPtc.V2APos[0].X = fRMaxA0;
                    isBossMovLA0 = true;
                }
            }
        }
        //A1左右移动
        public void 左右慢速移动A1()
        {
            // Same clamp-and-reverse sway as emitter 0, but between 35 and 65 for emitter 1.
            if (isBossMovLA1)
            {
                if (Game1.BossPtc.V2APos[1].X > fLMinA1)
                {
                    TurnLeft100A1();
                }
                else
                {
                    Game1.BossPtc.V2APos[1].X = fLMinA1;
                    isBossMovLA1 = false;
                }
            }
            else
            {
                if (Game1.BossPtc.V2APos[1].X < fRMaxA1)
                {
                    TurnRight100A1();
                }
                else
                {
                    Game1.BossPtc.V2APos[1].X = fRMaxA1;
                    isBossMovLA1 = true;
                }
            }
        }
        //A2上下移动
        public void Boss上下略微移动A2()
        {
            // Emitter 2 sways in Y between 35 and 65 with the same clamp-and-reverse rule, while
            // its main sweep is in X.
            if (isBossMovUpA2)
            {
                if (Game1.BossPtc.V2APos[2].Y > fUpMinA2)
                {
                    BossTurnUpA2();
                }
                else
                {
                    Game1.BossPtc.V2APos[2].Y = fUpMinA2;
                    isBossMovUpA2 = false;
                }
            }
            else
            {
                if (Game1.BossPtc.V2APos[2].Y < fDownMaxA2)
                {
                    BossTurnDownA2();
                }
                else
                {
                    Game1.BossPtc.V2APos[2].Y = fDownMaxA2;
                    isBossMovUpA2 = true;
                }
            }
        }
        //A3上下移动
        public void Boss上下略微移动A3()
        {
            // Emitter 3 sways in Y between 415 and 445. The helpers it calls step by Cfg.ItvPlus
            // instead of by elapsed time.
            if (isBossMovUpA3)
            {
                if (Game1.BossPtc.V2APos[3].Y > fUpMinA3)
                {
                    BossTurnUpA3();
                }
                else
                {
                    Game1.BossPtc.V2APos[3].Y = fUpMinA3;
                    isBossMovUpA3 = false;
                }
            }
            else
            {
                if (Game1.BossPtc.V2APos[3].Y < fDownMaxA3)
                {
                    BossTurnDownA3();
                }
                else
                {
                    Game1.BossPtc.V2APos[3].Y = fDownMaxA3;
                    isBossMovUpA3 = true;
                }
            }
        }
        private void drawA0右上_右下()
        {
            // Runs once per Init, placing the emitter on its start corner before its first move.
            if (!isA0ToBeginPos)
            {
                Game1.BossPtc.V2APos[0] = v2右上;
                isA0ToBeginPos = true;
            }
            // While Y increases the arrow is drawn at rotation 180; on the way back it is drawn at
            // 0.
            if (!isA0MovToDown)
            {
                Game1.BossPtc.V2APos[0].Y += MovTimeHlp.TElps * intAMovSpd;
                drawArrow(0, 180);
            }
            else
            {
                Game1.BossPtc.V2APos[0].Y -= MovTimeHlp.TElps * intAMovSpd;
                drawArrow(0, 0);
            }
            // The direction flips only after the move, so Y can pass 430 or drop below 50 by one
            // step of TElps * 200 before turning.
            if (Game1.BossPtc.V2APos[0].Y > v2右上.X) isA0MovToDown = true; else if (Game1.BossPtc.V2APos[0].Y < v2右上.Y) isA0MovToDown = false;
            // Sway runs after the sweep each frame, so the emitter traces a wobbling vertical
            // path.
            左右慢速移动A0();
        }
        private void drawA1左上_左下()
        {
            if (!isA1ToBeginPos)
            {
                // Emitter 1 starts at (50,50) and sweeps Y with the same 50 to 430 bounds as
                // emitter 0, taken from v2右上.
                Game1.BossPtc.V2APos[1] = v2左上;
                isA1ToBeginPos = true;
            }
            if (!isA1MovToDown)
            {
                Game1.BossPtc.V2APos[1].Y += MovTimeHlp.TElps * intAMovSpd;
                drawArrow(1, 180);
            }
            else
            {
                Game1.BossPtc.V2APos[1].Y -= MovTimeHlp.TElps * intAMovSpd;
                drawArrow(1, 0);
            }
            if (Game1.BossPtc.V2APos[1].Y > v2右上.X) isA1MovToDown = true; else if (Game1.BossPtc.V2APos[1].Y < v2右上.Y) isA1MovToDown = false;
            左右慢速移动A1();
        }
        private void drawA2左上_右上()
        {
            if (!isA2ToBeginPos)
            {
                // Emitter 2 also starts at (50,50) but sweeps X between 50 and 430, with the arrow
                // at 90 going right and 270 going back.
                Game1.BossPtc.V2APos[2] = v2左上;
                isA2ToBeginPos = true;
            }
            if (!isA2MovToDown)
            {
                Game1.BossPtc.V2APos[2].X += MovTimeHlp.TElps * intAMovSpd;
                drawArrow(2, 90);
            }
            else
            {
                Game1.BossPtc.V2APos[2].X -= MovTimeHlp.TElps * intAMovSpd;
                drawArrow(2, 270);
            }
            if (Game1.BossPtc.V2APos[2].X > v2右上.X) isA2MovToDown = true; else if (Game1.BossPtc.V2APos[2].X < v2右上.Y) isA2MovToDown = false;
            Boss上下略微移动A2();
        }
        private void drawA3左下_右下()
        {
            if (!isA3ToBeginPos)
            {
                Game1.BossPtc.V2APos[3] = v2左下;
                isA3ToBeginPos = true;
            }
            if (!isA3MovToDown)
            {
                // Unlike the other three emitters, emitter 3 steps by Cfg.ItvPlus / Res.W * 200
                // each frame, so its sweep speed depends on those two values and not on TElps.
                Game1.BossPtc.V2APos[3].X += Cfg.ItvPlus / Res.W * intAMovSpd;
                drawArrow(3, 90);
            }
            else
            {
                Game1.BossPtc.V2APos[3].X -= Cfg.ItvPlus / Res.W * intAMovSpd;
                drawArrow(3, 270);
            }
            // Uses the same 50 to 430 bounds in X as emitter 2.
            if (Game1.BossPtc.V2APos[3].X > v2右上.X) isA3MovToDown = true; else if (Game1.BossPtc.V2APos[3].X < v2右上.Y) isA3MovToDown = false;
            Boss上下略微移动A3();
        }
        private void drawArrow(int _aNum, int _ro)
        {
            // _aNum selects the emitter, and the loop issues the arrow sprite draw and the dark
            // particle draw twice per call at the given rotation.
            for (int i = 0; i < 2; i++)
            {
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, Game1.BossPtc.V2APos[_aNum], _ro);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, Game1.BossPtc.V2APos[_aNum], Cfg.ArrowPtcScalePrm, 2);
            }
        }

        private void TurnLeft100A0()
        {
            fBossTurnTempX = Game1.BossPtc.V2APos[0].X;
            // The fast band lies 10 units inside each limit. Between 425 and 435 the emitter moves
            // at 100; nearer the edges it moves at 50, so it slows as it nears a turn.
            if (fBossTurnTempX >= fLMinA0 + 10 && fBossTurnTempX <= fRMaxA0 - 10)
                Game1.BossPtc.V2APos[0].X -= MovTimeHlp.TElps * intAMovSpdMax;
            else
                Game1.BossPtc.V2APos[0].X -= MovTimeHlp.TElps * intAMovSpdMin;
        }
        private void TurnRight100A0()
        {
            fBossTurnTempX = Game1.BossPtc.V2APos[0].X;
            if (fBossTurnTempX >= fLMinA0 + 10 && fBossTurnTempX <= fRMaxA0 - 10)
                Game1.BossPtc.V2APos[0].X += MovTimeHlp.TElps * intAMovSpdMax;
            else
                Game1.BossPtc.V2APos[0].X += MovTimeHlp.TElps * intAMovSpdMin;
        }
        private void TurnLeft100A1()
        {
            fBossTurnTempX = Game1.BossPtc.V2APos[1].X;
            // For emitter 1 the fast band runs from 45 to 55.
            if (fBossTurnTempX >= fLMinA1 + 10 && fBossTurnTempX <= fRMaxA1 - 10)
                Game1.BossPtc.V2APos[1].X -= MovTimeHlp.TElps * intAMovSpdMax;
            else
                Game1.BossPtc.V2APos[1].X -= MovTimeHlp.TElps * intAMovSpdMin;
        }
        private void TurnRight100A1()
        {
            fBossTurnTempX = Game1.BossPtc.V2APos[1].X;
            if (fBossTurnTempX >= fLMinA1 + 10 && fBossTurnTempX <= fRMaxA1 - 10)
                Game1.BossPtc.V2APos[1].X += MovTimeHlp.TElps * intAMovSpdMax;
            else
                Game1.BossPtc.V2APos[1].X += MovTimeHlp.TElps * intAMovSpdMin;
        }
        private void BossTurnUpA2()
        {
            fBossTurnTempY = Game1.BossPtc.V2APos[2].Y;
            // Y sway uses a 5-unit margin, so emitter 2 moves fast between 40 and 60 and slowly
            // within 5 units of 35 or 65.
            if (fBossTurnTempY >= fUpMinA2 + 5 && fBossTurnTempY <= fDownMaxA2 - 5)
                Game1.BossPtc.V2APos[2].Y -= MovTimeHlp.TElps * intAMovSpdMax;
            else
                Game1.BossPtc.V2APos[2].Y -= MovTimeHlp.TElps * intAMovSpdMin;
        }
        private void BossTurnDownA2()
        {
            fBossTurnTempY = Game1.BossPtc.V2APos[2].Y;
            if (fBossTurnTempY >= fUpMinA2 + 5 && fBossTurnTempY <= fDownMaxA2 - 5)
                Game1.BossPtc.V2APos[2].Y += MovTimeHlp.TElps * intAMovSpdMax;
            else
                Game1.BossPtc.V2APos[2].Y += MovTimeHlp.TElps * intAMovSpdMin;
        }
        private void BossTurnUpA3()
        {
            fBossTurnTempY = Game1.BossPtc.V2APos[3].Y;
            // Emitter 3's step is Cfg.ItvPlus times the speed, not scaled by elapsed time, and its
            // fast band runs from 420 to 440.
            if (fBossTurnTempY >= fUpMinA3 + 5 && fBossTurnTempY <= fDownMaxA3 - 5)
                Game1.BossPtc.V2APos[3].Y -= Cfg.ItvPlus * intAMovSpdMax;
            else
                Game1.BossPtc.V2APos[3].Y -= Cfg.ItvPlus * intAMovSpdMin;
        }
        private void BossTurnDownA3()
        {
            fBossTurnTempY = Game1.BossPtc.V2APos[3].Y;
            if (fBossTurnTempY >= fUpMinA3 + 5 && fBossTurnTempY <= fDownMaxA3 - 5)
                Game1.BossPtc.V2APos[3].Y += Cfg.ItvPlus * intAMovSpdMax;
            else
                Game1.BossPtc.V2APos[3].Y += Cfg.ItvPlus * intAMovSpdMin;
        }

    }
    /// <summary>
    /// One stream: after a start delay it releases up to 500 single bullets, one every 0.1 s. Each
    /// starts at the position passed to Draw plus a random offset and moves in one fixed direction
    /// until it leaves the screen.
    /// </summary>
    public class Blt41_B : BaseBlt
    {
        /// <summary>
        /// The second dimension has size intBNum = 1, so only index 0 is used. An X of 9999 marks a
        /// bullet not yet released.
        /// </summary>
        private Vector2[,] v2Pos = new Vector2[intGNum, intBNum];
        /// <summary>
        /// Random spawn offset per bullet, drawn in Init from RanHlp.Flt(-5,-2,2,5) and multiplied
        /// by Res.W on each axis.
        /// </summary>
        private Vector2[] v2PosAmend = new Vector2[intGNum];
        private bool[] isNeedDraw = new bool[intGNum];

        private float fDelay;
        private const float fDelayLimit = 2;
        private float itv = 0.1f;
        private const int intGNum = 500;
        private const int intBNum = 1;
        private const int intSpd = 40;

        private int intMovRo;
        private int intBRo;

        public float FDelay
        {
            get { return fDelay; }
            set { fDelay = value; }
        }

        public Blt41_B(int _intMovRo,int _intBRo)
        {
            intMovRo = _intMovRo;
            intBRo = _intBRo;
        }

        public void Init()
        {
            fDelay = 0;
            fTimes = 0;
            for (int i = 0; i < intGNum; i++)
            {
                isNeedDraw[i] = true;
                v2PosAmend[i].X = RanHlp.Flt(-5, -2, 2, 5) * Res.W;
                v2PosAmend[i].Y = RanHlp.Flt(-5, -2, 2, 5) * Res.W;
                v2Pos[i, 0].X = 9999;
            }
        }
        public void Draw(Vector2 _v2Pos)
        {
            // The delay counts up to 2 before any bullet is released; Blt41 presets FDelay to
            // shorten this wait.
            if (fDelay < fDelayLimit)
            {
                fDelay += MovTimeHlp.TElps;
            }
            else
            {
                fTimes += MovTimeHlp.TElps;
                // Bullet i is released once fTimes > i * 0.1, so bullet 25 comes after 2.5 s. On
                // its release frame it is only positioned; it moves and draws from the next frame
                // on.
                for (int i = 0; i < intGNum; i++) if (fTimes > i * itv)
                        if (isNeedDraw[i])
                        {
                            if (v2Pos[i, 0].X == 9999)
                            {
                                // The anchor is read only at release, so later emitter movement
                                // does not drag bullets already in flight.
                                v2Pos[i, 0] = _v2Pos + v2PosAmend[i];
                            }
                            else
                            {
                                drawBullets(i, 0);
                            }
                        }
                            
            }
        }
        private void drawBullets(int _intGNum,int _intBNum)
        {
            // The check uses the position before this frame's move. A bullet that IsOutScr.Chk030
            // reports is still moved and drawn this frame, then skipped for good.
            if (IsOutScr.Chk030(v2Pos[_intGNum, 0])) isNeedDraw[_intGNum] = false;
            // intMovRo indexes the Cir.c0360 direction tables, scaled by TElps and a speed of 40.
            v2Pos[_intGNum, _intBNum].X += Cir.c0360.x[intMovRo] * MovTimeHlp.TElps * intSpd;
            v2Pos[_intGNum, _intBNum].Y += Cir.c0360.y[intMovRo] * MovTimeHlp.TElps * intSpd;
            Game1.Ctt.c.draw菱形紫(v2Pos[_intGNum, _intBNum], Cir.c0360.ro[intBRo], Game1.sbNM);
        }
    }
}
