/*
 * Drives one boss phase each frame. Ctrl owns a single Init state object and hands that same
 * instance to Ctrl_Path1, so both read and change the same path, timer and bullet objects.
 * Ctrl.Init resets the base state, rebuilds the path and bullets through Init.InitPrm, then resets
 * Ctrl_Path1. It must run before Ctrl.Draw, because init.p1 stays null until InitPrm has run. Each
 * Ctrl.Draw advances the elapsed-time counter while the enemy lives, then Ctrl_Path1.Draw updates
 * and draws the path and, after a short delay, draws two bullet objects at the fourth left and
 * right anchor points.
 */
using AldeRen;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl
{
	using Path = RalriNix._06_Eny._4Boss.G4.B1_5.Path;


	//***********************************************************************
	//***********************************************************************
	public class Ctrl : CtrlBase
	{
#region  //*** Path, etc
		//*******************************************************************
		// using
		//*******************************************************************
		public Ctrl_Path1 ctrlP1;

#endregion  //******** End of Path, etc --------------------

#region  //******** P  a r a m y  --------------------
        /// <summary>
        /// Copies of the eight anchor positions from the latest Draw call, paired left and right by
        /// index.
        /// </summary>
        Vector2 L1;
        Vector2 L2;
        Vector2 L3;
        Vector2 L4;

        Vector2 R1;
        Vector2 R2;
        Vector2 R3;
        Vector2 R4;
#endregion //******** P  a r a m y  -------------



		/// <summary>
		/// Created once per Ctrl and shared by reference with ctrlP1, so the state that
		/// Init.InitPrm resets is the state Ctrl_Path1 reads.
		/// </summary>
		public Init init = new Init();
		//***************************************************************
		// C o n s t r u c t o r - 初期化
		//***************************************************************
		public Ctrl()
		{
			ctrlP1 = new Ctrl_Path1(init);
        }

		public void Init(float _hp, EBrkType _brk, Vector2 _spd)
		{
			BaseInit();

			// Rebuilds p1 with the given HP and speed and zeroes fTime. This must come before
			// ctrlP1.Init and before any Draw, because Draw dereferences init.p1.
			init.InitPrm(_hp, _brk, _spd);

			ctrlP1.Init();
		}
		//**********************
		//*****
		public void Draw(
            Vector2 _l1, Vector2 _r1,
            Vector2 _l2, Vector2 _r2,
            Vector2 _l3, Vector2 _r3,
            Vector2 _l4, Vector2 _r4)
		{
            L1 = _l1;
            R1 = _r1;
            L2 = _l2;
            R2 = _r2;
            L3 = _l3;
            R3 = _r3;
            L4 = _l4;
            R4 = _r4;


            // ElpsTime stops growing once HP reaches zero or the path is over, so it freezes at
            // the value it had at that moment.
            if (!init.p1.IsHp0 && !init.p1.IsOver)  //ずっと落しはマズイ.
                init.ElpsTime += MovTimeHlp.TElps;


			// Passes the caller's positions straight through, but Ctrl_Path1.Draw only uses the
			// fourth pair.
			ctrlP1.Draw(
                _l1, _r1,
                _l2, _r2,
                _l3, _r3,
                _l4, _r4);
			
		}

		
	}//endof class Ctrl
	//***********************************************************************
	//***********************************************************************
	public class Ctrl_Path1 : CtrlBase
	{
#region //***** P a r a m e t e r  ***********
		const float prm1 = 10;
#endregion //*** (E n d) P a r a m y*************

		Init init;


		public Ctrl_Path1(Init _init)
		{
			init = _init;
		}
		public void Init()
		{
        }

        public void Draw(
            Vector2 _l1, Vector2 _r1,
            Vector2 _l2, Vector2 _r2,
            Vector2 _l3, Vector2 _r3,
            Vector2 _l4, Vector2 _r4)
		{ //***********************************
            // fTime grows by Cfg.ItvPlus / Res.W on each call. For example, with that ratio at
            // 0.03, fTime is 0.39 after 13 calls and 0.42 after 14, so the bullets below first
            // draw on the 14th call.
            init.fTime += Cfg.ItvPlus / Res.W;
			// The path is advanced first and then drawn with the break type stored by InitPrm.
			init.p1.Update();
            init.p1.Draw_HPCheck(init.eBrkType);

            if (init.fTime > 0.4f)
            {
                // Each object receives the current IsHp0 flag. The fTime gate is the only
                // condition here, so these calls continue after HP reaches zero.
                init.p1Blt.g1_3_1.Draw(_l4, init.p1.IsHp0);
                init.p1Blt.g1_3_2.Draw(_r4, init.p1.IsHp0);
            }
        }
    }
    //*****************************************
    //*****************************************
    public class Init : InitBase
    {
        /// <summary>
        /// Null until InitPrm runs, and every Draw path reads it.
        /// </summary>
        public Path.Path1 p1;
        /// <summary>
        /// Advanced by Ctrl_Path1.Draw and reset to 0 by InitPrm. Once it passes 0.4, the bullet
        /// draws begin.
        /// </summary>
        public float fTime;

        /// <summary>
        /// Replaces the S05000 base score set in InitPrm. It acts on the current p1, so a later
        /// InitPrm builds a new path and restores S05000.
        /// </summary>
        public void SetScore0_p1()
        {
            p1.eny1.faCtrl.BaseScore = Score.S00000;
        }

        /// <summary>
        /// Created once with Init. InitPrm re-initializes these same objects rather than replacing
        /// them.
        /// </summary>
        public Init_P1Blt p1Blt = new Init_P1Blt();
        public Init_P2Blt p2Blt = new Init_P2Blt();

        public Init() { }

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd)
        {
            this.Init(_brk);

            // Uses the FA1C constructor with an end delay of 0, so the creature is placed with a
            // zero offset.
            p1 = new Path.Path1(new FA1_四眼八爪(_hp).fa, _spd, 0);
            p1.SetNoAddBlts();

            p1.eny1.faCtrl.BaseScore = Score.S05000;
            
            p1Blt.Init();
            p2Blt.Init();

            fTime = 0;
        }
    }

    /// <summary>
    /// Holds the first path's bullet objects in four groups. Init reaches every object's Init
    /// through the four group methods, and of all these objects only g1_3_1 and g1_3_2 are drawn by
    /// Ctrl_Path1.
    /// </summary>
    public class Init_P1Blt
    {
        public P1_Blt3.Blt1_1 g1_3_1 = new P1_Blt3.Blt1_1();
        public P1_Blt3.Blt1_2 g1_3_2 = new P1_Blt3.Blt1_2();

        public void Init()
        {
            InitPrm_P1_Blt1();
            InitPrm_P1_Blt2();
            InitPrm_P1_Blt3();
            InitPrm_P1_Blt4();
        }

        /// <summary>
        /// Includes g1_3_1 and g1_3_2, which are declared apart from the other group-one fields.
        /// </summary>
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



        //**********************************
        // 排出弾ロジック..
        //**********************************
        public P1_Blt1 g1_1 = new P1_Blt1(3);
        public P1_Blt2 g1_2 = new P1_Blt2();

        public P1_Blt3.Blt2 g1_4 = new RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P1_Blt3.Blt2();
        public P1_Blt3.Blt3_1 g1_5 = new RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P1_Blt3.Blt3_1();
        public P1_Blt3.Blt3_2 g1_6 = new RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P1_Blt3.Blt3_2();
        public P1_Blt3.Blt2 g1_7 = new RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P1_Blt3.Blt2();
        public P1_Blt3.Blt3_1 g1_8 = new RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P1_Blt3.Blt3_1();
        public P1_Blt3.Blt3_2 g1_9 = new RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P1_Blt3.Blt3_2();

        public P1_Blt2 g2_1 = new P1_Blt2();
        public P1_Blt3.Blt1_1 g2_2 = new RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P1_Blt3.Blt1_1();
        public P1_Blt3.Blt1_2 g2_3 = new RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P1_Blt3.Blt1_2();
        public P1_Blt1 g2_4 = new P1_Blt1(3);

        public P1_Blt3.Blt1_1 g3_1 = new RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P1_Blt3.Blt1_1();
        public P1_Blt3.Blt1_2 g3_2 = new RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P1_Blt3.Blt1_2();
        public P1_Blt1 g3_3 = new P1_Blt1(3);
        public P1_Blt2 g3_4 = new P1_Blt2();
        public P1_Blt3.Blt2 g3_5 = new RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P1_Blt3.Blt2();
        public P1_Blt3.Blt3_1 g3_6 = new RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P1_Blt3.Blt3_1();
        public P1_Blt3.Blt3_2 g3_7 = new RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P1_Blt3.Blt3_2();

        public P1_Blt1 g4_1 = new P1_Blt1(3);
    }
}
