
/*
 * Builds the credits menu items from six static string tables (CreditsCh, CreditsEn, CreditsFr,
 * CreditsJp, CreditsRu, CreditsEs). The Ctrl constructor turns each table into eight MMenuItm
 * objects, one for each slot 0 to 7, and stores them in members inherited from BaseLangCtrl. Those
 * members are named by group and slot, such as En3_001. Every item takes the three strings laN_1,
 * laN_2, laN_3 and the array dcN from one table and one slot. The tables are plain public fields
 * that are read only when an item is built, so a field reassigned later reaches the items only
 * after they are built again; each of the six private Ctrl_ methods redoes that build for one
 * group. All six tables currently hold the same values.
 */
namespace AldeRen.MenuStr._1MenuLv._06Credits
{
    /// <summary>
    /// 语言文件创建器.
    /// </summary>
    public class Ctrl : BaseLangCtrl
    {
        /// <summary>
        /// 创建器.
        /// </summary>
        public Ctrl()
        {
            // Every call takes its arguments in the same order: the three strings laN_1, laN_2,
            // laN_3, then the array dcN, all from the same class and the same slot N. For example,
            // Ch3_000 gets CreditsCh.la3_1, la3_2, la3_3 and dc3, which are three empty strings
            // and a six-entry array of empty strings. Taking a string from one slot and an array
            // from another would put unrelated values into one item.
            Ch0_000 = new MMenuItm(CreditsCh.la0_1, CreditsCh.la0_2, CreditsCh.la0_3,CreditsCh.dc0);
            Ch1_000 = new MMenuItm(CreditsCh.la1_1, CreditsCh.la1_2, CreditsCh.la1_3,CreditsCh.dc1);
            Ch2_000 = new MMenuItm(CreditsCh.la2_1, CreditsCh.la2_2, CreditsCh.la2_3,CreditsCh.dc2);
            Ch3_000 = new MMenuItm(CreditsCh.la3_1, CreditsCh.la3_2, CreditsCh.la3_3,CreditsCh.dc3);
            Ch4_000 = new MMenuItm(CreditsCh.la4_1, CreditsCh.la4_2, CreditsCh.la4_3,CreditsCh.dc4);
            Ch5_000 = new MMenuItm(CreditsCh.la5_1, CreditsCh.la5_2, CreditsCh.la5_3,CreditsCh.dc5);
            Ch6_000 = new MMenuItm(CreditsCh.la6_1, CreditsCh.la6_2, CreditsCh.la6_3,CreditsCh.dc6);
            // Slot 7 is the only slot whose values are not uniform. It gets la7_1, a different
            // la7_2, an empty la7_3, and a dc7 whose first entry repeats la7_2.
            Ch7_000 = new MMenuItm(CreditsCh.la7_1, CreditsCh.la7_2, CreditsCh.la7_3,CreditsCh.dc7);

            // The group suffix runs from _000 to _005 across the six blocks, and the slot digit
            // runs from 0 to 7 inside each, so 48 items are built in total. Each block reads only
            // its own class. Since all six classes hold equal values, these items are built from
            // the same text as the Ch ones.
            En0_001 = new MMenuItm(CreditsEn.la0_1, CreditsEn.la0_2, CreditsEn.la0_3,CreditsEn.dc0);
            En1_001 = new MMenuItm(CreditsEn.la1_1, CreditsEn.la1_2, CreditsEn.la1_3,CreditsEn.dc1);
            En2_001 = new MMenuItm(CreditsEn.la2_1, CreditsEn.la2_2, CreditsEn.la2_3,CreditsEn.dc2);
            En3_001 = new MMenuItm(CreditsEn.la3_1, CreditsEn.la3_2, CreditsEn.la3_3,CreditsEn.dc3);
            En4_001 = new MMenuItm(CreditsEn.la4_1, CreditsEn.la4_2, CreditsEn.la4_3,CreditsEn.dc4);
            En5_001 = new MMenuItm(CreditsEn.la5_1, CreditsEn.la5_2, CreditsEn.la5_3,CreditsEn.dc5);
            En6_001 = new MMenuItm(CreditsEn.la6_1, CreditsEn.la6_2, CreditsEn.la6_3,CreditsEn.dc6);
            En7_001 = new MMenuItm(CreditsEn.la7_1, CreditsEn.la7_2, CreditsEn.la7_3,CreditsEn.dc7);

            // Fr items read only CreditsFr. A value reassigned in CreditsCh or CreditsEn does not
            // reach them, because each class owns separate fields and separately created arrays.
            Fr0_002 = new MMenuItm(CreditsFr.la0_1, CreditsFr.la0_2, CreditsFr.la0_3,CreditsFr.dc0);
            Fr1_002 = new MMenuItm(CreditsFr.la1_1, CreditsFr.la1_2, CreditsFr.la1_3,CreditsFr.dc1);
            Fr2_002 = new MMenuItm(CreditsFr.la2_1, CreditsFr.la2_2, CreditsFr.la2_3,CreditsFr.dc2);
            Fr3_002 = new MMenuItm(CreditsFr.la3_1, CreditsFr.la3_2, CreditsFr.la3_3,CreditsFr.dc3);
            Fr4_002 = new MMenuItm(CreditsFr.la4_1, CreditsFr.la4_2, CreditsFr.la4_3,CreditsFr.dc4);
            Fr5_002 = new MMenuItm(CreditsFr.la5_1, CreditsFr.la5_2, CreditsFr.la5_3,CreditsFr.dc5);
            Fr6_002 = new MMenuItm(CreditsFr.la6_1, CreditsFr.la6_2, CreditsFr.la6_3,CreditsFr.dc6);
            Fr7_002 = new MMenuItm(CreditsFr.la7_1, CreditsFr.la7_2, CreditsFr.la7_3,CreditsFr.dc7);

            // Jp items come from CreditsJp by the same slot-for-slot mapping. Slots 0, 1, 2 and 7
            // carry text, and slots 3 to 6 get empty strings and empty-string arrays.
            Jp0_003 = new MMenuItm(CreditsJp.la0_1, CreditsJp.la0_2, CreditsJp.la0_3,CreditsJp.dc0);
            Jp1_003 = new MMenuItm(CreditsJp.la1_1, CreditsJp.la1_2, CreditsJp.la1_3,CreditsJp.dc1);
            Jp2_003 = new MMenuItm(CreditsJp.la2_1, CreditsJp.la2_2, CreditsJp.la2_3,CreditsJp.dc2);
            Jp3_003 = new MMenuItm(CreditsJp.la3_1, CreditsJp.la3_2, CreditsJp.la3_3,CreditsJp.dc3);
            Jp4_003 = new MMenuItm(CreditsJp.la4_1, CreditsJp.la4_2, CreditsJp.la4_3,CreditsJp.dc4);
            Jp5_003 = new MMenuItm(CreditsJp.la5_1, CreditsJp.la5_2, CreditsJp.la5_3,CreditsJp.dc5);
            Jp6_003 = new MMenuItm(CreditsJp.la6_1, CreditsJp.la6_2, CreditsJp.la6_3,CreditsJp.dc6);
            Jp7_003 = new MMenuItm(CreditsJp.la7_1, CreditsJp.la7_2, CreditsJp.la7_3,CreditsJp.dc7);

            // Ru items come from CreditsRu with the same mapping, and the constructor assigns each
            // of the eight Ru members exactly once.
            Ru0_004 = new MMenuItm(CreditsRu.la0_1, CreditsRu.la0_2, CreditsRu.la0_3,CreditsRu.dc0);
            Ru1_004 = new MMenuItm(CreditsRu.la1_1, CreditsRu.la1_2, CreditsRu.la1_3,CreditsRu.dc1);
            Ru2_004 = new MMenuItm(CreditsRu.la2_1, CreditsRu.la2_2, CreditsRu.la2_3,CreditsRu.dc2);
            Ru3_004 = new MMenuItm(CreditsRu.la3_1, CreditsRu.la3_2, CreditsRu.la3_3,CreditsRu.dc3);
            Ru4_004 = new MMenuItm(CreditsRu.la4_1, CreditsRu.la4_2, CreditsRu.la4_3,CreditsRu.dc4);
            Ru5_004 = new MMenuItm(CreditsRu.la5_1, CreditsRu.la5_2, CreditsRu.la5_3,CreditsRu.dc5);
            Ru6_004 = new MMenuItm(CreditsRu.la6_1, CreditsRu.la6_2, CreditsRu.la6_3,CreditsRu.dc6);
            Ru7_004 = new MMenuItm(CreditsRu.la7_1, CreditsRu.la7_2, CreditsRu.la7_3,CreditsRu.dc7);

            // Es items come last. Once this block runs, each of the 48 members holds a newly built
            // MMenuItm, and this constructor leaves none of them unassigned.
            Es0_005 = new MMenuItm(CreditsEs.la0_1, CreditsEs.la0_2, CreditsEs.la0_3,CreditsEs.dc0);
            Es1_005 = new MMenuItm(CreditsEs.la1_1, CreditsEs.la1_2, CreditsEs.la1_3,CreditsEs.dc1);
            Es2_005 = new MMenuItm(CreditsEs.la2_1, CreditsEs.la2_2, CreditsEs.la2_3,CreditsEs.dc2);
            Es3_005 = new MMenuItm(CreditsEs.la3_1, CreditsEs.la3_2, CreditsEs.la3_3,CreditsEs.dc3);
            Es4_005 = new MMenuItm(CreditsEs.la4_1, CreditsEs.la4_2, CreditsEs.la4_3,CreditsEs.dc4);
            Es5_005 = new MMenuItm(CreditsEs.la5_1, CreditsEs.la5_2, CreditsEs.la5_3,CreditsEs.dc5);
            Es6_005 = new MMenuItm(CreditsEs.la6_1, CreditsEs.la6_2, CreditsEs.la6_3,CreditsEs.dc6);
            Es7_005 = new MMenuItm(CreditsEs.la7_1, CreditsEs.la7_2, CreditsEs.la7_3,CreditsEs.dc7);
        }

