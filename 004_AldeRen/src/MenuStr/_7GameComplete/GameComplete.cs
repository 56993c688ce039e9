/*
 * Declares three text tables with the same eight-slot layout as the score and game-over tables:
 * slot n is four public static fields, la{n}_1, la{n}_2, la{n}_3 and a six-entry dc{n} array.
 * Every label here is an empty string and every dc entry is empty.
 */
namespace AldeRen.MenuStr._7GameComplete
{
	/// <summary>
	/// Declared as an ordinary class rather than a static class, so it can be instantiated or used
	/// as a type argument. Every member is static, though, so an instance carries no data.
	/// </summary>
	public class GameCompleteFr
	{
		/// <summary>
		/// la0_1 to la0_3 follow the positional scheme of the other tables, where the suffix 1, 2
		/// or 3 is the argument position given to MMenuItm.
		/// </summary>
		public static string la0_1 = "";
		public static string la0_2 = "";
		public static string la0_3 = "";
		/// <summary>
		/// Each dc field gets its own new array of six empty strings, so the arrays start out as
		/// separate instances.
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
		/// Slot 7 is the last slot; adding a slot means adding all four fields for the new index.
		/// </summary>
		public static string la7_1 = "";
		public static string la7_2 = "";
		public static string la7_3 = "";
		public static string[] dc7 = new string[] { "", "", "", "", "", "" };
	}
	/// <summary>
	/// Same layout and values as GameCompleteFr, and likewise a non-static class with only static
	/// members.
	/// </summary>
	public class GameCompleteJp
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
	/// Third table, matching GameCompleteFr and GameCompleteJp field for field. Each field has its
	/// own initializer, so a change to one table does not carry over to the others.
	/// </summary>
	public class GameCompleteRu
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
}
