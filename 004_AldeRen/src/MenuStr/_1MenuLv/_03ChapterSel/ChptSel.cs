/*
 * Supplies per-language menu text for two selection screens and builds the stage-select menu items
 * from it. Each static text class holds eight rows numbered 0 to 7, and every row has three label
 * strings (la*_1 to la*_3) plus a six-line description array (dc*). Row 0 names the screen, row 7
 * is the back entry and unused rows are empty strings. Ctrl_ChptSel03's constructor reads the six
 * ChptSel03 tables and wraps each row in an MMenuItm assigned to a field inherited from
 * BaseLangCtrl. The ChptSel02 tables hold cover-fire mode text in five languages and ChptSel01Ru
 * holds difficulty text, all in the same layout.
 */
namespace AldeRen.MenuStr._1MenuLv._03ChapterSel
{
    //============================================================
    //CoverFireMode
    public static class ChptSel02En
    {
        /// <summary>
        /// Row 0 holds only the heading label. Every dc array is created as new string[6], so its
        /// initializer must list exactly six values or the code does not compile.
        /// </summary>
        public static string la0_1 = "CoverFireMode";      public static string la0_2 = "";      public static string la0_3 = "";      public static string[] dc0 = new string[6]{"","","","","",""};
        /// <summary>
        /// Rows 1 to 3 are the selectable modes, and the first description line explains each one:
        /// row 1 describes a wide, weak attack area and row 2 a narrow, strong one.
        /// </summary>
        public static string la1_1 = "Radiation";          public static string la1_2 = "";      public static string la1_3 = "";      public static string[] dc1 = new string[6]{"The    attack    surface    is    wide    and    weak","","","","",""};
        /// <summary>
        /// Only la*_1 holds text in the ChptSel02 tables; the second and third labels are empty in
        /// every row of every language.
        /// </summary>
        public static string la2_1 = "Concentrate";        public static string la2_2 = "";      public static string la2_3 = "";      public static string[] dc2 = new string[6]{"The    attack    surface    is    narrow    and    powerful","","","","",""};
        /// <summary>
        /// Row 3 has a label but no description, so all six of its dc lines are empty.
        /// </summary>
        public static string la3_1 = "Trace";              public static string la3_2 = "";      public static string la3_3 = "";      public static string[] dc3 = new string[6]{"","","","","",""};
        /// <summary>
        /// Rows 4 to 6 are blank in every field, and their labels are empty strings rather than
        /// null.
        /// </summary>
        public static string la4_1 = "";                   public static string la4_2 = "";      public static string la4_3 = "";      public static string[] dc4 = new string[6]{"","","","","",""};
        public static string la5_1 = "";                   public static string la5_2 = "";      public static string la5_3 = "";      public static string[] dc5 = new string[6]{"","","","","",""};
        public static string la6_1 = "";                   public static string la6_2 = "";      public static string la6_3 = "";      public static string[] dc6 = new string[6]{"","","","","",""};
        /// <summary>
        /// Row 7 is the back entry. The other four ChptSel02 tables keep the same row order, so a
        /// row number names the same option in every language.
        /// </summary>
        public static string la7_1 = "Back";               public static string la7_2 = "";      public static string la7_3 = "";      public static string[] dc7 = new string[6]{"","","","","",""};
    }

    /// <summary>
    /// Spanish cover-fire text in the same eight-row layout. As in the English table, words inside
    /// a string are separated by runs of four spaces.
    /// </summary>
    public static class ChptSel02Es
    {
        public static string la0_1 = "Arma    secundaria";      public static string la0_2 = "";      public static string la0_3 = "";      public static string[] dc0 = new string[6]{"","","","","",""};
        public static string la1_1 = "Escopeta";                public static string la1_2 = "";      public static string la1_3 = "";      public static string[] dc1 = new string[6]{"La    superficie    de    ataque    es    amplia    y    débil.","","","","",""};
        /// <summary>
        /// Unlike the other languages, row 2 spreads its description over two dc lines, so the
        /// sentence starts in dc2[0] and ends in dc2[1].
        /// </summary>
        public static string la2_1 = "Racimo";                  public static string la2_2 = "";      public static string la2_3 = "";      public static string[] dc2 = new string[6]{"La    superficie    de    ataque    es    estrecha","y    poderosa.","","","",""};
        public static string la3_1 = "pista";                   public static string la3_2 = "";      public static string la3_3 = "";      public static string[] dc3 = new string[6]{"","","","","",""};
        public static string la4_1 = "";                        public static string la4_2 = "";      public static string la4_3 = "";      public static string[] dc4 = new string[6]{"","","","","",""};
        public static string la5_1 = "";                        public static string la5_2 = "";      public static string la5_3 = "";      public static string[] dc5 = new string[6]{"","","","","",""};
        public static string la6_1 = "";                        public static string la6_2 = "";      public static string la6_3 = "";      public static string[] dc6 = new string[6]{"","","","","",""};
        /// <summary>
        /// Row 7 back label; ChptSel03Es uses the same text for its own row 7.
        /// </summary>
        public static string la7_1 = "Espalda";                 public static string la7_2 = "";      public static string la7_3 = "";      public static string[] dc7 = new string[6]{"","","","","",""};
    }