        #region 部分更新
        /// <summary>
        /// 部分更新中文.
        /// </summary>
        private void Ctrl_Ch()
        {
            // Rebuilds the eight Ch items from the current CreditsCh fields. It replaces the
            // references in Ch0_000 to Ch7_000 with new MMenuItm objects and leaves every other
            // group as it is. The calls match the constructor's Ch block exactly, so a string
            // field reassigned in CreditsCh after construction reaches these items only through a
            // call like this one. Any code still holding a reference to an earlier item keeps that
            // earlier object, not the new one.
            Ch0_000 = new MMenuItm(CreditsCh.la0_1, CreditsCh.la0_2, CreditsCh.la0_3,
                CreditsCh.dc0);
            Ch1_000 = new MMenuItm(CreditsCh.la1_1, CreditsCh.la1_2, CreditsCh.la1_3,
                CreditsCh.dc1);
            Ch2_000 = new MMenuItm(CreditsCh.la2_1, CreditsCh.la2_2, CreditsCh.la2_3,
                CreditsCh.dc2);
            Ch3_000 = new MMenuItm(CreditsCh.la3_1, CreditsCh.la3_2, CreditsCh.la3_3,
                CreditsCh.dc3);
            Ch4_000 = new MMenuItm(CreditsCh.la4_1, CreditsCh.la4_2, CreditsCh.la4_3,
                CreditsCh.dc4);
            Ch5_000 = new MMenuItm(CreditsCh.la5_1, CreditsCh.la5_2, CreditsCh.la5_3,
                CreditsCh.dc5);
            Ch6_000 = new MMenuItm(CreditsCh.la6_1, CreditsCh.la6_2, CreditsCh.la6_3,
                CreditsCh.dc6);
            Ch7_000 = new MMenuItm(CreditsCh.la7_1, CreditsCh.la7_2, CreditsCh.la7_3,
                CreditsCh.dc7);
        }

