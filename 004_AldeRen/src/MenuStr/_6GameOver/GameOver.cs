/*
 * Builds eight menu items per table from six static text tables, using the same slot scheme as the
 * score menu: slot n takes la{n}_1, la{n}_2, la{n}_3 and dc{n}. Constructing Ctrl runs the base
 * constructor and then six methods. Each method fills one group of fields inherited from
 * BaseLangCtrl, for slots 0 through 7. In all six tables every label is an empty string and every
 * dc array holds six empty strings, so all 48 items are built from empty text until the
 * initializers are edited.
 */
namespace AldeRen.MenuStr._6GameOver
{
	/// <summary>
	/// Shares its simple name with the Ctrl in the score namespace. The two are told apart only by
	/// namespace, so code that imports both must qualify the name.
	/// </summary>
	public class Ctrl : BaseLangCtrl
	{
		/// <summary>
		/// Base construction completes before any field here is assigned. Each of the six calls
		/// writes its own set of eight fields, so reordering them has no effect on the final state,
		/// while removing one leaves that group unassigned by this class.
		/// </summary>
		public Ctrl() : base()
		{
			Ctrl_Ch();
			Ctrl_En();
			Ctrl_Fr();
			Ctrl_Jp();
			Ctrl_Ru();
			Ctrl_Es();
		}
		/// <summary>
		/// Unlike the score menu, this mapping runs to slot 7, giving eight items per group;
		/// Ch7_000 is built from GameOverCh.la7_1, la7_2, la7_3 and dc7.
		/// </summary>
		private void Ctrl_Ch()
		{
			// Each statement reads four static fields at the moment it runs. The runtime
			// initializes GameOverCh before the first of these reads, so no setup call is needed.
			Ch0_000 = new MMenuItm(GameOverCh.la0_1, GameOverCh.la0_2, GameOverCh.la0_3, GameOverCh.dc0);
			Ch1_000 = new MMenuItm(GameOverCh.la1_1, GameOverCh.la1_2, GameOverCh.la1_3, GameOverCh.dc1);
			Ch2_000 = new MMenuItm(GameOverCh.la2_1, GameOverCh.la2_2, GameOverCh.la2_3, GameOverCh.dc2);
			Ch3_000 = new MMenuItm(GameOverCh.la3_1, GameOverCh.la3_2, GameOverCh.la3_3, GameOverCh.dc3);
			Ch4_000 = new MMenuItm(GameOverCh.la4_1, GameOverCh.la4_2, GameOverCh.la4_3, GameOverCh.dc4);
			Ch5_000 = new MMenuItm(GameOverCh.la5_1, GameOverCh.la5_2, GameOverCh.la5_3, GameOverCh.dc5);
			Ch6_000 = new MMenuItm(GameOverCh.la6_1, GameOverCh.la6_2, GameOverCh.la6_3, GameOverCh.dc6);
			Ch7_000 = new MMenuItm(GameOverCh.la7_1, GameOverCh.la7_2, GameOverCh.la7_3, GameOverCh.dc7);
		}
		/// <summary>
		/// Reads GameOverEn into the En*_001 fields with the same index mapping. The suffix stays
		/// fixed within a group while the leading digit follows the slot.
		/// </summary>
		private void Ctrl_En()
		{
			En0_001 = new MMenuItm(GameOverEn.la0_1, GameOverEn.la0_2, GameOverEn.la0_3, GameOverEn.dc0);
			En1_001 = new MMenuItm(GameOverEn.la1_1, GameOverEn.la1_2, GameOverEn.la1_3, GameOverEn.dc1);
			En2_001 = new MMenuItm(GameOverEn.la2_1, GameOverEn.la2_2, GameOverEn.la2_3, GameOverEn.dc2);
			En3_001 = new MMenuItm(GameOverEn.la3_1, GameOverEn.la3_2, GameOverEn.la3_3, GameOverEn.dc3);
			En4_001 = new MMenuItm(GameOverEn.la4_1, GameOverEn.la4_2, GameOverEn.la4_3, GameOverEn.dc4);
			En5_001 = new MMenuItm(GameOverEn.la5_1, GameOverEn.la5_2, GameOverEn.la5_3, GameOverEn.dc5);
			En6_001 = new MMenuItm(GameOverEn.la6_1, GameOverEn.la6_2, GameOverEn.la6_3, GameOverEn.dc6);
			En7_001 = new MMenuItm(GameOverEn.la7_1, GameOverEn.la7_2, GameOverEn.la7_3, GameOverEn.dc7);
		}
		/// <summary>
		/// Fills the Fr*_002 fields from GameOverFr. The label arguments are all strings, so
		/// transposing la_1 and la_2 here would compile and silently move text between label
		/// positions.
		/// </summary>
		private void Ctrl_Fr()
		{
			Fr0_002 = new MMenuItm(GameOverFr.la0_1, GameOverFr.la0_2, GameOverFr.la0_3, GameOverFr.dc0);
			Fr1_002 = new MMenuItm(GameOverFr.la1_1, GameOverFr.la1_2, GameOverFr.la1_3, GameOverFr.dc1);
			Fr2_002 = new MMenuItm(GameOverFr.la2_1, GameOverFr.la2_2, GameOverFr.la2_3, GameOverFr.dc2);
			Fr3_002 = new MMenuItm(GameOverFr.la3_1, GameOverFr.la3_2, GameOverFr.la3_3, GameOverFr.dc3);
			Fr4_002 = new MMenuItm(GameOverFr.la4_1, GameOverFr.la4_2, GameOverFr.la4_3, GameOverFr.dc4);
			Fr5_002 = new MMenuItm(GameOverFr.la5_1, GameOverFr.la5_2, GameOverFr.la5_3, GameOverFr.dc5);
			Fr6_002 = new MMenuItm(GameOverFr.la6_1, GameOverFr.la6_2, GameOverFr.la6_3, GameOverFr.dc6);
			Fr7_002 = new MMenuItm(GameOverFr.la7_1, GameOverFr.la7_2, GameOverFr.la7_3, GameOverFr.dc7);
		}
		/// <summary>
		/// Fills the Jp*_003 group from GameOverJp, taking slot n from the fields whose digit is n.
		/// </summary>
		private void Ctrl_Jp()
		{
			Jp0_003 = new MMenuItm(GameOverJp.la0_1, GameOverJp.la0_2, GameOverJp.la0_3, GameOverJp.dc0);
			Jp1_003 = new MMenuItm(GameOverJp.la1_1, GameOverJp.la1_2, GameOverJp.la1_3, GameOverJp.dc1);
			Jp2_003 = new MMenuItm(GameOverJp.la2_1, GameOverJp.la2_2, GameOverJp.la2_3, GameOverJp.dc2);
			Jp3_003 = new MMenuItm(GameOverJp.la3_1, GameOverJp.la3_2, GameOverJp.la3_3, GameOverJp.dc3);
			Jp4_003 = new MMenuItm(GameOverJp.la4_1, GameOverJp.la4_2, GameOverJp.la4_3, GameOverJp.dc4);
			Jp5_003 = new MMenuItm(GameOverJp.la5_1, GameOverJp.la5_2, GameOverJp.la5_3, GameOverJp.dc5);
			Jp6_003 = new MMenuItm(GameOverJp.la6_1, GameOverJp.la6_2, GameOverJp.la6_3, GameOverJp.dc6);
			Jp7_003 = new MMenuItm(GameOverJp.la7_1, GameOverJp.la7_2, GameOverJp.la7_3, GameOverJp.dc7);
		}
		/// <summary>
		/// Fills the Ru*_004 group from GameOverRu. Adding a slot 8 would need new la8 and dc8
		/// fields in every table, plus a Ru8_004 field this class can assign.
		/// </summary>
		private void Ctrl_Ru()
		{
			Ru0_004 = new MMenuItm(GameOverRu.la0_1, GameOverRu.la0_2, GameOverRu.la0_3, GameOverRu.dc0);
			Ru1_004 = new MMenuItm(GameOverRu.la1_1, GameOverRu.la1_2, GameOverRu.la1_3, GameOverRu.dc1);
			Ru2_004 = new MMenuItm(GameOverRu.la2_1, GameOverRu.la2_2, GameOverRu.la2_3, GameOverRu.dc2);
			Ru3_004 = new MMenuItm(GameOverRu.la3_1, GameOverRu.la3_2, GameOverRu.la3_3, GameOverRu.dc3);
			Ru4_004 = new MMenuItm(GameOverRu.la4_1, GameOverRu.la4_2, GameOverRu.la4_3, GameOverRu.dc4);
			Ru5_004 = new MMenuItm(GameOverRu.la5_1, GameOverRu.la5_2, GameOverRu.la5_3, GameOverRu.dc5);
			Ru6_004 = new MMenuItm(GameOverRu.la6_1, GameOverRu.la6_2, GameOverRu.la6_3, GameOverRu.dc6);
			Ru7_004 = new MMenuItm(GameOverRu.la7_1, GameOverRu.la7_2, GameOverRu.la7_3, GameOverRu.dc7);
		}
		/// <summary>
		/// Fills the Es*_005 group from GameOverEs, the sixth and last group the constructor
		/// builds.
		/// </summary>
		private void Ctrl_Es()
		{
			Es0_005 = new MMenuItm(GameOverEs.la0_1, GameOverEs.la0_2, GameOverEs.la0_3, GameOverEs.dc0);
			Es1_005 = new MMenuItm(GameOverEs.la1_1, GameOverEs.la1_2, GameOverEs.la1_3, GameOverEs.dc1);
			Es2_005 = new MMenuItm(GameOverEs.la2_1, GameOverEs.la2_2, GameOverEs.la2_3, GameOverEs.dc2);
			Es3_005 = new MMenuItm(GameOverEs.la3_1, GameOverEs.la3_2, GameOverEs.la3_3, GameOverEs.dc3);
			Es4_005 = new MMenuItm(GameOverEs.la4_1, GameOverEs.la4_2, GameOverEs.la4_3, GameOverEs.dc4);
			Es5_005 = new MMenuItm(GameOverEs.la5_1, GameOverEs.la5_2, GameOverEs.la5_3, GameOverEs.dc5);
			Es6_005 = new MMenuItm(GameOverEs.la6_1, GameOverEs.la6_2, GameOverEs.la6_3, GameOverEs.dc6);
			// This is the constructor's last assignment; after it, each of the 48 fields in the
			// six groups has been set.
			Es7_005 = new MMenuItm(GameOverEs.la7_1, GameOverEs.la7_2, GameOverEs.la7_3, GameOverEs.dc7);
		}
	}
	/// <summary>
	/// Text table for the Ch group: 32 public static fields, four per slot for slots 0 to 7. All
	/// are writable from outside, so other code can replace text before Ctrl is constructed.
	/// </summary>
	public static class GameOverCh
	{
		/// <summary>
		/// la0_1, la0_2 and la0_3 become the first three MMenuItm arguments for slot 0; all three
		/// are empty strings here.
		/// </summary>
		public static string la0_1 = "";
		public static string la0_2 = "";
		public static string la0_3 = "";
		/// <summary>
		/// Each dc array is created with exactly six entries, and each field starts with its own
		/// array instance, so writing dc0[0] does not change dc1 or any other slot.
		/// </summary>
		public static string[] dc0 = new string[] { "", "", "", "", "", "" };
		public static string la1_1 = "";
		public static string la1_2 = "";
		public static string la1_3 = "";
		public static string[] dc1 = new string[] { "", "", "", "", "", "" };
		public static string la2_1 = "";
		public static string la2_2 = "";
		public static string la2_3 = "";
		public static string[] dc2 = new string[] { "", "", "", "", "", "" };
		public static string la3_1 = "";
		public static string la3_2 = "";
		public static string la3_3 = "";
		public static string[] dc3 = new string[] { "", "", "", "", "", "" };
		public static string la4_1 = "";
		public static string la4_2 = "";
		public static string la4_3 = "";
		public static string[] dc4 = new string[] { "", "", "", "", "", "" };
		public static string la5_1 = "";
		public static string la5_2 = "";
		public static string la5_3 = "";
		public static string[] dc5 = new string[] { "", "", "", "", "", "" };
		public static string la6_1 = "";
		public static string la6_2 = "";
		public static string la6_3 = "";
		public static string[] dc6 = new string[] { "", "", "", "", "", "" };
		/// <summary>
		/// Slot 7 is the highest slot the Ctrl methods read.
		/// </summary>
		public static string la7_1 = "";
		public static string la7_2 = "";
		public static string la7_3 = "";
		public static string[] dc7 = new string[] { "", "", "", "", "", "" };
	}
	/// <summary>
	/// Same 32-field layout as GameOverCh, read by Ctrl_En; every label and dc entry is empty.
	/// </summary>
	public static class GameOverEn
	{
		public static string la0_1 = "";
		public static string la0_2 = "";
		public static string la0_3 = "";
		public static string[] dc0 = new string[] { "", "", "", "", "", "" };
		public static string la1_1 = "";
		public static string la1_2 = "";
		public static string la1_3 = "";
		public static string[] dc1 = new string[] { "", "", "", "", "", "" };
		public static string la2_1 = "";
		public static string la2_2 = "";
		public static string la2_3 = "";
		public static string[] dc2 = new string[] { "", "", "", "", "", "" };
		public static string la3_1 = "";
		public static string la3_2 = "";
		public static string la3_3 = "";
		public static string[] dc3 = new string[] { "", "", "", "", "", "" };
		public static string la4_1 = "";
		public static string la4_2 = "";
		public static string la4_3 = "";
		public static string[] dc4 = new string[] { "", "", "", "", "", "" };
		public static string la5_1 = "";
		public static string la5_2 = "";
		public static string la5_3 = "";
		public static string[] dc5 = new string[] { "", "", "", "", "", "" };
		public static string la6_1 = "";
		public static string la6_2 = "";
		public static string la6_3 = "";
		public static string[] dc6 = new string[] { "", "", "", "", "", "" };
		public static string la7_1 = "";
		public static string la7_2 = "";
		public static string la7_3 = "";
		public static string[] dc7 = new string[] { "", "", "", "", "", "" };
	}
	/// <summary>
	/// Source for Ctrl_Es. It is declared here before GameOverFr even though Ctrl_Es runs last, but
	/// the declaration order of these static classes has no effect on when they are initialized or
	/// read.
	/// </summary>
	public static class GameOverEs
	{
		public static string la0_1 = "";
		public static string la0_2 = "";
		public static string la0_3 = "";
		public static string[] dc0 = new string[] { "", "", "", "", "", "" };
		public static string la1_1 = "";
		public static string la1_2 = "";
		public static string la1_3 = "";
		public static string[] dc1 = new string[] { "", "", "", "", "", "" };
		public static string la2_1 = "";
		public static string la2_2 = "";
		public static string la2_3 = "";
		public static string[] dc2 = new string[] { "", "", "", "", "", "" };
		public static string la3_1 = "";
		public static string la3_2 = "";
		public static string la3_3 = "";
		public static string[] dc3 = new string[] { "", "", "", "", "", "" };
		public static string la4_1 = "";
		public static string la4_2 = "";
		public static string la4_3 = "";
		public static string[] dc4 = new string[] { "", "", "", "", "", "" };
		public static string la5_1 = "";
		public static string la5_2 = "";
		public static string la5_3 = "";
		public static string[] dc5 = new string[] { "", "", "", "", "", "" };
		public static string la6_1 = "";
		public static string la6_2 = "";
		public static string la6_3 = "";
		public static string[] dc6 = new string[] { "", "", "", "", "", "" };
		public static string la7_1 = "";
		public static string la7_2 = "";
		public static string la7_3 = "";
		public static string[] dc7 = new string[] { "", "", "", "", "", "" };
	}
	/// <summary>
	/// Read by Ctrl_Fr; its layout and contents match GameOverEs field for field.
	/// </summary>
	public static class GameOverFr
	{
		public static string la0_1 = "";
		public static string la0_2 = "";
		public static string la0_3 = "";
		public static string[] dc0 = new string[] { "", "", "", "", "", "" };
		public static string la1_1 = "";
		public static string la1_2 = "";
		public static string la1_3 = "";
		public static string[] dc1 = new string[] { "", "", "", "", "", "" };
		public static string la2_1 = "";
		public static string la2_2 = "";
		public static string la2_3 = "";
		public static string[] dc2 = new string[] { "", "", "", "", "", "" };
		public static string la3_1 = "";
		public static string la3_2 = "";
		public static string la3_3 = "";
		public static string[] dc3 = new string[] { "", "", "", "", "", "" };
		public static string la4_1 = "";
		public static string la4_2 = "";
		public static string la4_3 = "";
		public static string[] dc4 = new string[] { "", "", "", "", "", "" };
		public static string la5_1 = "";
		public static string la5_2 = "";
		public static string la5_3 = "";
		public static string[] dc5 = new string[] { "", "", "", "", "", "" };
		public static string la6_1 = "";
		public static string la6_2 = "";
		public static string la6_3 = "";
		public static string[] dc6 = new string[] { "", "", "", "", "", "" };
		public static string la7_1 = "";
		public static string la7_2 = "";
		public static string la7_3 = "";
		public static string[] dc7 = new string[] { "", "", "", "", "", "" };
	}
	/// <summary>
	/// Read by Ctrl_Jp into the Jp*_003 fields; all 32 values are empty.
	/// </summary>
	public static class GameOverJp
	{
		public static string la0_1 = "";
		public static string la0_2 = "";
		public static string la0_3 = "";
		public static string[] dc0 = new string[] { "", "", "", "", "", "" };
		public static string la1_1 = "";
		public static string la1_2 = "";
		public static string la1_3 = "";
		public static string[] dc1 = new string[] { "", "", "", "", "", "" };
		public static string la2_1 = "";
		public static string la2_2 = "";
		public static string la2_3 = "";
		public static string[] dc2 = new string[] { "", "", "", "", "", "" };
		public static string la3_1 = "";
		public static string la3_2 = "";
		public static string la3_3 = "";
		public static string[] dc3 = new string[] { "", "", "", "", "", "" };
		public static string la4_1 = "";
		public static string la4_2 = "";
		public static string la4_3 = "";
		public static string[] dc4 = new string[] { "", "", "", "", "", "" };
		public static string la5_1 = "";
		public static string la5_2 = "";
		public static string la5_3 = "";
		public static string[] dc5 = new string[] { "", "", "", "", "", "" };
		public static string la6_1 = "";
		public static string la6_2 = "";
		public static string la6_3 = "";
		public static string[] dc6 = new string[] { "", "", "", "", "", "" };
		public static string la7_1 = "";
		public static string la7_2 = "";
		public static string la7_3 = "";
		public static string[] dc7 = new string[] { "", "", "", "", "", "" };
	}
	/// <summary>
	/// Read by Ctrl_Ru. Any text placed in its la{n}_1 to la{n}_3 or dc{n} is passed into Ru{n}_004
	/// the next time a Ctrl is constructed.
	/// </summary>
	public static class GameOverRu
	{
		public static string la0_1 = "";
		public static string la0_2 = "";
		public static string la0_3 = "";
		public static string[] dc0 = new string[] { "", "", "", "", "", "" };
		public static string la1_1 = "";
		public static string la1_2 = "";
		public static string la1_3 = "";
		public static string[] dc1 = new string[] { "", "", "", "", "", "" };
		public static string la2_1 = "";
		public static string la2_2 = "";
		public static string la2_3 = "";
		public static string[] dc2 = new string[] { "", "", "", "", "", "" };
		public static string la3_1 = "";
		public static string la3_2 = "";
		public static string la3_3 = "";
		public static string[] dc3 = new string[] { "", "", "", "", "", "" };
		public static string la4_1 = "";
		public static string la4_2 = "";
		public static string la4_3 = "";
		public static string[] dc4 = new string[] { "", "", "", "", "", "" };
		public static string la5_1 = "";
		public static string la5_2 = "";
		public static string la5_3 = "";
		public static string[] dc5 = new string[] { "", "", "", "", "", "" };
		public static string la6_1 = "";
		public static string la6_2 = "";
		public static string la6_3 = "";
		public static string[] dc6 = new string[] { "", "", "", "", "", "" };
		public static string la7_1 = "";
		public static string la7_2 = "";
		public static string la7_3 = "";
		/// <summary>
		/// dc7 closes the table. Like the other dc arrays it holds six entries, which MMenuItm
		/// receives as a single array argument.
		/// </summary>
		public static string[] dc7 = new string[] { "", "", "", "", "", "" };
	}
}