    /// <summary>
    /// French cover-fire text with the same row order as the English table: heading, three modes,
    /// three blank rows, back.
    /// </summary>
    public static class ChptSel02Fr
    {
        public static string la0_1 = "Arme    secondaire";       public static string la0_2 = "";      public static string la0_3 = "";      public static string[] dc0 = new string[6]{"","","","","",""};
        /// <summary>
        /// Row 1 has the wide-area description in dc1[0], and row 2 has the narrow-area one in a
        /// single line, unlike the Spanish table's split.
        /// </summary>
        public static string la1_1 = "Fusil    à    pompe";        public static string la1_2 = "";      public static string la1_3 = "";      public static string[] dc1 = new string[6]{"La    surface    d'attaque    est    large    et    faible","","","","",""};
        public static string la2_1 = "Grappe";                   public static string la2_2 = "";      public static string la2_3 = "";      public static string[] dc2 = new string[6]{"La    surface    d'attaque    est    étroite    et    puissante","","","","",""};
        public static string la3_1 = "Piste";                    public static string la3_2 = "";      public static string la3_3 = "";      public static string[] dc3 = new string[6]{"","","","","",""};
        public static string la4_1 = "";                         public static string la4_2 = "";      public static string la4_3 = "";      public static string[] dc4 = new string[6]{"","","","","",""};
        public static string la5_1 = "";                         public static string la5_2 = "";      public static string la5_3 = "";      public static string[] dc5 = new string[6]{"","","","","",""};
        public static string la6_1 = "";                         public static string la6_2 = "";      public static string la6_3 = "";      public static string[] dc6 = new string[6]{"","","","","",""};
        /// <summary>
        /// Row 7 back label, matching row 7 of ChptSel03Fr.
        /// </summary>
        public static string la7_1 = "Arrière";                  public static string la7_2 = "";      public static string la7_3 = "";      public static string[] dc7 = new string[6]{"","","","","",""};
    }
    
    /// <summary>
    /// Japanese cover-fire text; its strings contain no space runs, and each description fits in
    /// dc[0].
    /// </summary>
    public static class ChptSel02Jp
    {
        public static string la0_1 = "二次兵器";       public static string la0_2 = "";      public static string la0_3 = "";      public static string[] dc0 = new string[6]{"","","","","",""};
        /// <summary>
        /// Row 1's description in dc1[0] is the wide, weak counterpart of row 2's narrow, strong
        /// one below.
        /// </summary>
        public static string la1_1 = "ショットガン";   public static string la1_2 = "";      public static string la1_3 = "";      public static string[] dc1 = new string[6]{"攻撃面は広くて弱い","","","","",""};
        public static string la2_1 = "集まる";         public static string la2_2 = "";      public static string la2_3 = "";      public static string[] dc2 = new string[6]{"攻撃面は狭く強力です","","","","",""};
        public static string la3_1 = "追跡";           public static string la3_2 = "";      public static string la3_3 = "";      public static string[] dc3 = new string[6]{"","","","","",""};
        public static string la4_1 = "";               public static string la4_2 = "";      public static string la4_3 = "";      public static string[] dc4 = new string[6]{"","","","","",""};
        public static string la5_1 = "";               public static string la5_2 = "";      public static string la5_3 = "";      public static string[] dc5 = new string[6]{"","","","","",""};
        public static string la6_1 = "";               public static string la6_2 = "";      public static string la6_3 = "";      public static string[] dc6 = new string[6]{"","","","","",""};
        /// <summary>
        /// Row 7 back label, the same text used in row 7 of ChptSel03Jp.
        /// </summary>
        public static string la7_1 = "バック";         public static string la7_2 = "";      public static string la7_3 = "";      public static string[] dc7 = new string[6]{"","","","","",""};
    }

