/*
 * Runs the timing for one enemy encounter. Ctrl owns a single Init that holds the path p1 and
 * every Blt group, and it hands that same Init to Ctrl_Path1, so both classes read and write one
 * shared state. Ctrl.Init must run before the first Draw, because Init.InitPrm creates the p1 that
 * every Draw touches. Each Draw adds elapsed time while the path is alive. Ctrl_Path1 then updates
 * the path and starts Blt groups one after another as its own timer passes fixed thresholds, all
 * drawn from the eighth position argument.
 */
using AldeRen;
using RalriNix._06_Eny._4Boss.G4.B1_7.Path;
using Microsoft.Xna.Framework;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl
{
    public class Ctrl : CtrlBase
    {
        /// <summary>
        /// Built in the constructor around the same Init instance as init, so a change made through
        /// either one is seen by both.
        /// </summary>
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

        public Ctrl()
        {
            // Init is a class, so Ctrl_Path1 keeps a reference to this object, not a copy; init.p1
            // is still null here until Init is called.
            ctrlP1 = new Ctrl_Path1(init);
        }

        /// <summary>
        /// Resets the base state, rebuilds the path and every Blt group with the given hit points,
        /// break type and speed, then resets the path controller; calling it again starts over from
        /// time 0.
        /// </summary>
        public void Init(float _hp, EBrkType _brk, Vector2 _spd)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _spd);
            ctrlP1.Init();
        }

        public void Draw(Vector2 _l1, Vector2 _r1, Vector2 _l2, Vector2 _r2, Vector2 _l3, Vector2 _r3, Vector2 _l4, Vector2 _r4)
        {
            L1 = _l1;
            R1 = _r1;
            L2 = _l2;
            R2 = _r2;
            L3 = _l3;
            R3 = _r3;
            L4 = _l4;
            R4 = _r4;
            // Elapsed time counts only while the path still has hit points and has not finished.
            if (!init.p1.IsHp0 && !init.p1.IsOver)
                init.ElpsTime += MovTimeHlp.TElps;

            ctrlP1.Draw(_l1, _r1, _l2, _r2, _l3, _r3, _l4, _r4);
        }

    }

    public class Ctrl_Path1 : CtrlBase
    {
        private const float prm1 = 10;

        Init init;

        public Ctrl_Path1(Init _init)
        {
            init = _init;
        }

        public void Init()
        {

        }

        public void Draw(Vector2 _l1, Vector2 _r1, Vector2 _l2, Vector2 _r2, Vector2 _l3, Vector2 _r3, Vector2 _l4, Vector2 _r4)
        {
            // fTime grows by Cfg.ItvPlus / Res.W on each call and is set back to 0 by InitPrm, so
            // the thresholds below are in those units; with a step of 0.02, for example, the first
            // group starts after about 30 calls and the last after about 150.
            init.fTime += Cfg.ItvPlus / Res.W;
            init.p1.Update();
            init.p1.Draw_HPCheck(init.eBrkType);

            // A group stays active once its threshold is passed, so the groups overlap: after 3
            // all four are drawn on each call. All of them are drawn from _r4 and each is told
            // whether the path has lost its hit points.
            if(init.fTime > 0.6f)
                init.p1Blt.g1_9.Draw(_r4, init.p1.IsHp0);
            if (init.fTime > 1.4000001f)
                init.p1Blt.g1_8.Draw(_r4, init.p1.IsHp0);

            if (init.fTime > 2.2f)
                init.p1Blt.g2_1.Draw(_r4, init.p1.IsHp0);
            if (init.fTime > 3f)
                init.p1Blt.g2_2.Draw(_r4, init.p1.IsHp0);
        }

    }

    public class Init : InitBase
    {
        public Path1 p1;
        public float fTime;

        #region 分数控制
        /// <summary>
        /// Reads p1, so it is valid only after InitPrm has run.
        /// </summary>
        public void SetScore0_p1()
        {
            p1.eny1.faCtrl.BaseScore = Score.S00000;
        }
        #endregion

        public Init_P1Blt p1Blt = new Init_P1Blt();
        public Init_P2Blt p2Blt = new Init_P2Blt();

        public Init() { }

        /// <summary>
        /// Order matters: the path is built first, then its score is set, and the Blt groups and
        /// fTime are reset last.
        /// </summary>
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd)
        {
            this.Init(_brk);
            FA1_四眼八爪 p1_fa1 = new FA1_四眼八爪(_hp);
            // The hit points reach the path through the FA1_四眼八爪 object; the over delay passed is
            // 0.
            p1 = new Path1(p1_fa1.fa, _spd, 0);       
            p1.SetNoAddBlts();
            p1.eny1.faCtrl.BaseScore = Score.S05000;

            p1Blt.Init();
            p2Blt.Init();
            fTime = 0;
        }
    }


    /// <summary>
    /// Same-typed fields such as g1_4 and g1_7 are separate instances, each with its own state.
    /// </summary>
    public class Init_P1Blt
    {
        public P1_Blt1 g1_1 = new P1_Blt1(3);
        public P1_Blt2 g1_2 = new P1_Blt2();
        public P1_Blt3.Blt1_1 g1_3_1 = new P1_Blt3.Blt1_1();
        public P1_Blt3.Blt1_2 g1_3_2 = new P1_Blt3.Blt1_2();
        public P1_Blt3.Blt2 g1_4 = new P1_Blt3.Blt2();
        public P1_Blt3.Blt3_1 g1_5 = new P1_Blt3.Blt3_1();
        public P1_Blt3.Blt3_2 g1_6 = new P1_Blt3.Blt3_2();
        public P1_Blt3.Blt2 g1_7 = new P1_Blt3.Blt2();
        public P1_Blt3.Blt3_1 g1_8 = new P1_Blt3.Blt3_1();
        public P1_Blt3.Blt3_2 g1_9 = new P1_Blt3.Blt3_2();

        public P1_Blt2 g2_1 = new P1_Blt2();
        public P1_Blt3.Blt1_1 g2_2 = new P1_Blt3.Blt1_1();
        public P1_Blt3.Blt1_2 g2_3 = new P1_Blt3.Blt1_2();
        public P1_Blt1 g2_4 = new P1_Blt1(3);

        public P1_Blt3.Blt1_1 g3_1 = new P1_Blt3.Blt1_1();
        public P1_Blt3.Blt1_2 g3_2 = new P1_Blt3.Blt1_2();
        public P1_Blt1 g3_3 = new P1_Blt1(3);

        public P1_Blt2 g3_4 = new P1_Blt2();
        public P1_Blt3.Blt2 g3_5 = new P1_Blt3.Blt2();
        public P1_Blt3.Blt3_1 g3_6 = new P1_Blt3.Blt3_1();
        public P1_Blt3.Blt3_2 g3_7 = new P1_Blt3.Blt3_2();

        public P1_Blt1 g4_1 = new P1_Blt1(3);

        /// <summary>
        /// Calls Init on every field, so each InitPrm returns all groups to their start state.
        /// </summary>
        public void Init()
        {
            InitPrm_P1_Blt1();
            InitPrm_P1_Blt2();
            InitPrm_P1_Blt3();
            InitPrm_P1_Blt4();
        }

        private void InitPrm_P1_Blt1()
        {
            g1_1.Init();
            g1_2.Init();
            g1_3_1.Init();
            g1_3_2.Init();
            g1_4.Init();
            g1_5.Init();
            g1_6.Init();
            g1_7.Init();
            g1_8.Init();
            g1_9.Init();
        }

        private void InitPrm_P1_Blt2()
        {
            g2_1.Init();
            g2_2.Init();
            g2_3.Init();
            g2_4.Init();
        }

        private void InitPrm_P1_Blt3()
        {
            g3_1.Init();
            g3_2.Init();
            g3_3.Init();
            g3_4.Init();
            g3_5.Init();
            g3_6.Init();
            g3_7.Init();
        }

        private void InitPrm_P1_Blt4()
        {
            g4_1.Init();
        }
    }
}