        /// <summary>
        /// 部分更新英文.
        /// </summary>
        private void Ctrl_En()
        {
            // Does the same rebuild for the En group from CreditsEn. Its eight calls must stay in
            // step with the constructor's En block, or a rebuild would give the En items different
            // text than construction did.
            En0_001 = new MMenuItm(CreditsEn.la0_1, CreditsEn.la0_2, CreditsEn.la0_3,
                CreditsEn.dc0);
            En1_001 = new MMenuItm(CreditsEn.la1_1, CreditsEn.la1_2, CreditsEn.la1_3,
                CreditsEn.dc1);
            En2_001 = new MMenuItm(CreditsEn.la2_1, CreditsEn.la2_2, CreditsEn.la2_3,
                CreditsEn.dc2);
            En3_001 = new MMenuItm(CreditsEn.la3_1, CreditsEn.la3_2, CreditsEn.la3_3,
                CreditsEn.dc3);
            En4_001 = new MMenuItm(CreditsEn.la4_1, CreditsEn.la4_2, CreditsEn.la4_3,
                CreditsEn.dc4);
            En5_001 = new MMenuItm(CreditsEn.la5_1, CreditsEn.la5_2, CreditsEn.la5_3,
                CreditsEn.dc5);
            En6_001 = new MMenuItm(CreditsEn.la6_1, CreditsEn.la6_2, CreditsEn.la6_3,
                CreditsEn.dc6);
            En7_001 = new MMenuItm(CreditsEn.la7_1, CreditsEn.la7_2, CreditsEn.la7_3,
                CreditsEn.dc7);
        }