    /// <summary>
    /// Russian cover-fire text in the same eight-row layout, with descriptions only in rows 1 and
    /// 2.
    /// </summary>
    public static class ChptSel02Ru
    {
        public static string la0_1 = "Вторичное    оружие";       public static string la0_2 = "";      public static string la0_3 = "";      public static string[] dc0 = new string[6]{"","","","","",""};
        public static string la1_1 = "Дробовик";                  public static string la1_2 = "";      public static string la1_3 = "";      public static string[] dc1 = new string[6]{"Поверхность    атаки    широкая    и    слабая","","","","",""};
        /// <summary>
        /// Row 2's single description line sits in dc2[0], and the remaining five slots are empty.
        /// </summary>
        public static string la2_1 = "кластер";                   public static string la2_2 = "";      public static string la2_3 = "";      public static string[] dc2 = new string[6]{"Поверхность    атаки    узкая    и    мощная","","","","",""};
        public static string la3_1 = "отслеживать";               public static string la3_2 = "";      public static string la3_3 = "";      public static string[] dc3 = new string[6]{"","","","","",""};
        public static string la4_1 = "";                          public static string la4_2 = "";      public static string la4_3 = "";      public static string[] dc4 = new string[6]{"","","","","",""};
        public static string la5_1 = "";                          public static string la5_2 = "";      public static string la5_3 = "";      public static string[] dc5 = new string[6]{"","","","","",""};
        public static string la6_1 = "";                          public static string la6_2 = "";      public static string la6_3 = "";      public static string[] dc6 = new string[6]{"","","","","",""};
        /// <summary>
        /// Row 7 back label, repeated in ChptSel01Ru and ChptSel03Ru.
        /// </summary>
        public static string la7_1 = "назад";                     public static string la7_2 = "";      public static string la7_3 = "";      public static string[] dc7 = new string[6]{"","","","","",""};
    }
    //============================================================

