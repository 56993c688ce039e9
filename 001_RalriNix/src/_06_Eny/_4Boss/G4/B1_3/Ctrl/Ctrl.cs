/*
 * Runs one boss encounter frame by frame. Ctrl.Init resets the base state, then Init.InitPrm
 * builds the enemy path, score and both bullet sets. Each Ctrl.Draw advances elapsed time and
 * hands the frame to Ctrl_Path1. Both classes share one Init instance, and p1 stays null until
 * InitPrm runs, so Init must come before the first Draw.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._4Boss.G4.B1_3.Path;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl {
    public class Ctrl:CtrlBase {
        public Ctrl_Path1 ctrlP1;

        Vector2 L1;
        Vector2 L2;
        Vector2 L3;
        Vector2 L4;
        Vector2 R1;
        Vector2 R2;
        Vector2 R3;
        Vector2 R4;

        public Init init = new Init();

        public Ctrl() {
            // Passes the same Init object that the field holds, so when a later InitPrm replaces
            // init.p1, Ctrl_Path1 sees the new path without being rewired.
            ctrlP1 = new Ctrl_Path1(init);
        }
        public void Init(float _hp, EBrkType _brk, Vector2 _spd) {
            BaseInit();

            init.InitPrm(_hp, _brk, _spd);

            ctrlP1.Init();
        }
        public void Draw(
            Vector2 _l1, Vector2 _r1,
            Vector2 _l2, Vector2 _r2,
            Vector2 _l3, Vector2 _r3,
            Vector2 _l4, Vector2 _r4) {

            L1 = _l1;
            R1 = _r1;
            L2 = _l2;
            R2 = _r2;
            L3 = _l3;
            R3 = _r3;
            L4 = _l4;
            R4 = _r4;

            // Elapsed time stops counting once the enemy's HP reaches zero or its path is over.
            if (!init.p1.IsHp0 && !init.p1.IsOver)
                init.ElpsTime += MovTimeHlp.TElps;

            ctrlP1.Draw(_l1, _r1, _l2, _r2, _l3, _r3, _l4, _r4);
        }

    }




    public class Ctrl_Path1:CtrlBase {
        Init init;
        public Ctrl_Path1(Init _init) {
            init = _init;
        }
        public void Init() {
        }
        const float prm1 = 10;
        public void Draw(
            Vector2 _l1, Vector2 _r1,
            Vector2 _l2, Vector2 _r2,
            Vector2 _l3, Vector2 _r3,
            Vector2 _l4, Vector2 _r4) {

            // InitPrm resets fTime to 0, and each call adds Cfg.ItvPlus / Res.W; if that step were
            // 0.03, fTime would reach 0.42 on the 14th call, the first call that passes the check
            // below.
            init.fTime += Cfg.ItvPlus / Res.W;
            init.p1.Update();
            init.p1.Draw_HPCheck(init.eBrkType);


            // The first bullet pattern starts only after fTime passes 0.4; of the eight positions,
            // only _l4 is used, as its origin.
            if (init.fTime > 0.4f) init.p1Blt.g1_1.Draw(_l4, init.p1.IsHp0);
        }
    }



    public class Init:InitBase {
        public Path.Path1 p1;
        public float fTime;

        public void SetScore0_p1() {
            p1.eny1.faCtrl.BaseScore = Score.S00000;
        }

        public Init_P1Blt p1Blt = new Init_P1Blt();
        public Init_P2Blt p2Blt = new Init_P2Blt();

        public Init() { }

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd) {
            this.Init(_brk);

            p1 = new Path.Path1(new FA1_四眼八爪(_hp).fa, _spd, 0.0f);
            p1.SetNoAddBlts();
            p1.eny1.faCtrl.BaseScore = Score.S05000;
            p1Blt.Init();
            p2Blt.Init();

            fTime = 0;
        }
    }

}
