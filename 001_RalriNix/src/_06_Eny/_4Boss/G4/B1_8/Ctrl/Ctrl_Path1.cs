/*
 * Runs the boss's timed bullet schedule once per frame. It advances the shared fTime, updates and
 * draws the path, and writes the 副3 target positions. It then draws each bullet group whose start
 * time has passed.
 */
using RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P1_Blt3;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl
{
    public class Ctrl_Path1 : CtrlBase
    {
        private const float prm1 = 10;
        Init init;
        /// <summary>
        /// Offset of 100 below the boss, scaled by Res.W on both axes.
        /// </summary>
        Vector2 pAdj = new Vector2(0, 100) * AldeRen.Res.W;

        public Ctrl_Path1(Init _init)
        {
            init = _init;
        }

        public void Init()
        {

        }

        public void Draw(Vector2 _l1, Vector2 _r1, Vector2 _l2, Vector2 _r2,
        Vector2 _l3, Vector2 _r3, Vector2 _l4, Vector2 _r4)
        {
            // fTime grows by ItvPlus / Res.W per call, and Init.InitPrm resets it to 0.
            init.fTime += Cfg.ItvPlus / AldeRen.Res.W;
            init.p1.Update();

            // Both targets are written only while 副3_1.pEny.X equals 9999 and the boss still has
            // HP.
            if (Game1.Braver.副3_1.pEny.X == 9999 && !init.p1.IsHp0)
            {
                Game1.Braver.副3_1.pEny = init.p1.RealPos + pAdj;
                Game1.Braver.副3_2.pEny = init.p1.RealPos + pAdj;
            }

            init.p1.Draw_HPCheck(init.eBrkType);

            // Each step returns if its time isn't reached, so groups unlock in order and keep
            // drawing once unlocked. At fTime 10, only g2_3, g2_4 and g3_1 draw. Past 32.879997,
            // all ten draw every frame, with g3_7 before g3_6.
            if (init.fTime > 0.6f) init.p1Blt.g2_3.Draw(_l4, init.p1.IsHp0); else return;
            if (init.fTime > 4.8f) init.p1Blt.g2_4.Draw(_r4, init.p1.IsHp0); else return;

            if (init.fTime > 9.000001f) init.p1Blt.g3_1.Draw(_l4, init.p1.IsHp0); else return;
            if (init.fTime > 13.200001f) init.p1Blt.g3_2.Draw(_r4, init.p1.IsHp0); else return;
            if (init.fTime > 17.400002f) init.p1Blt.g3_3.Draw(_l4, init.p1.IsHp0); else return;

            if (init.fTime > 25.6f) init.p1Blt.g3_4.Draw(_r4, init.p1.IsHp0); else return;
            if (init.fTime > 30.800001f) init.p1Blt.g3_5.Draw(_l4, init.p1.IsHp0); else return;
            if (init.fTime > 31.84f) init.p1Blt.g3_7.Draw(_l4, init.p1.IsHp0); else return;
            if (init.fTime > 32.879997f) init.p1Blt.g3_6.Draw(_l4, init.p1.IsHp0); else return;
            if (init.fTime > 32.879997f) init.p1Blt.g4_1.Draw(_r4, init.p1.IsHp0); else return;
        }
    }
}