    public class Ctrl_ChptSel03 : BaseLangCtrl
    {
        //============================================================
        public Ctrl_ChptSel03()
        {
            // Builds the eight stage-select rows for each language in table order 0 to 7, and each
            // MMenuItm receives the three labels and the description array of one row. Fields
            // ending _000 take ChptSel03Ch, _001 En, _002 Fr, _003 Jp, _004 Ru and _005 Es, so a
            // row is found by language suffix and row digit.
            Ch0_000 = new MMenuItm(ChptSel03Ch.la0_1, ChptSel03Ch.la0_2, ChptSel03Ch.la0_3, ChptSel03Ch.dc0);
            // Each la string is passed by its value when this constructor runs, so reassigning a
            // ChptSel03 label later does not reach an item already built here.
            Ch1_000 = new MMenuItm(ChptSel03Ch.la1_1, ChptSel03Ch.la1_2, ChptSel03Ch.la1_3, ChptSel03Ch.dc1);
            Ch2_000 = new MMenuItm(ChptSel03Ch.la2_1, ChptSel03Ch.la2_2, ChptSel03Ch.la2_3, ChptSel03Ch.dc2);
            Ch3_000 = new MMenuItm(ChptSel03Ch.la3_1, ChptSel03Ch.la3_2, ChptSel03Ch.la3_3, ChptSel03Ch.dc3);
            Ch4_000 = new MMenuItm(ChptSel03Ch.la4_1, ChptSel03Ch.la4_2, ChptSel03Ch.la4_3, ChptSel03Ch.dc4);
            Ch5_000 = new MMenuItm(ChptSel03Ch.la5_1, ChptSel03Ch.la5_2, ChptSel03Ch.la5_3, ChptSel03Ch.dc5);
            // Row 6 is built even though its labels and descriptions are empty in every language,
            // which keeps eight items per language.
            Ch6_000 = new MMenuItm(ChptSel03Ch.la6_1, ChptSel03Ch.la6_2, ChptSel03Ch.la6_3, ChptSel03Ch.dc6);
            // Row 7 is the back entry in each language table.
            Ch7_000 = new MMenuItm(ChptSel03Ch.la7_1, ChptSel03Ch.la7_2, ChptSel03Ch.la7_3, ChptSel03Ch.dc7);
            //============================================================
            En0_001 = new MMenuItm(ChptSel03En.la0_1, ChptSel03En.la0_2, ChptSel03En.la0_3, ChptSel03En.dc0);
            // English rows from ChptSel03En go to the En*_001 fields, one per row.
            En1_001 = new MMenuItm(ChptSel03En.la1_1, ChptSel03En.la1_2, ChptSel03En.la1_3, ChptSel03En.dc1);
            En2_001 = new MMenuItm(ChptSel03En.la2_1, ChptSel03En.la2_2, ChptSel03En.la2_3, ChptSel03En.dc2);
            En3_001 = new MMenuItm(ChptSel03En.la3_1, ChptSel03En.la3_2, ChptSel03En.la3_3, ChptSel03En.dc3);
            En4_001 = new MMenuItm(ChptSel03En.la4_1, ChptSel03En.la4_2, ChptSel03En.la4_3, ChptSel03En.dc4);
            En5_001 = new MMenuItm(ChptSel03En.la5_1, ChptSel03En.la5_2, ChptSel03En.la5_3, ChptSel03En.dc5);
            En6_001 = new MMenuItm(ChptSel03En.la6_1, ChptSel03En.la6_2, ChptSel03En.la6_3, ChptSel03En.dc6);
            // Last English row; each block reads only its own static class, so the blocks do not
            // depend on one another's values.
            En7_001 = new MMenuItm(ChptSel03En.la7_1, ChptSel03En.la7_2, ChptSel03En.la7_3, ChptSel03En.dc7);
            //============================================================
            Fr0_002 = new MMenuItm(ChptSel03Fr.la0_1, ChptSel03Fr.la0_2, ChptSel03Fr.la0_3, ChptSel03Fr.dc0);
            // French rows from ChptSel03Fr go to the Fr*_002 fields.
            Fr1_002 = new MMenuItm(ChptSel03Fr.la1_1, ChptSel03Fr.la1_2, ChptSel03Fr.la1_3, ChptSel03Fr.dc1);
            Fr2_002 = new MMenuItm(ChptSel03Fr.la2_1, ChptSel03Fr.la2_2, ChptSel03Fr.la2_3, ChptSel03Fr.dc2);
            Fr3_002 = new MMenuItm(ChptSel03Fr.la3_1, ChptSel03Fr.la3_2, ChptSel03Fr.la3_3, ChptSel03Fr.dc3);
            Fr4_002 = new MMenuItm(ChptSel03Fr.la4_1, ChptSel03Fr.la4_2, ChptSel03Fr.la4_3, ChptSel03Fr.dc4);
            Fr5_002 = new MMenuItm(ChptSel03Fr.la5_1, ChptSel03Fr.la5_2, ChptSel03Fr.la5_3, ChptSel03Fr.dc5);
            Fr6_002 = new MMenuItm(ChptSel03Fr.la6_1, ChptSel03Fr.la6_2, ChptSel03Fr.la6_3, ChptSel03Fr.dc6);
            Fr7_002 = new MMenuItm(ChptSel03Fr.la7_1, ChptSel03Fr.la7_2, ChptSel03Fr.la7_3, ChptSel03Fr.dc7);
            //============================================================
            Jp0_003 = new MMenuItm(ChptSel03Jp.la0_1, ChptSel03Jp.la0_2, ChptSel03Jp.la0_3, ChptSel03Jp.dc0);
            // Japanese rows from ChptSel03Jp go to the Jp*_003 fields.
            Jp1_003 = new MMenuItm(ChptSel03Jp.la1_1, ChptSel03Jp.la1_2, ChptSel03Jp.la1_3, ChptSel03Jp.dc1);
            Jp2_003 = new MMenuItm(ChptSel03Jp.la2_1, ChptSel03Jp.la2_2, ChptSel03Jp.la2_3, ChptSel03Jp.dc2);
            Jp3_003 = new MMenuItm(ChptSel03Jp.la3_1, ChptSel03Jp.la3_2, ChptSel03Jp.la3_3, ChptSel03Jp.dc3);
            Jp4_003 = new MMenuItm(ChptSel03Jp.la4_1, ChptSel03Jp.la4_2, ChptSel03Jp.la4_3, ChptSel03Jp.dc4);
            Jp5_003 = new MMenuItm(ChptSel03Jp.la5_1, ChptSel03Jp.la5_2, ChptSel03Jp.la5_3, ChptSel03Jp.dc5);
            Jp6_003 = new MMenuItm(ChptSel03Jp.la6_1, ChptSel03Jp.la6_2, ChptSel03Jp.la6_3, ChptSel03Jp.dc6);
            Jp7_003 = new MMenuItm(ChptSel03Jp.la7_1, ChptSel03Jp.la7_2, ChptSel03Jp.la7_3, ChptSel03Jp.dc7);
            //============================================================
            Ru0_004 = new MMenuItm(ChptSel03Ru.la0_1, ChptSel03Ru.la0_2, ChptSel03Ru.la0_3, ChptSel03Ru.dc0);
            // Russian rows come from ChptSel03Ru, not ChptSel01Ru, and go to the Ru*_004 fields.
            Ru1_004 = new MMenuItm(ChptSel03Ru.la1_1, ChptSel03Ru.la1_2, ChptSel03Ru.la1_3, ChptSel03Ru.dc1);
            Ru2_004 = new MMenuItm(ChptSel03Ru.la2_1, ChptSel03Ru.la2_2, ChptSel03Ru.la2_3, ChptSel03Ru.dc2);
            Ru3_004 = new MMenuItm(ChptSel03Ru.la3_1, ChptSel03Ru.la3_2, ChptSel03Ru.la3_3, ChptSel03Ru.dc3);
            Ru4_004 = new MMenuItm(ChptSel03Ru.la4_1, ChptSel03Ru.la4_2, ChptSel03Ru.la4_3, ChptSel03Ru.dc4);
            Ru5_004 = new MMenuItm(ChptSel03Ru.la5_1, ChptSel03Ru.la5_2, ChptSel03Ru.la5_3, ChptSel03Ru.dc5);
            Ru6_004 = new MMenuItm(ChptSel03Ru.la6_1, ChptSel03Ru.la6_2, ChptSel03Ru.la6_3, ChptSel03Ru.dc6);
            Ru7_004 = new MMenuItm(ChptSel03Ru.la7_1, ChptSel03Ru.la7_2, ChptSel03Ru.la7_3, ChptSel03Ru.dc7);
            //============================================================
            Es0_005 = new MMenuItm(ChptSel03Es.la0_1, ChptSel03Es.la0_2, ChptSel03Es.la0_3, ChptSel03Es.dc0);
            // Spanish rows from ChptSel03Es go to the Es*_005 fields, the last of the six
            // languages.
            Es1_005 = new MMenuItm(ChptSel03Es.la1_1, ChptSel03Es.la1_2, ChptSel03Es.la1_3, ChptSel03Es.dc1);
            Es2_005 = new MMenuItm(ChptSel03Es.la2_1, ChptSel03Es.la2_2, ChptSel03Es.la2_3, ChptSel03Es.dc2);
            Es3_005 = new MMenuItm(ChptSel03Es.la3_1, ChptSel03Es.la3_2, ChptSel03Es.la3_3, ChptSel03Es.dc3);
            Es4_005 = new MMenuItm(ChptSel03Es.la4_1, ChptSel03Es.la4_2, ChptSel03Es.la4_3, ChptSel03Es.dc4);
            Es5_005 = new MMenuItm(ChptSel03Es.la5_1, ChptSel03Es.la5_2, ChptSel03Es.la5_3, ChptSel03Es.dc5);
            Es6_005 = new MMenuItm(ChptSel03Es.la6_1, ChptSel03Es.la6_2, ChptSel03Es.la6_3, ChptSel03Es.dc6);
            Es7_005 = new MMenuItm(ChptSel03Es.la7_1, ChptSel03Es.la7_2, ChptSel03Es.la7_3, ChptSel03Es.dc7);
        }
    }