        /// <summary>
        /// 部分更新法文.
        /// </summary>
        private void Ctrl_Fr()
        {
            // Rebuilds Fr0_002 to Fr7_002 from CreditsFr. Only this group's references are
            // replaced, so the other groups keep the items they already hold.
            Fr0_002 = new MMenuItm(CreditsFr.la0_1, CreditsFr.la0_2, CreditsFr.la0_3,
                CreditsFr.dc0);
            Fr1_002 = new MMenuItm(CreditsFr.la1_1, CreditsFr.la1_2, CreditsFr.la1_3,
                CreditsFr.dc1);
            Fr2_002 = new MMenuItm(CreditsFr.la2_1, CreditsFr.la2_2, CreditsFr.la2_3,
                CreditsFr.dc2);
            Fr3_002 = new MMenuItm(CreditsFr.la3_1, CreditsFr.la3_2, CreditsFr.la3_3,
                CreditsFr.dc3);
            Fr4_002 = new MMenuItm(CreditsFr.la4_1, CreditsFr.la4_2, CreditsFr.la4_3,
                CreditsFr.dc4);
            Fr5_002 = new MMenuItm(CreditsFr.la5_1, CreditsFr.la5_2, CreditsFr.la5_3,
                CreditsFr.dc5);
            Fr6_002 = new MMenuItm(CreditsFr.la6_1, CreditsFr.la6_2, CreditsFr.la6_3,
                CreditsFr.dc6);
            Fr7_002 = new MMenuItm(CreditsFr.la7_1, CreditsFr.la7_2, CreditsFr.la7_3,
                CreditsFr.dc7);
        }

