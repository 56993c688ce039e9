/*
 * Holds delays between enemy waves as static floats. Each block is multiplied by its own adj
 * factor. All values are fixed when the type initializes.
 */
using Microsoft.Xna.Framework;

using MonoGame;

namespace AldeRen
{
	public static class WaveDelay
	{
		// ------------------------------------------------------------------------
		//           Dynamic_Initialize
		// ------------------------------------------------------------------------

		// Game_01_EnemyInit_WaveDelay
		public static float adjG1_N = 1.0f;
		/// <summary>
		/// Static initializers run in textual order, so adjG1_N is already 1.0 here. These products
		/// are computed once, and changing adjG1_N at runtime does not rescale them. Example:
		/// g1_N_w02 is 1.20 times 1.0, which is 1.2.
		/// </summary>
		public static float
			g1_N_w00 = 0.19f * adjG1_N,
			g1_N_w01 = 0.10f * adjG1_N,
			g1_N_w02 = 1.20f * adjG1_N,
			g1_N_w03 = 1.20f * adjG1_N,
			g1_N_w04 = 1.20f * adjG1_N,
			g1_N_w05 = 1.5f  * adjG1_N,
			g1_N_w06 = 0.5f  * adjG1_N,
			g1_N_w07 = 0.6f  * adjG1_N,
			g1_N_w08 = 0.5f  * adjG1_N,
			g1_N_w09 = 0.6f  * adjG1_N,
			g1_N_w10 = 1.2f  * adjG1_N,
			g1_N_w11 = 1.2f  * adjG1_N,

			g1_N_w20 = 0.0f,
			g1_N_w21 = 0.0f,
			g1_N_w22 = 0.0f,
			g1_N_w23 = 0.0f,

			g1_N_w30 = 0.0f,
			g1_N_w31 = 0.0f,
			g1_N_w32 = 0.0f,
			g1_N_w33 = 0.0f
			;

		/// <summary>
		/// Same pattern as the block above, except that the 0.00 entries do not use adjG1_H and
		/// stay zero whatever it is set to.
		/// </summary>
		public static float adjG1_H = 1.0f;
		public static float
			g1_H_00  = 1.50f * adjG1_H,
			g1_H_01  = 0.62f * adjG1_H,
			g1_H_02  = 1.80f * adjG1_H,
			g1_H_03  = 0.70f * adjG1_H,
			g1_H_04  = 1.80f * adjG1_H,
			g1_H_05  = 1.80f * adjG1_H,
			g1_H_06  = 1.80f * adjG1_H,
			g1_H_07  = 2.10f * adjG1_H,
			g1_H_08  = 1.10f * adjG1_H,
			g1_H_09  = 1.20f * adjG1_H,
			g1_H_10  = 1.10f * adjG1_H,
			g1_H_11  = 1.20f * adjG1_H,
			g1_H_12  = 1.80f * adjG1_H,

			g1_H_20  = 1.20f * adjG1_H,

			g1_H_30  = 0.00f,
			g1_H_31  = 0.00f,
			g1_H_32  = 0.00f,
			g1_H_33  = 0.00f,
			g1_H_34  = 0.00f,
			g1_H_35  = 0.00f
			;
		/// <summary>
		/// Each entry uses adjG2_N, and that field is set to 1.0 just above, so these delays equal
		/// their literals: for example, g2_N_03 is 4.4.
		/// </summary>
		public static float adjG2_N = 1.0f;
		public static float
			g2_N_00   = 0.5f * adjG2_N,
			g2_N_01   = 0.5f * adjG2_N,
			g2_N_02   = 1.8f * adjG2_N,
			g2_N_03   = 4.4f * adjG2_N,
			g2_N_10   = 3.5f * adjG2_N,
			g2_N_11   = 1.4f * adjG2_N,
			g2_N_12   = 1.2f * adjG2_N,
			g2_N_13   = 1.3f * adjG2_N,
			g2_N_14   = 3.25f * adjG2_N,
			g2_N_15   = 2.3f * adjG2_N,
			g2_N_16   = 0.2f * adjG2_N,

			g2_N_20   = 0.5f * adjG2_N,
			g2_N_21   = 0.5f * adjG2_N,
			g2_N_22   = 0.5f * adjG2_N,
			
			g2_N_30   = 0.5f * adjG2_N,
			g2_N_31   = 0.5f * adjG2_N,
			g2_N_32   = 0.5f * adjG2_N
			;

		/// <summary>
		/// Follows the adjG2_N block with a few extra entries. Here g2_H_30 to g2_H_32 are 3.5
		/// instead of 0.5.
		/// </summary>
		public static float adjG2_H = 1.0f;
		public static float
			g2_H_00   = 0.5f * adjG2_H,
			g2_H_01   = 0.5f * adjG2_H,
			g2_H_02   = 1.8f * adjG2_H,
			g2_H_03   = 4.4f * adjG2_H,
			g2_H_10   = 3.5f * adjG2_H,
			g2_H_11   = 1.4f * adjG2_H,
			g2_H_12   = 1.2f * adjG2_H,
			g2_H_13   = 1.3f * adjG2_H,
			g2_H_14   = 3.25f * adjG2_H,
			g2_H_15   = 3.25f * adjG2_H,
			g2_H_16   = 2.3f * adjG2_H,
			g2_H_17   = 2.3f * adjG2_H,
			g2_H_18   = 0.2f * adjG2_H,

			g2_H_20   = 0.5f * adjG2_H,
			g2_H_21   = 0.5f * adjG2_H,
			g2_H_22   = 0.5f * adjG2_H,
			
			g2_H_30   = 3.5f * adjG2_H,
			g2_H_31   = 3.5f * adjG2_H,
			g2_H_32   = 3.5f * adjG2_H
			;

		public static float adjG3_N = 1.0f;



		public static float adjG3_H = 1.0f;

		public static float adjG4_N = 1.0f;

		public static float adjG4_H = 1.0f;

		public static float adjG4L_N = 1.0f;

		public static float adjG4L_H= 1.0f;
	}
}