    //============================================================
    public static class ChptSel03Ch
    {
        /// <summary>
        /// Row 0 heading. The literal "TitleNoNeed" sits in la0_3 of every ChptSel03 table, so a
        /// change to it has to be made in all six.
        /// </summary>
        public static string la0_1 = "关卡选择";       public static string la0_2 = "";      public static string la0_3 = "TitleNoNeed";      public static string[] dc0 = new string[6]{"","","","","",""};
        /// <summary>
        /// Rows 1 to 5 are the five stages in order, and row n's label carries the number n; for
        /// example, la3_1 is stage 3.
        /// </summary>
        public static string la1_1 = "关卡1";         public static string la1_2 = "";      public static string la1_3 = "";                 public static string[] dc1 = new string[6]{"","","","","",""};
        public static string la2_1 = "关卡2";         public static string la2_2 = "";      public static string la2_3 = "";                 public static string[] dc2 = new string[6]{"","","","","",""};
        public static string la3_1 = "关卡3";         public static string la3_2 = "";      public static string la3_3 = "";                 public static string[] dc3 = new string[6]{"","","","","",""};
        public static string la4_1 = "关卡4";         public static string la4_2 = "";      public static string la4_3 = "";                 public static string[] dc4 = new string[6]{"","","","","",""};
        public static string la5_1 = "关卡5";         public static string la5_2 = "";      public static string la5_3 = "";                 public static string[] dc5 = new string[6]{"","","","","",""};
        /// <summary>
        /// Row 6 is empty in all six ChptSel03 tables, but it stays in place so the row numbers 0
        /// to 7 line up with the constructor.
        /// </summary>
        public static string la6_1 = "";             public static string la6_2 = "";      public static string la6_3 = "";                 public static string[] dc6 = new string[6]{"","","","","",""};
        /// <summary>
        /// Row 7 back label for the Chinese table.
        /// </summary>
        public static string la7_1 = "后退";         public static string la7_2 = "";      public static string la7_3 = "";                 public static string[] dc7 = new string[6]{"","","","","",""};
    }