        /// <summary>
        /// 部分更新日文.
        /// </summary>
        private void Ctrl_Jp()
        {
            // Rebuilds the Jp group from CreditsJp. For example, after CreditsJp.la1_1 is
            // reassigned, Jp1_003 gets an MMenuItm built with the new string, while Jp0_003 and
            // the rest are rebuilt from unchanged values.
            Jp0_003 = new MMenuItm(CreditsJp.la0_1, CreditsJp.la0_2, CreditsJp.la0_3,
                CreditsJp.dc0);
            Jp1_003 = new MMenuItm(CreditsJp.la1_1, CreditsJp.la1_2, CreditsJp.la1_3,
                CreditsJp.dc1);
            Jp2_003 = new MMenuItm(CreditsJp.la2_1, CreditsJp.la2_2, CreditsJp.la2_3,
                CreditsJp.dc2);
            Jp3_003 = new MMenuItm(CreditsJp.la3_1, CreditsJp.la3_2, CreditsJp.la3_3,
                CreditsJp.dc3);
            Jp4_003 = new MMenuItm(CreditsJp.la4_1, CreditsJp.la4_2, CreditsJp.la4_3,
                CreditsJp.dc4);
            Jp5_003 = new MMenuItm(CreditsJp.la5_1, CreditsJp.la5_2, CreditsJp.la5_3,
                CreditsJp.dc5);
            Jp6_003 = new MMenuItm(CreditsJp.la6_1, CreditsJp.la6_2, CreditsJp.la6_3,
                CreditsJp.dc6);
            Jp7_003 = new MMenuItm(CreditsJp.la7_1, CreditsJp.la7_2, CreditsJp.la7_3,
                CreditsJp.dc7);
        }

        /// <summary>
        /// 部分更新俄文.
        /// </summary>
        private void Ctrl_Ru()
        {
            // Rebuilds Ru0_004 to Ru7_004 from CreditsRu, creating one new MMenuItm per slot in
            // slot order 0 to 7.
            Ru0_004 = new MMenuItm(CreditsRu.la0_1, CreditsRu.la0_2, CreditsRu.la0_3,
                CreditsRu.dc0);
            Ru1_004 = new MMenuItm(CreditsRu.la1_1, CreditsRu.la1_2, CreditsRu.la1_3,
                CreditsRu.dc1);
            Ru2_004 = new MMenuItm(CreditsRu.la2_1, CreditsRu.la2_2, CreditsRu.la2_3,
                CreditsRu.dc2);
            Ru3_004 = new MMenuItm(CreditsRu.la3_1, CreditsRu.la3_2, CreditsRu.la3_3,
                CreditsRu.dc3);
            Ru4_004 = new MMenuItm(CreditsRu.la4_1, CreditsRu.la4_2, CreditsRu.la4_3,
                CreditsRu.dc4);
            Ru5_004 = new MMenuItm(CreditsRu.la5_1, CreditsRu.la5_2, CreditsRu.la5_3,
                CreditsRu.dc5);
            Ru6_004 = new MMenuItm(CreditsRu.la6_1, CreditsRu.la6_2, CreditsRu.la6_3,
                CreditsRu.dc6);
            Ru7_004 = new MMenuItm(CreditsRu.la7_1, CreditsRu.la7_2, CreditsRu.la7_3,
                CreditsRu.dc7);
        }

        /// <summary>
        /// 部分更新西文.
        /// </summary>
        private void Ctrl_Es()
        {
            // Rebuilds the Es group from CreditsEs. Like the other rebuild methods, it replaces
            // all eight items of its group even if only one field changed.
            Es0_005 = new MMenuItm(CreditsEs.la0_1, CreditsEs.la0_2, CreditsEs.la0_3,
                CreditsEs.dc0);
            Es1_005 = new MMenuItm(CreditsEs.la1_1, CreditsEs.la1_2, CreditsEs.la1_3,
                CreditsEs.dc1);
            Es2_005 = new MMenuItm(CreditsEs.la2_1, CreditsEs.la2_2, CreditsEs.la2_3,
                CreditsEs.dc2);
            Es3_005 = new MMenuItm(CreditsEs.la3_1, CreditsEs.la3_2, CreditsEs.la3_3,
                CreditsEs.dc3);
            Es4_005 = new MMenuItm(CreditsEs.la4_1, CreditsEs.la4_2, CreditsEs.la4_3,
                CreditsEs.dc4);
            Es5_005 = new MMenuItm(CreditsEs.la5_1, CreditsEs.la5_2, CreditsEs.la5_3,
                CreditsEs.dc5);
            Es6_005 = new MMenuItm(CreditsEs.la6_1, CreditsEs.la6_2, CreditsEs.la6_3,
                CreditsEs.dc6);
            Es7_005 = new MMenuItm(CreditsEs.la7_1, CreditsEs.la7_2, CreditsEs.la7_3,
                CreditsEs.dc7);
        }
        #endregion
    }

