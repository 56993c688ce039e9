/*
 * Holds movement speeds as static fields. Bullet speeds named B are floats scaled by the factor
 * B_Prm. Enemy speeds named E and the group fields named G are vectors built by multiplying a base
 * number by ResScale_V2, so each axis scales on its own. OnInit stores the scale and fills both
 * sets; until it runs, the vector fields are Vector2.Zero and the float fields hold their
 * initializer values.
 */
using Microsoft.Xna.Framework;
using System;

namespace AldeRen
{
	public static class Spd
	{
		// ------------------------------------------------------------------------
		//           Dynamic_Initialize
		// ------------------------------------------------------------------------

		public static Vector2 ResScale_V2 = new Vector2(1.0f, 1.0f);


		// ------------------------------------------------------------------------
		//           Action
		// ------------------------------------------------------------------------

		public static void OnInit(Vector2 _ResScale_V2)
		{
			// The scale must be stored before Init_Eny runs, because every vector is computed from
			// ResScale_V2 at that moment. Changing ResScale_V2 alone later does not update them.
			ResScale_V2 = _ResScale_V2;
			Init_Blt();
			Init_Eny();
		}


		// ------------------------------------------------------------------------
		//           Action_Set
		// ------------------------------------------------------------------------

		private static void Init_Blt()
		{
			// Uses only B_Prm, so these values do not depend on the resolution scale. Each is its
			// base times 0.94: for example, 400 gives 376.
			B032 =  32.0f * B_Prm;
			B190 = 190.0f * B_Prm;
			B300 = 320.0f * B_Prm;
			B320 = 320.0f * B_Prm;
			B350 = 350.0f * B_Prm;
			B380 = 380.0f * B_Prm;
			B400 = 400.0f * B_Prm;
			B450 = 450.0f * B_Prm;
			B540 = 540.0f * B_Prm;
			B600 = 600.0f * B_Prm;
			B660 = 660.0f * B_Prm;
		}

		private static void Init_Eny()
		{
			// A scalar times a vector scales each axis. With ResScale_V2 (1.5, 1.25), E0200
			// becomes (300, 250).
			E0032 =   32 * ResScale_V2;
			E0045 =   45 * ResScale_V2;
			E0070 =   70 * ResScale_V2;
			E0110 =  110 * ResScale_V2;
			E0170 =  170 * ResScale_V2;
			E0200 =  200 * ResScale_V2;
			E0270 =  270 * ResScale_V2;
			E0300 =  300 * ResScale_V2;
			E0350 =  350 * ResScale_V2;
			E0400 =  400 * ResScale_V2;
			E0450 =  450 * ResScale_V2;
			E0650 =  650 * ResScale_V2;
			E0800 =  800 * ResScale_V2;
			E0950 =  950 * ResScale_V2;
			E1050 = 1050 * ResScale_V2;
			E1500 = 1500 * ResScale_V2;
			E3500 = 3500 * ResScale_V2;
			// The group setters run after the shared E values and read the same ResScale_V2.
			Init_Eny_G1();
			Init_Eny_G2();
			Init_Eny_G3();
			Init_Eny_G4();
			Init_Eny_G4L();
			E月之泪 = 250 * ResScale_V2;
			E月之泪Slow = 190 * ResScale_V2;
			ECrystal_G3 = 12 * ResScale_V2;
		}

		private static void Init_Eny_G1()
		{
			G1B1_Easy_55  =  55 * ResScale_V2;
			G1B1_Easy_200 = 200 * ResScale_V2;

			G1B2_Easy_470 = 440 * ResScale_V2;
		}

		public  static float DeadBltSpd = 274.5f;
		/// <summary>
		/// Static initializers run in textual order, and B_Prm appears before the B fields below,
		/// so their initial values already include it.
		/// </summary>
		private static float B_Prm = 0.94f;
		private static void Init_Eny_G2()
		{
			G2B1_Easy_65  =  60 * ResScale_V2;
			G2B2_Easy_270 = 500 * ResScale_V2;
		}