    /// <summary>
    /// English stage-select text. Unlike the Chinese and Spanish tables, row 0 also has a second
    /// label in la0_2.
    /// </summary>
    public static class ChptSel03En
    {
        public static string la0_1 = "Practice";               public static string la0_2 = "Stage    Select";   public static string la0_3 = "TitleNoNeed";      public static string[] dc0 = new string[6]{"","","","","",""};
        /// <summary>
        /// Stage labels use a single space before the number, while multi-word text elsewhere uses
        /// runs of four spaces.
        /// </summary>
        public static string la1_1 = "Stage 1";               public static string la1_2 = "";                      public static string la1_3 = "";                 public static string[] dc1 = new string[6]{"","","","","",""};
        public static string la2_1 = "Stage 2";               public static string la2_2 = "";                      public static string la2_3 = "";                 public static string[] dc2 = new string[6]{"","","","","",""};
        public static string la3_1 = "Stage 3";               public static string la3_2 = "";                      public static string la3_3 = "";                 public static string[] dc3 = new string[6]{"","","","","",""};
        public static string la4_1 = "Stage 4";               public static string la4_2 = "";                      public static string la4_3 = "";                 public static string[] dc4 = new string[6]{"","","","","",""};
        public static string la5_1 = "Stage 5";               public static string la5_2 = "";                      public static string la5_3 = "";                 public static string[] dc5 = new string[6]{"","","","","",""};
        public static string la6_1 = "";                      public static string la6_2 = "";                      public static string la6_3 = "";                 public static string[] dc6 = new string[6]{"","","","","",""};
        /// <summary>
        /// Row 7 back label, the same text as row 7 of ChptSel02En.
        /// </summary>
        public static string la7_1 = "Back";                  public static string la7_2 = "";                      public static string la7_3 = "";                 public static string[] dc7 = new string[6]{"","","","","",""};
    }