    /// <summary>
    /// Holds the Ch group's values as eight slots, each made of three strings laN_1 to laN_3 and a
    /// six-entry array dcN. The fields are public, static and not readonly, so any code can
    /// reassign them. Ctrl reads them when it builds items, and the static field initializers have
    /// already run by the time of that first read.
    /// </summary>
    public static class CreditsCh
    {
        /// <summary>
        /// Slot 0 repeats the same word in all three strings. In slots 1 and 2, the second and
        /// third strings also repeat the first.
        /// </summary>
        public static string la0_1 = "Credits"; //Title.
        public static string la0_2 = "Credits";
        public static string la0_3 = "Credits";
        /// <summary>
        /// Every dcN array has exactly six entries; here all of them are empty strings.
        /// </summary>
        public static string[] dc0 = {"", "", "", "", "", ""};
        public static string la1_1 = "Up"; //Item.
        public static string la1_2 = "Up";
        public static string la1_3 = "Up";
        public static string[] dc1 = {"", "", "", "", "", ""};
        public static string la2_1 = "Down"; //Item.
        public static string la2_2 = "Down";
        public static string la2_3 = "Down";
        public static string[] dc2 = {"", "", "", "", "", ""};
        /// <summary>
        /// Slots 3 to 6 hold only empty strings, both in the three string fields and in all six
        /// array entries.
        /// </summary>
        public static string la3_1 = "";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = {"", "", "", "", "", ""};
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = {"", "", "", "", "", ""};
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = {"", "", "", "", "", ""};
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = {"", "", "", "", "", ""};
        /// <summary>
        /// In slot 7, la7_2 holds text different from la7_1 and la7_3 is empty. The first dc7 entry
        /// is the same text as la7_2, and its other five entries are empty.
        /// </summary>
        public static string la7_1 = "Back"; //Item.
        public static string la7_2 = "后退";
        public static string la7_3 = "";
        public static string[] dc7 = {"后退", "", "", "", "", ""};
    }

    /// <summary>
    /// CreditsEn has the same layout and, at present, the same values as CreditsCh. Its arrays are
    /// separate instances, so changing an entry here leaves CreditsCh unchanged.
    /// </summary>
    public static class CreditsEn
    {
        public static string la0_1 = "Credits"; //Title.
        public static string la0_2 = "Credits";
        public static string la0_3 = "Credits";
        public static string[] dc0 = {"", "", "", "", "", ""};
        public static string la1_1 = "Up"; //Item.
        public static string la1_2 = "Up";
        public static string la1_3 = "Up";
        public static string[] dc1 = {"", "", "", "", "", ""};
        public static string la2_1 = "Down"; //Item.
        public static string la2_2 = "Down";
        public static string la2_3 = "Down";
        public static string[] dc2 = {"", "", "", "", "", ""};
        public static string la3_1 = "";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = {"", "", "", "", "", ""};
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = {"", "", "", "", "", ""};
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = {"", "", "", "", "", ""};
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = {"", "", "", "", "", ""};
        public static string la7_1 = "Back"; //Item.
        public static string la7_2 = "后退";
        public static string la7_3 = "";
        public static string[] dc7 = {"后退", "", "", "", "", ""};
    }

    /// <summary>
    /// CreditsFr also matches CreditsCh value for value, and Ctrl reads it only for the Fr group.
    /// </summary>
    public static class CreditsFr
    {
        public static string la0_1 = "Credits"; //Title.
        public static string la0_2 = "Credits";
        public static string la0_3 = "Credits";
        public static string[] dc0 = {"", "", "", "", "", ""};
        public static string la1_1 = "Up"; //Item.
        public static string la1_2 = "Up";
        public static string la1_3 = "Up";
        public static string[] dc1 = {"", "", "", "", "", ""};
        public static string la2_1 = "Down"; //Item.
        public static string la2_2 = "Down";
        public static string la2_3 = "Down";
        public static string[] dc2 = {"", "", "", "", "", ""};
        public static string la3_1 = "";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = {"", "", "", "", "", ""};
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = {"", "", "", "", "", ""};
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = {"", "", "", "", "", ""};
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = {"", "", "", "", "", ""};
        public static string la7_1 = "Back"; //Item.
        public static string la7_2 = "后退";
        public static string la7_3 = "";
        public static string[] dc7 = {"后退", "", "", "", "", ""};
    }


