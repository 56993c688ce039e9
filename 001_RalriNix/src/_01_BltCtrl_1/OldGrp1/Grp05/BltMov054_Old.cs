/*
 * Moves four emitters back and forth between the screen corners and makes 32 Blt41_B bullet
 * objects fire from them. Every Draw call first advances each emitter one step and draws it, then
 * hands each bullet object a copy of its emitter's new position. Emitters 0 and 1 run up and down
 * the right and left edges, and emitters 2 and 3 run across the top and bottom. Each emitter feeds
 * eight bullet objects, two per direction group, and their start delays grow by 0.5 per emitter.
 * The class has no constructor, so callers must run Init before the first Draw to reset the
 * emitters and set up every bullet.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix._01_BltCtrl_1.OldGrp1;
using RalriNix._01_BltCtrl_1.OldGrp1.Grp01;
using RalriNix._01_BltCtrl_1.OldGrp2;
using RalriNix._01_BltCtrl_1.OldGrp1.Grp05;
using RalriNix._01_BltCtrl_1.OldGrp1.Grp04;
using RalriNix._01_BltCtrl_1.OldGrp1.Grp03;

namespace RalriNix._01_BltCtrl_1.OldGrp1.Grp05
{
    public class BltMov054_Old : BaseBlt
    {
        private static Color cArrow = new Color(255, 255, 255, 255);

        /// <summary>
        /// Corner points are inset by posPrm from each screen edge; posPrm scales with
        /// AldeRen.Res.W, so the inset follows that value.
        /// </summary>
        private static float posPrm =  50f * AldeRen.Res.W;
        private static Vector2 v2左上 = new Vector2(posPrm, posPrm);
        private static Vector2 v2左下 = new Vector2(posPrm, AldeRen.Res.ScrH - posPrm);
        private static Vector2 v2右上 = new Vector2(AldeRen.Res.ScrW - posPrm, posPrm);
        private static Vector2 V2右下 = new Vector2(AldeRen.Res.ScrW - posPrm, AldeRen.Res.ScrH - posPrm);


        /// <summary>
        /// Current position of each emitter, written by the four drawA methods and read by the
        /// bullets in the same Draw call.
        /// </summary>
        private Vector2[] listAPos = new Vector2[4];

        /// <summary>
        /// Step size multiplier for emitter movement, applied to a per-frame time value.
        /// </summary>
        const int intAMovSpd = 350;





        /// <summary>
        /// For each emitter, ToBeginPos records that it was placed on its start corner, and
        /// MovToDown records which way it is heading.
        /// </summary>
        private bool isA0ToBeginPos;
        private bool isA0MovToDown;
        private bool isA1ToBeginPos;
        private bool isA1MovToDown;
        private bool isA2ToBeginPos;
        private bool isA2MovToDown;
        private bool isA3ToBeginPos;
        private bool isA3MovToDown;

        /// <summary>
        /// Clears all emitter positions and direction flags, so the next Draw places each emitter
        /// back on its start corner, then resets every bullet object.
        /// </summary>
        public void Init()
        {
            for (int i = 0; i < listAPos.Length; i++) listAPos[i] = new Vector2();

            isA0ToBeginPos = false;
            isA0MovToDown = false;
            isA1ToBeginPos = false;
            isA1MovToDown = false;
            isA2ToBeginPos = false;
            isA2MovToDown = false;
            isA3ToBeginPos = false;
            isA3MovToDown = false;

            bullet41_B_Left0.Init();
            bullet41_B_Left1.Init();
            bullet41_B_Left2.Init();
            bullet41_B_Left3.Init();
            bullet41_B_Left4.Init();
            bullet41_B_Left5.Init();
            bullet41_B_Left6.Init();
            bullet41_B_Left7.Init();

            // Delays go 0, 0, 0.5, 0.5, 1.0, 1.0, 1.5, 1.5, so the two bullets on emitter 0 share
            // delay 0 and the two on emitter 3 share delay 1.5; the same pattern repeats for the
            // Right, Up and Down groups below.
            bullet41_B_Left0.FDelay = 0f;
            bullet41_B_Left1.FDelay = 0f;
            bullet41_B_Left2.FDelay = .5f;
            bullet41_B_Left3.FDelay = .5f;
            bullet41_B_Left4.FDelay = 1.0f;
            bullet41_B_Left5.FDelay = 1.0f;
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

            bullet41_B_Right0.FDelay = 0f;
            bullet41_B_Right1.FDelay = 0f;
            bullet41_B_Right2.FDelay = .5f;
            bullet41_B_Right3.FDelay = .5f;
            bullet41_B_Right4.FDelay = 1.0f;
            bullet41_B_Right5.FDelay = 1.0f;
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

            bullet41_B_Up0.FDelay = 0f;
            bullet41_B_Up1.FDelay = 0f;
            bullet41_B_Up2.FDelay = .5f;
            bullet41_B_Up3.FDelay = .5f;
            bullet41_B_Up4.FDelay = 1.0f;
            bullet41_B_Up5.FDelay = 1.0f;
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

            bullet41_B_Down0.FDelay = 0f;
            bullet41_B_Down1.FDelay = 0f;
            bullet41_B_Down2.FDelay = .5f;
            bullet41_B_Down3.FDelay = .5f;
            bullet41_B_Down4.FDelay = 1.0f;
            bullet41_B_Down5.FDelay = 1.0f;
            bullet41_B_Down6.FDelay = 1.5f;
            bullet41_B_Down7.FDelay = 1.5f;
        }

        /// <summary>
        /// Bullets are made in pairs whose first argument sits 1 either side of 270, 90, 180 and 0;
        /// Left and Right pairs pass 0 as the second argument, Up and Down pass 90.
        /// </summary>
        private Blt41_B bullet41_B_Left0 = new Blt41_B(271, 0);
        private Blt41_B bullet41_B_Left1 = new Blt41_B(269, 0);
        private Blt41_B bullet41_B_Left2 = new Blt41_B(271, 0);
        private Blt41_B bullet41_B_Left3 = new Blt41_B(269, 0);
        private Blt41_B bullet41_B_Left4 = new Blt41_B(271, 0);
        private Blt41_B bullet41_B_Left5 = new Blt41_B(269, 0);
        private Blt41_B bullet41_B_Left6 = new Blt41_B(271, 0);
        private Blt41_B bullet41_B_Left7 = new Blt41_B(269, 0);
        private Blt41_B bullet41_B_Right0 = new Blt41_B(91, 0);
        private Blt41_B bullet41_B_Right1 = new Blt41_B(89, 0);
        private Blt41_B bullet41_B_Right2 = new Blt41_B(91, 0);
        private Blt41_B bullet41_B_Right3 = new Blt41_B(89, 0);
        private Blt41_B bullet41_B_Right4 = new Blt41_B(91, 0);
        private Blt41_B bullet41_B_Right5 = new Blt41_B(89, 0);
        private Blt41_B bullet41_B_Right6 = new Blt41_B(91, 0);
        private Blt41_B bullet41_B_Right7 = new Blt41_B(89, 0);
        private Blt41_B bullet41_B_Up0 = new Blt41_B(181, 90);
        private Blt41_B bullet41_B_Up1 = new Blt41_B(179, 90);
        private Blt41_B bullet41_B_Up2 = new Blt41_B(181, 90);
        private Blt41_B bullet41_B_Up3 = new Blt41_B(179, 90);
        private Blt41_B bullet41_B_Up4 = new Blt41_B(181, 90);
        private Blt41_B bullet41_B_Up5 = new Blt41_B(179, 90);
        private Blt41_B bullet41_B_Up6 = new Blt41_B(181, 90);
        private Blt41_B bullet41_B_Up7 = new Blt41_B(179, 90);
        private Blt41_B bullet41_B_Down0 = new Blt41_B(1, 90);
        private Blt41_B bullet41_B_Down1 = new Blt41_B(359, 90);
        private Blt41_B bullet41_B_Down2 = new Blt41_B(1, 90);
        private Blt41_B bullet41_B_Down3 = new Blt41_B(359, 90);
        private Blt41_B bullet41_B_Down4 = new Blt41_B(1, 90);
        private Blt41_B bullet41_B_Down5 = new Blt41_B(359, 90);
        private Blt41_B bullet41_B_Down6 = new Blt41_B(1, 90);
        private Blt41_B bullet41_B_Down7 = new Blt41_B(359, 90);
        /// <summary>
        /// Emitters move before any bullet is drawn, so every bullet reads this frame's emitter
        /// position rather than last frame's.
        /// </summary>
        public void Draw()
        {

            drawA0右上_右下();
            drawA1左上_左下();
            drawA2左上_右上();
            drawA3左下_右下();

            // Bullet pairs 0–1, 2–3, 4–6 and 6–7 follow emitters 0, 1, 2 and 3; since Vector2 is a
            // struct, each Draw gets its own copy of the position.
            bullet41_B_Left0.Draw(listAPos[0]);
            bullet41_B_Left1.Draw(listAPos[0]);
            bullet41_B_Left2.Draw(listAPos[1]);
            bullet41_B_Left3.Draw(listAPos[1]);
            bullet41_B_Left4.Draw(listAPos[2]);
            bullet41_B_Left5.Draw(listAPos[2]);
            bullet41_B_Left6.Draw(listAPos[3]);
            bullet41_B_Left7.Draw(listAPos[3]);

            bullet41_B_Right0.Draw(listAPos[0]);
            bullet41_B_Right1.Draw(listAPos[0]);
            bullet41_B_Right2.Draw(listAPos[1]);
            bullet41_B_Right3.Draw(listAPos[1]);
            bullet41_B_Right4.Draw(listAPos[2]);
            bullet41_B_Right5.Draw(listAPos[2]);
            bullet41_B_Right6.Draw(listAPos[3]);
            bullet41_B_Right7.Draw(listAPos[3]);

            bullet41_B_Up0.Draw(listAPos[0]);
            bullet41_B_Up1.Draw(listAPos[0]);
            bullet41_B_Up2.Draw(listAPos[1]);
            bullet41_B_Up3.Draw(listAPos[1]);
            bullet41_B_Up4.Draw(listAPos[2]);
            bullet41_B_Up5.Draw(listAPos[2]);
            bullet41_B_Up6.Draw(listAPos[3]);
            bullet41_B_Up7.Draw(listAPos[3]);

            bullet41_B_Down0.Draw(listAPos[0]);
            bullet41_B_Down1.Draw(listAPos[0]);
            bullet41_B_Down2.Draw(listAPos[1]);
            bullet41_B_Down3.Draw(listAPos[1]);
            bullet41_B_Down4.Draw(listAPos[2]);
            bullet41_B_Down5.Draw(listAPos[2]);
            bullet41_B_Down6.Draw(listAPos[3]);
            bullet41_B_Down7.Draw(listAPos[3]);



        }

        /// <summary>
        /// Sends emitter 0 down the right edge from the top-right corner to the bottom-right corner
        /// and back.
        /// </summary>
        private void drawA0右上_右下()
        {
            // Runs once after Init and places the emitter on its start corner before it takes its
            // first step.
            if (!isA0ToBeginPos)
            {
                listAPos[0] = v2右上;
                isA0ToBeginPos = true;
            }

            if (!isA0MovToDown)
            {
                // Moves down by TElps × 350 and draws the emitter facing table angle 180; the up
                // branch uses angle 0.
                listAPos[0].Y += MovTimeHlp.TElps * intAMovSpd;
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, listAPos[0], Cir.c0360.ro[180]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, listAPos[0], Cfg.ArrowPtcScalePrm, 2);
            }
            else
            {
                listAPos[0].Y -= MovTimeHlp.TElps * intAMovSpd;
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, listAPos[0], Cir.c0360.ro[0]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, listAPos[0], Cfg.ArrowPtcScalePrm, 2);
            }

            // The turn check runs after the step, so the emitter can pass a corner by up to one
            // step before it turns; between the two corners the flag stays as it is.
            if (listAPos[0].Y > V2右下.Y) isA0MovToDown = true;
            else if (listAPos[0].Y < v2右上.Y) isA0MovToDown = false;
        }

        /// <summary>
        /// Same up-and-down motion as emitter 0 but on the left edge, between the top-left and
        /// bottom-left corners, and it passes plain 180 and 0 as the facing.
        /// </summary>
        private void drawA1左上_左下()
        {
            if (!isA1ToBeginPos)
            {
                listAPos[1] = v2左上;
                isA1ToBeginPos = true;
            }

            if (!isA1MovToDown)
            {
                listAPos[1].Y += MovTimeHlp.TElps * intAMovSpd;
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, listAPos[1], 180);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, listAPos[1], Cfg.ArrowPtcScalePrm, 2);
            }
            else
            {
                listAPos[1].Y -= MovTimeHlp.TElps * intAMovSpd;
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, listAPos[1], 0);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, listAPos[1], Cfg.ArrowPtcScalePrm, 2);
            }

            if (listAPos[1].Y > v2左下.Y) isA1MovToDown = true;
            else if (listAPos[1].Y < v2左上.Y) isA1MovToDown = false;
        }

        /// <summary>
        /// Sends emitter 2 across the top from the top-left corner to the top-right one and back;
        /// its step is Cfg.ItvPlus × 350 rather than a TElps-based step.
        /// </summary>
        private void drawA2左上_右上()
        {
            if (!isA2ToBeginPos)
            {
                listAPos[2] = v2左上;
                isA2ToBeginPos = true;
            }

            if (!isA2MovToDown)
            {
                listAPos[2].X += Cfg.ItvPlus * intAMovSpd;
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, listAPos[2], 90);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, listAPos[2], Cfg.ArrowPtcScalePrm, 2);
            }
            else
            {
                listAPos[2].X -= Cfg.ItvPlus * intAMovSpd;
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, listAPos[2], 270);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, listAPos[2], Cfg.ArrowPtcScalePrm, 2);
            }

            // Here MovToDown means heading left: it turns true past the right corner's X and false
            // again below the left corner's X.
            if (listAPos[2].X > v2右上.X) isA2MovToDown = true;
            else if (listAPos[2].X < v2左上.X) isA2MovToDown = false;
        }

        /// <summary>
        /// Sends emitter 3 along the bottom edge, starting at the bottom-left corner and stepping X
        /// by TElps × 350.
        /// </summary>
        private void drawA3左下_右下()
        {
            if (!isA3ToBeginPos)
            {
                listAPos[3] = v2左下;
                isA3ToBeginPos = true;
            }

            if (!isA3MovToDown)
            {
                listAPos[3].X += MovTimeHlp.TElps * intAMovSpd;
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, listAPos[3], 90);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, listAPos[3], Cfg.ArrowPtcScalePrm, 2);
            }
            else
            {
                listAPos[3].X -= MovTimeHlp.TElps * intAMovSpd;
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, listAPos[3], 270);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, listAPos[3], Cfg.ArrowPtcScalePrm, 2);
            }

            // Turns left past the top-right corner's X, and turns right again below v2右上.Y, which
            // equals posPrm, the same value as the left corners' X.
            if (listAPos[3].X > v2右上.X) isA3MovToDown = true;
            else if (listAPos[3].X < v2右上.Y) isA3MovToDown = false;
        }
    }
}