    /// <summary>
    /// Russian difficulty-screen text in the same eight-row layout. Ctrl_ChptSel03 takes its
    /// Russian rows from ChptSel03Ru, not from this table.
    /// </summary>
    public static class ChptSel01Ru
    {
        public static string la0_1 = "трудность";           public static string la0_2 = "";                     public static string la0_3 = "";                 public static string[] dc0 = new string[6]{"","","","","",""};
        /// <summary>
        /// Rows 1 to 3 are the difficulty levels from normal to hardest. Each puts a short name in
        /// dc[0] and detail lines after it, leaving the remaining slots empty.
        /// </summary>
        public static string la1_1 = "Нормальный";        public static string la1_2 = "";                     public static string la1_3 = "";                 public static string[] dc1 = new string[6]{"божья    коровка","Степень    таможенного    оформления","","","",""};
        /// <summary>
        /// Rows 2 and 3 each use four of their six description lines. A fifth line must replace an
        /// empty entry, because the array length is fixed at six.
        /// </summary>
        public static string la2_1 = "Жесткий";           public static string la2_2 = "";                     public static string la2_3 = "";                 public static string[] dc2 = new string[6]{"лягушка","Становится    трудно    выжить","Вражеский    самолет    содержит    Dead    Bomb    x1","Дополнительный    вражеский    самолет","",""};
        /// <summary>
        /// The detail lines match row 2 by position: dc3[2] gives the bomb count, x2 here against
        /// x1 in row 2, and dc3[3] the extra enemies.
        /// </summary>
        public static string la3_1 = "помешанный";        public static string la3_2 = "";                     public static string la3_3 = "";                 public static string[] dc3 = new string[6]{"Древний    Варкрафт","Становится    трудно    выжить","Вражеский    самолет    содержит    Dead    Bomb    x2","Дополнительный    вражеский    самолет    и    более    тяжелый    босс","",""};
        public static string la4_1 = "";             public static string la4_2 = "";                     public static string la4_3 = "";                 public static string[] dc4 = new string[6]{"","","","","",""};
        public static string la5_1 = "";             public static string la5_2 = "";                     public static string la5_3 = "";                 public static string[] dc5 = new string[6]{"","","","","",""};
        public static string la6_1 = "";             public static string la6_2 = "";                     public static string la6_3 = "";                 public static string[] dc6 = new string[6]{"","","","","",""};
        /// <summary>
        /// Rows 4 to 6 above are blank, and row 7 holds the back label shared with the other
        /// Russian tables.
        /// </summary>
        public static string la7_1 = "назад";        public static string la7_2 = "";                     public static string la7_3 = "";                 public static string[] dc7 = new string[6]{"","","","","",""};
    }

    /// <summary>
    /// Spanish stage-select text; row 0 has no second label, like the Chinese and Japanese tables.
    /// </summary>
    public static class ChptSel03Es
    {
        /// <summary>
        /// Row 0 carries the same "TitleNoNeed" literal in la0_3 as the other ChptSel03 tables.
        /// </summary>
        public static string la0_1 = "Práctica";            public static string la0_2 = "";                     public static string la0_3 = "TitleNoNeed";         public static string[] dc0 = new string[6]{"","","","","",""};
        public static string la1_1 = "Etapa 1";            public static string la1_2 = "";                     public static string la1_3 = "";                 public static string[] dc1 = new string[6]{"","","","","",""};
        public static string la2_1 = "Etapa 2";            public static string la2_2 = "";                     public static string la2_3 = "";                 public static string[] dc2 = new string[6]{"","","","","",""};
        public static string la3_1 = "Etapa 3";            public static string la3_2 = "";                     public static string la3_3 = "";                 public static string[] dc3 = new string[6]{"","","","","",""};
        public static string la4_1 = "Etapa 4";            public static string la4_2 = "";                     public static string la4_3 = "";                 public static string[] dc4 = new string[6]{"","","","","",""};
        public static string la5_1 = "Etapa 5";            public static string la5_2 = "";                     public static string la5_3 = "";                 public static string[] dc5 = new string[6]{"","","","","",""};
        public static string la6_1 = "";             public static string la6_2 = "";                     public static string la6_3 = "";                 public static string[] dc6 = new string[6]{"","","","","",""};
        /// <summary>
        /// Row 7 back label, the same text as row 7 of ChptSel02Es.
        /// </summary>
        public static string la7_1 = "Espalda";            public static string la7_2 = "";                     public static string la7_3 = "";                 public static string[] dc7 = new string[6]{"","","","","",""};
    }