    /// <summary>
    /// CreditsJp holds the same values in the same eight-slot layout, and Ctrl reads it only for
    /// the Jp group.
    /// </summary>
    public static class CreditsJp
    {
        public static string la0_1 = "Credits"; //Title.
        public static string la0_2 = "Credits";
        public static string la0_3 = "Credits";
        public static string[] dc0 = {"", "", "", "", "", ""};
        public static string la1_1 = "Up"; //Item.
        public static string la1_2 = "Up";
        public static string la1_3 = "Up";
        public static string[] dc1 = {"", "", "", "", "", ""};
        public static string la2_1 = "Down"; //Item.
        public static string la2_2 = "Down";
        public static string la2_3 = "Down";
        public static string[] dc2 = {"", "", "", "", "", ""};
        public static string la3_1 = "";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = {"", "", "", "", "", ""};
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = {"", "", "", "", "", ""};
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = {"", "", "", "", "", ""};
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = {"", "", "", "", "", ""};
        public static string la7_1 = "Back"; //Item.
        public static string la7_2 = "后退";
        public static string la7_3 = "";
        public static string[] dc7 = {"后退", "", "", "", "", ""};
    }


    /// <summary>
    /// CreditsRu is identical in values and layout, and it feeds only the Ru group in Ctrl.
    /// </summary>
    public static class CreditsRu
    {
        public static string la0_1 = "Credits"; //Title.
        public static string la0_2 = "Credits";
        public static string la0_3 = "Credits";
        public static string[] dc0 = {"", "", "", "", "", ""};
        public static string la1_1 = "Up"; //Item.
        public static string la1_2 = "Up";
        public static string la1_3 = "Up";
        public static string[] dc1 = {"", "", "", "", "", ""};
        public static string la2_1 = "Down"; //Item.
        public static string la2_2 = "Down";
        public static string la2_3 = "Down";
        public static string[] dc2 = {"", "", "", "", "", ""};
        public static string la3_1 = "";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = {"", "", "", "", "", ""};
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = {"", "", "", "", "", ""};
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = {"", "", "", "", "", ""};
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = {"", "", "", "", "", ""};
        public static string la7_1 = "Back"; //Item.
        public static string la7_2 = "后退";
        public static string la7_3 = "";
        public static string[] dc7 = {"后退", "", "", "", "", ""};
    }


    /// <summary>
    /// CreditsEs is identical in values and layout, and it feeds only the Es group in Ctrl.
    /// </summary>
    public static class CreditsEs
    {
        public static string la0_1 = "Credits"; //Title.
        public static string la0_2 = "Credits";
        public static string la0_3 = "Credits";
        public static string[] dc0 = {"", "", "", "", "", ""};
        public static string la1_1 = "Up"; //Item.
        public static string la1_2 = "Up";
        public static string la1_3 = "Up";
        public static string[] dc1 = {"", "", "", "", "", ""};
        public static string la2_1 = "Down"; //Item.
        public static string la2_2 = "Down";
        public static string la2_3 = "Down";
        public static string[] dc2 = {"", "", "", "", "", ""};
        public static string la3_1 = "";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = {"", "", "", "", "", ""};
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = {"", "", "", "", "", ""};
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = {"", "", "", "", "", ""};
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = {"", "", "", "", "", ""};
        public static string la7_1 = "Back"; //Item.
        public static string la7_2 = "后退";
        public static string la7_3 = "";
        /// <summary>
        /// As in the other five tables, the first dc7 entry equals la7_2 and the remaining five
        /// entries are empty.
        /// </summary>
        public static string[] dc7 = {"后退", "", "", "", "", ""};
    }
}
