/*
 * Builds menu items from per-slot text tables. The Ctrl constructor reads static string fields
 * from ScoreCh, ScoreEn and four other tables named the same way. It stores one MMenuItm per slot
 * and table in fields it inherits from BaseLangCtrl. Slot n is described by four table fields,
 * la{n}_1, la{n}_2, la{n}_3 and the array dc{n}, which are passed to MMenuItm in that order. The
 * runtime initializes the tables before their first field is read, so constructing Ctrl is the
 * only call needed, and it reads slots 0 to 6.
 */
namespace AldeRen.MenuStr._4Score
{
	/// <summary>
	/// None of the Ch*_000, En*_001, Fr*_002, Jp*_003, Ru*_004 or Es*_005 fields assigned below are
	/// declared in this class, so they must come from BaseLangCtrl.
	/// </summary>
	public class Ctrl : BaseLangCtrl
	{
		/// <summary>
		/// The base constructor runs first, then each of the six methods fills its own group of
		/// seven fields. No method reads another's fields, so their order does not change the
		/// result, and all 42 items exist once the constructor returns.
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
		/// The digit after the group prefix picks the slot: Ch2_000 is built from ScoreCh.la2_1,
		/// la2_2, la2_3 and dc2. The values passed are the ones the static fields hold at the
		/// moment Ctrl is constructed.
		/// </summary>
		private void Ctrl_Ch()
		{
			Ch0_000 = new MMenuItm(ScoreCh.la0_1, ScoreCh.la0_2, ScoreCh.la0_3, ScoreCh.dc0);
			Ch1_000 = new MMenuItm(ScoreCh.la1_1, ScoreCh.la1_2, ScoreCh.la1_3, ScoreCh.dc1);
			Ch2_000 = new MMenuItm(ScoreCh.la2_1, ScoreCh.la2_2, ScoreCh.la2_3, ScoreCh.dc2);
			Ch3_000 = new MMenuItm(ScoreCh.la3_1, ScoreCh.la3_2, ScoreCh.la3_3, ScoreCh.dc3);
			Ch4_000 = new MMenuItm(ScoreCh.la4_1, ScoreCh.la4_2, ScoreCh.la4_3, ScoreCh.dc4);
			Ch5_000 = new MMenuItm(ScoreCh.la5_1, ScoreCh.la5_2, ScoreCh.la5_3, ScoreCh.dc5);
			Ch6_000 = new MMenuItm(ScoreCh.la6_1, ScoreCh.la6_2, ScoreCh.la6_3, ScoreCh.dc6);
		}
		/// <summary>
		/// Same slot mapping as Ctrl_Ch, with ScoreEn as the source and the En*_001 fields as
		/// targets. Keep the argument order la_1, la_2, la_3, dc, because the label arguments are
		/// all strings and a swap would still compile.
		/// </summary>
		private void Ctrl_En()
		{
			En0_001 = new MMenuItm(ScoreEn.la0_1, ScoreEn.la0_2, ScoreEn.la0_3, ScoreEn.dc0);
			En1_001 = new MMenuItm(ScoreEn.la1_1, ScoreEn.la1_2, ScoreEn.la1_3, ScoreEn.dc1);
			En2_001 = new MMenuItm(ScoreEn.la2_1, ScoreEn.la2_2, ScoreEn.la2_3, ScoreEn.dc2);
			En3_001 = new MMenuItm(ScoreEn.la3_1, ScoreEn.la3_2, ScoreEn.la3_3, ScoreEn.dc3);
			En4_001 = new MMenuItm(ScoreEn.la4_1, ScoreEn.la4_2, ScoreEn.la4_3, ScoreEn.dc4);
			En5_001 = new MMenuItm(ScoreEn.la5_1, ScoreEn.la5_2, ScoreEn.la5_3, ScoreEn.dc5);
			En6_001 = new MMenuItm(ScoreEn.la6_1, ScoreEn.la6_2, ScoreEn.la6_3, ScoreEn.dc6);
		}
		private void Ctrl_Fr()
		{
			Fr0_002 = new MMenuItm(ScoreFr.la0_1, ScoreFr.la0_2, ScoreFr.la0_3, ScoreFr.dc0);
			Fr1_002 = new MMenuItm(ScoreFr.la1_1, ScoreFr.la1_2, ScoreFr.la1_3, ScoreFr.dc1);
			Fr2_002 = new MMenuItm(ScoreFr.la2_1, ScoreFr.la2_2, ScoreFr.la2_3, ScoreFr.dc2);
			Fr3_002 = new MMenuItm(ScoreFr.la3_1, ScoreFr.la3_2, ScoreFr.la3_3, ScoreFr.dc3);
			Fr4_002 = new MMenuItm(ScoreFr.la4_1, ScoreFr.la4_2, ScoreFr.la4_3, ScoreFr.dc4);
			Fr5_002 = new MMenuItm(ScoreFr.la5_1, ScoreFr.la5_2, ScoreFr.la5_3, ScoreFr.dc5);
			Fr6_002 = new MMenuItm(ScoreFr.la6_1, ScoreFr.la6_2, ScoreFr.la6_3, ScoreFr.dc6);
		}
		private void Ctrl_Jp()
		{
			Jp0_003 = new MMenuItm(ScoreJp.la0_1, ScoreJp.la0_2, ScoreJp.la0_3, ScoreJp.dc0);
			Jp1_003 = new MMenuItm(ScoreJp.la1_1, ScoreJp.la1_2, ScoreJp.la1_3, ScoreJp.dc1);
			Jp2_003 = new MMenuItm(ScoreJp.la2_1, ScoreJp.la2_2, ScoreJp.la2_3, ScoreJp.dc2);
			Jp3_003 = new MMenuItm(ScoreJp.la3_1, ScoreJp.la3_2, ScoreJp.la3_3, ScoreJp.dc3);
			Jp4_003 = new MMenuItm(ScoreJp.la4_1, ScoreJp.la4_2, ScoreJp.la4_3, ScoreJp.dc4);
			Jp5_003 = new MMenuItm(ScoreJp.la5_1, ScoreJp.la5_2, ScoreJp.la5_3, ScoreJp.dc5);
			Jp6_003 = new MMenuItm(ScoreJp.la6_1, ScoreJp.la6_2, ScoreJp.la6_3, ScoreJp.dc6);
		}
		private void Ctrl_Ru()
		{
			Ru0_004 = new MMenuItm(ScoreRu.la0_1, ScoreRu.la0_2, ScoreRu.la0_3, ScoreRu.dc0);
			Ru1_004 = new MMenuItm(ScoreRu.la1_1, ScoreRu.la1_2, ScoreRu.la1_3, ScoreRu.dc1);
			Ru2_004 = new MMenuItm(ScoreRu.la2_1, ScoreRu.la2_2, ScoreRu.la2_3, ScoreRu.dc2);
			Ru3_004 = new MMenuItm(ScoreRu.la3_1, ScoreRu.la3_2, ScoreRu.la3_3, ScoreRu.dc3);
			Ru4_004 = new MMenuItm(ScoreRu.la4_1, ScoreRu.la4_2, ScoreRu.la4_3, ScoreRu.dc4);
			Ru5_004 = new MMenuItm(ScoreRu.la5_1, ScoreRu.la5_2, ScoreRu.la5_3, ScoreRu.dc5);
			Ru6_004 = new MMenuItm(ScoreRu.la6_1, ScoreRu.la6_2, ScoreRu.la6_3, ScoreRu.dc6);
		}
		private void Ctrl_Es()
		{
			Es0_005 = new MMenuItm(ScoreEs.la0_1, ScoreEs.la0_2, ScoreEs.la0_3, ScoreEs.dc0);
			Es1_005 = new MMenuItm(ScoreEs.la1_1, ScoreEs.la1_2, ScoreEs.la1_3, ScoreEs.dc1);
			Es2_005 = new MMenuItm(ScoreEs.la2_1, ScoreEs.la2_2, ScoreEs.la2_3, ScoreEs.dc2);
			Es3_005 = new MMenuItm(ScoreEs.la3_1, ScoreEs.la3_2, ScoreEs.la3_3, ScoreEs.dc3);
			Es4_005 = new MMenuItm(ScoreEs.la4_1, ScoreEs.la4_2, ScoreEs.la4_3, ScoreEs.dc4);
			Es5_005 = new MMenuItm(ScoreEs.la5_1, ScoreEs.la5_2, ScoreEs.la5_3, ScoreEs.dc5);
			Es6_005 = new MMenuItm(ScoreEs.la6_1, ScoreEs.la6_2, ScoreEs.la6_3, ScoreEs.dc6);
		}
	}
	/// <summary>
	/// Holds the text for slots 0 to 7 as public, non-readonly static fields, so any code can
	/// reassign them before Ctrl is constructed.
	/// </summary>
	public static class ScoreCh
	{
		public static string la0_1 = "得分:";
		public static string la0_2 = "";
		public static string la0_3 = "";
		/// <summary>
		/// Each dc array has six entries and starts out as its own instance, so changing an element
		/// of dc0 leaves dc1 to dc7 untouched.
		/// </summary>
		public static string[] dc0 = new string[] { "", "", "", "", "", "" };
		public static string la1_1 = "基础得分:";
		public static string la1_2 = "";
		public static string la1_3 = "";
		public static string[] dc1 = new string[] { "", "", "", "", "", "" };
		public static string la2_1 = "最大连击:";
		public static string la2_2 = "";
		public static string la2_3 = "";
		public static string[] dc2 = new string[] { "", "", "", "", "", "" };
		public static string la3_1 = "消弹:";
		public static string la3_2 = "";
		public static string la3_3 = "";
		public static string[] dc3 = new string[] { "", "", "", "", "", "" };
		public static string la4_1 = "擦弹:";
		public static string la4_2 = "";
		public static string la4_3 = "";
		public static string[] dc4 = new string[] { "", "", "", "", "", "" };
		public static string la5_1 = "Boss击破:";
		public static string la5_2 = "";
		public static string la5_3 = "";
		public static string[] dc5 = new string[] { "", "", "", "", "", "" };
		public static string la6_1 = "时间得分:";
		public static string la6_2 = "";
		public static string la6_3 = "";
		public static string[] dc6 = new string[] { "", "", "", "", "", "" };
		/// <summary>
		/// Slot 7 is the only slot in this table with text in la_2 and in the first dc entry.
		/// </summary>
		public static string la7_1 = "Total:";
		public static string la7_2 = "本关得分:";
		public static string la7_3 = "";
		public static string[] dc7 = new string[] { "后退", "", "", "", "", "" };
	}
	/// <summary>
	/// Uses the same eight-slot layout as ScoreCh, but in slots 0 to 6 la{n}_2 repeats the text
	/// ScoreCh keeps in la{n}_1, while la{n}_1 holds other text and is empty in slot 0. Slot 7
	/// matches ScoreCh field for field.
	/// </summary>
	public static class ScoreEn
	{
		public static string la0_1 = "";
		public static string la0_2 = "得分:";
		public static string la0_3 = "";
		public static string[] dc0 = new string[] { "", "", "", "", "", "" };
		/// <summary>
		/// The runs of four spaces inside these labels are part of the stored text and are passed
		/// to MMenuItm as they are.
		/// </summary>
		public static string la1_1 = "Stage    Score:";
		public static string la1_2 = "基础得分:";
		public static string la1_3 = "";
		public static string[] dc1 = new string[] { "", "", "", "", "", "" };
		public static string la2_1 = "Max    Combo:";
		public static string la2_2 = "最大连击:";
		public static string la2_3 = "";
		public static string[] dc2 = new string[] { "", "", "", "", "", "" };
		public static string la3_1 = "Gem:";
		public static string la3_2 = "消弹:";
		public static string la3_3 = "";
		/// <summary>
		/// From slot 3 on, the first dc entry carries text here, whereas in ScoreCh only dc7 does.
		/// </summary>
		public static string[] dc3 = new string[] { "后退", "", "", "", "", "" };
		public static string la4_1 = "Graze:";
		public static string la4_2 = "擦弹:";
		public static string la4_3 = "";
		public static string[] dc4 = new string[] { "后退", "", "", "", "", "" };
		public static string la5_1 = "Boss    Bonus:";
		public static string la5_2 = "Boss击破:";
		public static string la5_3 = "";
		public static string[] dc5 = new string[] { "后退", "", "", "", "", "" };
		public static string la6_1 = "Boss    Time    Left:";
		public static string la6_2 = "时间得分:";
		public static string la6_3 = "";
		public static string[] dc6 = new string[] { "后退", "", "", "", "", "" };
		public static string la7_1 = "Total:";
		public static string la7_2 = "本关得分:";
		public static string la7_3 = "";
		public static string[] dc7 = new string[] { "后退", "", "", "", "", "" };
	}
}