    /// <summary>
    /// French stage-select text; row 0 has a second label in la0_2, as in the English and Russian
    /// tables.
    /// </summary>
    public static class ChptSel03Fr
    {
        public static string la0_1 = "Entraine    toi";        public static string la0_2 = "Sélection    de    scène";  public static string la0_3 = "TitleNoNeed";     public static string[] dc0 = new string[6]{"","","","","",""};
        public static string la1_1 = "Étape 1";           public static string la1_2 = "";                     public static string la1_3 = "";                 public static string[] dc1 = new string[6]{"","","","","",""};
        public static string la2_1 = "Étape 2";           public static string la2_2 = "";                     public static string la2_3 = "";                 public static string[] dc2 = new string[6]{"","","","","",""};
        public static string la3_1 = "Étape 3";           public static string la3_2 = "";                     public static string la3_3 = "";                 public static string[] dc3 = new string[6]{"","","","","",""};
        public static string la4_1 = "Étape 4";           public static string la4_2 = "";                     public static string la4_3 = "";                 public static string[] dc4 = new string[6]{"","","","","",""};
        public static string la5_1 = "Étape 5";           public static string la5_2 = "";                     public static string la5_3 = "";                 public static string[] dc5 = new string[6]{"","","","","",""};
        public static string la6_1 = "";             public static string la6_2 = "";                     public static string la6_3 = "";                 public static string[] dc6 = new string[6]{"","","","","",""};
        /// <summary>
        /// Row 7 back label, matching ChptSel02Fr.
        /// </summary>
        public static string la7_1 = "Arrière";           public static string la7_2 = "";                     public static string la7_3 = "";                 public static string[] dc7 = new string[6]{"","","","","",""};
    }

    /// <summary>
    /// Japanese stage-select text; stage labels keep the single space before the number, as in the
    /// other languages.
    /// </summary>
    public static class ChptSel03Jp
    {
        public static string la0_1 = "練習";               public static string la0_2 = "";                     public static string la0_3 = "TitleNoNeed";         public static string[] dc0 = new string[6]{"","","","","",""};
        public static string la1_1 = "ステージ 1";         public static string la1_2 = "";                     public static string la1_3 = "";                    public static string[] dc1 = new string[6]{"","","","","",""};
        public static string la2_1 = "ステージ 2";         public static string la2_2 = "";                     public static string la2_3 = "";                    public static string[] dc2 = new string[6]{"","","","","",""};
        public static string la3_1 = "ステージ 3";         public static string la3_2 = "";                     public static string la3_3 = "";                    public static string[] dc3 = new string[6]{"","","","","",""};
        public static string la4_1 = "ステージ 4";         public static string la4_2 = "";                     public static string la4_3 = "";                    public static string[] dc4 = new string[6]{"","","","","",""};
        public static string la5_1 = "ステージ 5";         public static string la5_2 = "";                     public static string la5_3 = "";                    public static string[] dc5 = new string[6]{"","","","","",""};
        public static string la6_1 = "";             public static string la6_2 = "";                     public static string la6_3 = "";                 public static string[] dc6 = new string[6]{"","","","","",""};
        /// <summary>
        /// Row 7 back label, matching ChptSel02Jp.
        /// </summary>
        public static string la7_1 = "バック";         public static string la7_2 = "";                     public static string la7_3 = "";                    public static string[] dc7 = new string[6]{"","","","","",""};
    }

    /// <summary>
    /// Russian stage-select table, read row by row into the Ru*_004 fields; row 0 has a second
    /// label in la0_2.
    /// </summary>
    public static class ChptSel03Ru
    {
        public static string la0_1 = "практика";           public static string la0_2 = "Выбор    этапа";   public static string la0_3 = "TitleNoNeed";          public static string[] dc0 = new string[6]{"","","","","",""};
        public static string la1_1 = "стадия 1";          public static string la1_2 = "";                     public static string la1_3 = "";                 public static string[] dc1 = new string[6]{"","","","","",""};
        public static string la2_1 = "стадия 2";          public static string la2_2 = "";                     public static string la2_3 = "";                 public static string[] dc2 = new string[6]{"","","","","",""};
        public static string la3_1 = "стадия 3";          public static string la3_2 = "";                     public static string la3_3 = "";                 public static string[] dc3 = new string[6]{"","","","","",""};
        public static string la4_1 = "стадия 4";          public static string la4_2 = "";                     public static string la4_3 = "";                 public static string[] dc4 = new string[6]{"","","","","",""};
        public static string la5_1 = "стадия 5";          public static string la5_2 = "";                     public static string la5_3 = "";                 public static string[] dc5 = new string[6]{"","","","","",""};
        public static string la6_1 = "";             public static string la6_2 = "";                     public static string la6_3 = "";                 public static string[] dc6 = new string[6]{"","","","","",""};
        /// <summary>
        /// Row 7 back label, the same text as in ChptSel02Ru and ChptSel01Ru.
        /// </summary>
        public static string la7_1 = "назад";             public static string la7_2 = "";                     public static string la7_3 = "";                 public static string[] dc7 = new string[6]{"","","","","",""};
    }

}