		private static void Init_Eny_G3()
		{
			// The trailing 1.0f leaves the vector unchanged.
			G3B1P1_N =  14 * ResScale_V2 * 1.0f;
			G3B1P2_N =  45 * ResScale_V2 * 1.0f;
			G3B1P3_N =  45 * ResScale_V2 * 1.0f;
			G3B1P4_N =  45 * ResScale_V2 * 1.0f;

			G3B1P1_H =  13.2f * ResScale_V2 * 1.0f;
			G3B1P2_H =  45 * ResScale_V2 * 1.0f;
			G3B1P3_H =  45 * ResScale_V2 * 1.0f;
			G3B1P4_H =  45 * ResScale_V2 * 1.0f;

			G3B1P1_L =  13.2f * ResScale_V2 * 1.0f;
			G3B1P2_L =  45 * ResScale_V2 * 1.0f;
			G3B1P3_L =  45 * ResScale_V2 * 1.0f;
			G3B1P4_L =  45 * ResScale_V2 * 1.0f;
		}

		private static void Init_Eny_G4()
		{
			G4B1_Easy_10 =  50 * ResScale_V2;
			G4B1_Easy_20 =  80 * ResScale_V2;

			G4B2_Easy_50 =  20 * ResScale_V2;
		}

		private static void Init_Eny_G4L()
		{
			G4LB1 =  14 * ResScale_V2 * 1.0f;
		}

		public static Vector2 E0032;
		public static Vector2 E0045;
		public static Vector2 E0070;
		public static Vector2 E0110;
		public static Vector2 E0170;

		public static Vector2 E0200;
		public static Vector2 E0270;
		public static Vector2 E0300;	
		public static Vector2 E0350;	

		public static Vector2 E0400;	
		public static Vector2 E0450;	
		public static Vector2 E0650;	
		public static Vector2 E0800;	

		public static Vector2 E0950;
		public static Vector2 E1050;
		public static Vector2 E1500;
		public static Vector2 E3500;

		public static Vector2 G1B1_Easy_55;
		public static Vector2 G1B1_Easy_200;

		public static Vector2 G1B2_Easy_470;

		public static Vector2 G2B1_Easy_65;
		public static Vector2 G2B2_Easy_270;


		public static Vector2 G3B1P1_N;
		public static Vector2 G3B1P1_H;
		public static Vector2 G3B1P1_L;

		public static Vector2 G3B1P2_N;
		public static Vector2 G3B1P2_H;
		public static Vector2 G3B1P2_L;

		public static Vector2 G3B1P3_N;
		public static Vector2 G3B1P3_H;
		public static Vector2 G3B1P3_L;


		public static Vector2 G3B1P4_N;
		public static Vector2 G3B1P4_H;
		public static Vector2 G3B1P4_L;


		public static Vector2 G4B1_Easy_10;
		public static Vector2 G4B1_Easy_20;

		public static Vector2 G4B2_Easy_50;


		public static Vector2 E月之泪;
		public static Vector2 E月之泪Slow;

		public static Vector2 ECrystal_G3;

		/// <summary>
		/// These initial values hold before OnInit, and Init_Blt recomputes the B fields it lists.
		/// B170 and B230 are only set here.
		/// </summary>
		public static float B032 =  32.0f * B_Prm;
		public static float B170 = 170.0f * B_Prm;
		public static float B190 = 190.0f * B_Prm;
		public static float B230 = 230.0f * B_Prm;
		public static float B300 = 300.0f * B_Prm;
		public static float B320 = 320.0f * B_Prm;
		public static float B350 = 350.0f * B_Prm;
		public static float B380 = 380.0f * B_Prm;
		public static float B400 = 400.0f * B_Prm;
		public static float B450 = 450.0f * B_Prm;
		public static float B540 = 540.0f * B_Prm;
		public static float B600 = 600.0f * B_Prm;
		public static float B660 = 660.0f * B_Prm;


		public static Vector2 G4LB1;
		/// <summary>
		/// Computed once at type initialization from B_Prm; OnInit does not touch it.
		/// </summary>
		public static float UpgradeItm = 175.0f * B_Prm;
		/// <summary>
		/// These level speeds are plain values, scaled by neither B_Prm nor ResScale_V2.
		/// </summary>
		public static float MovSpdLv3 = 460.0f;
		public static float MovSpdLv2 = 460.0f;
		public static float MovSpdLv1 = 119;
    }
}
