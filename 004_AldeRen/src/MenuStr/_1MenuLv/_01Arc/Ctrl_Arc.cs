/*
 * Builds localized menu entries for two option screens, a difficulty choice and a sub-weapon
 * choice, out of static string tables, one table per language. Each controller class derives from
 * BaseLangCtrl, and its constructor fills that base's per-language slot fields with MMenuItm
 * objects. Each MMenuItm is built from one table row: three label strings plus a six-entry
 * description array. In every table, row 0 holds the screen heading, rows 1 to 3 hold the choices,
 * rows 4 to 6 are blank, and row 7 holds the back entry. The tables are plain static fields, read
 * once when a controller is constructed.
 */
namespace AldeRen.MenuStr._1MenuLv._01Arc
{
    /// <summary>
    /// 难度Lv
    /// with language support
    /// </summary>
    public class Ctrl_Arc01 : BaseLangCtrl
    {
        /// <summary>
        /// Runs one filler per language. Each filler writes only its own language's eight fields
        /// (Ch*_000, En*_001, Fr*_002, Jp*_003, Ru*_004, Es*_005), so no filler depends on another
        /// having run, and their order can change freely. A language whose filler is left out keeps
        /// whatever BaseLangCtrl gives those fields by default.
        /// </summary>
        public Ctrl_Arc01()
        {
            // The first static read of Arc01Ch here triggers that class's field initializers,
            // which run in declaration order before any value is handed to MMenuItm.
            Ctrl_Ch();
            Ctrl_En();
            Ctrl_Fr();
            Ctrl_Jp();
            Ctrl_Ru();
            Ctrl_Es();
        }
        /// <summary>
        /// Fills the eight Chinese slots from Arc01Ch. Slot index N takes la{N}_1, la{N}_2, la{N}_3
        /// and dc{N} from the same row, so the row digits and the field digit must stay matched
        /// when rows are added or moved.
        /// </summary>
        private void Ctrl_Ch()
        {
            // Row 0 is the screen heading: la0_1 holds the heading word, and the other two labels
            // and all six description entries are empty strings.
            Ch0_000 = new MMenuItm(Arc01Ch.la0_1, Arc01Ch.la0_2, Arc01Ch.la0_3, Arc01Ch.dc0);
            // For example, Ch1_000 receives "正常" as its first label, two empty labels, and dc1,
            // whose first two entries hold text and whose last four are empty.
            Ch1_000 = new MMenuItm(Arc01Ch.la1_1, Arc01Ch.la1_2, Arc01Ch.la1_3, Arc01Ch.dc1);
            Ch2_000 = new MMenuItm(Arc01Ch.la2_1, Arc01Ch.la2_2, Arc01Ch.la2_3, Arc01Ch.dc2);
            Ch3_000 = new MMenuItm(Arc01Ch.la3_1, Arc01Ch.la3_2, Arc01Ch.la3_3, Arc01Ch.dc3);
            // Rows 4 to 6 are all empty strings in every Arc01 table, so these three items are
            // built with blank labels and blank descriptions.
            Ch4_000 = new MMenuItm(Arc01Ch.la4_1, Arc01Ch.la4_2, Arc01Ch.la4_3, Arc01Ch.dc4);
            Ch5_000 = new MMenuItm(Arc01Ch.la5_1, Arc01Ch.la5_2, Arc01Ch.la5_3, Arc01Ch.dc5);
            Ch6_000 = new MMenuItm(Arc01Ch.la6_1, Arc01Ch.la6_2, Arc01Ch.la6_3, Arc01Ch.dc6);
            // Row 7 is the back entry. The values are passed when this line runs, so reassigning
            // Arc01Ch.la7_1 later does not change the string already handed to this item.
            Ch7_000 = new MMenuItm(Arc01Ch.la7_1, Arc01Ch.la7_2, Arc01Ch.la7_3, Arc01Ch.dc7);
        }
        /// <summary>
        /// Same row-to-slot mapping as the Chinese filler, reading Arc01En into the En*_001 fields.
        /// For example, En3_001 gets "Lunatic" and a dc3 with four filled entries.
        /// </summary>
        private void Ctrl_En()
        {
            En0_001 = new MMenuItm(Arc01En.la0_1, Arc01En.la0_2, Arc01En.la0_3, Arc01En.dc0);
            En1_001 = new MMenuItm(Arc01En.la1_1, Arc01En.la1_2, Arc01En.la1_3, Arc01En.dc1);
            En2_001 = new MMenuItm(Arc01En.la2_1, Arc01En.la2_2, Arc01En.la2_3, Arc01En.dc2);
            En3_001 = new MMenuItm(Arc01En.la3_1, Arc01En.la3_2, Arc01En.la3_3, Arc01En.dc3);
            En4_001 = new MMenuItm(Arc01En.la4_1, Arc01En.la4_2, Arc01En.la4_3, Arc01En.dc4);
            En5_001 = new MMenuItm(Arc01En.la5_1, Arc01En.la5_2, Arc01En.la5_3, Arc01En.dc5);
            En6_001 = new MMenuItm(Arc01En.la6_1, Arc01En.la6_2, Arc01En.la6_3, Arc01En.dc6);
            En7_001 = new MMenuItm(Arc01En.la7_1, Arc01En.la7_2, Arc01En.la7_3, Arc01En.dc7);
        }
        /// <summary>
        /// Reads Arc01Fr into the Fr*_002 fields, with row N going to slot N as in the other
        /// fillers.
        /// </summary>
        private void Ctrl_Fr()
        {
            Fr0_002 = new MMenuItm(Arc01Fr.la0_1, Arc01Fr.la0_2, Arc01Fr.la0_3, Arc01Fr.dc0);
            Fr1_002 = new MMenuItm(Arc01Fr.la1_1, Arc01Fr.la1_2, Arc01Fr.la1_3, Arc01Fr.dc1);
            Fr2_002 = new MMenuItm(Arc01Fr.la2_1, Arc01Fr.la2_2, Arc01Fr.la2_3, Arc01Fr.dc2);
            Fr3_002 = new MMenuItm(Arc01Fr.la3_1, Arc01Fr.la3_2, Arc01Fr.la3_3, Arc01Fr.dc3);
            Fr4_002 = new MMenuItm(Arc01Fr.la4_1, Arc01Fr.la4_2, Arc01Fr.la4_3, Arc01Fr.dc4);
            Fr5_002 = new MMenuItm(Arc01Fr.la5_1, Arc01Fr.la5_2, Arc01Fr.la5_3, Arc01Fr.dc5);
            Fr6_002 = new MMenuItm(Arc01Fr.la6_1, Arc01Fr.la6_2, Arc01Fr.la6_3, Arc01Fr.dc6);
            Fr7_002 = new MMenuItm(Arc01Fr.la7_1, Arc01Fr.la7_2, Arc01Fr.la7_3, Arc01Fr.dc7);
        }
        /// <summary>
        /// Reads Arc01Jp into the Jp*_003 fields, with row N going to slot N.
        /// </summary>
        private void Ctrl_Jp()
        {
            Jp0_003 = new MMenuItm(Arc01Jp.la0_1, Arc01Jp.la0_2, Arc01Jp.la0_3, Arc01Jp.dc0);
            Jp1_003 = new MMenuItm(Arc01Jp.la1_1, Arc01Jp.la1_2, Arc01Jp.la1_3, Arc01Jp.dc1);
            Jp2_003 = new MMenuItm(Arc01Jp.la2_1, Arc01Jp.la2_2, Arc01Jp.la2_3, Arc01Jp.dc2);
            Jp3_003 = new MMenuItm(Arc01Jp.la3_1, Arc01Jp.la3_2, Arc01Jp.la3_3, Arc01Jp.dc3);
            Jp4_003 = new MMenuItm(Arc01Jp.la4_1, Arc01Jp.la4_2, Arc01Jp.la4_3, Arc01Jp.dc4);
            Jp5_003 = new MMenuItm(Arc01Jp.la5_1, Arc01Jp.la5_2, Arc01Jp.la5_3, Arc01Jp.dc5);
            Jp6_003 = new MMenuItm(Arc01Jp.la6_1, Arc01Jp.la6_2, Arc01Jp.la6_3, Arc01Jp.dc6);
            Jp7_003 = new MMenuItm(Arc01Jp.la7_1, Arc01Jp.la7_2, Arc01Jp.la7_3, Arc01Jp.dc7);
        }
        /// <summary>
        /// Reads Arc01Ru into the Ru*_004 fields, with row N going to slot N.
        /// </summary>
        private void Ctrl_Ru()
        {
            Ru0_004 = new MMenuItm(Arc01Ru.la0_1, Arc01Ru.la0_2, Arc01Ru.la0_3, Arc01Ru.dc0);
            Ru1_004 = new MMenuItm(Arc01Ru.la1_1, Arc01Ru.la1_2, Arc01Ru.la1_3, Arc01Ru.dc1);
            Ru2_004 = new MMenuItm(Arc01Ru.la2_1, Arc01Ru.la2_2, Arc01Ru.la2_3, Arc01Ru.dc2);
            Ru3_004 = new MMenuItm(Arc01Ru.la3_1, Arc01Ru.la3_2, Arc01Ru.la3_3, Arc01Ru.dc3);
            Ru4_004 = new MMenuItm(Arc01Ru.la4_1, Arc01Ru.la4_2, Arc01Ru.la4_3, Arc01Ru.dc4);
            Ru5_004 = new MMenuItm(Arc01Ru.la5_1, Arc01Ru.la5_2, Arc01Ru.la5_3, Arc01Ru.dc5);
            Ru6_004 = new MMenuItm(Arc01Ru.la6_1, Arc01Ru.la6_2, Arc01Ru.la6_3, Arc01Ru.dc6);
            Ru7_004 = new MMenuItm(Arc01Ru.la7_1, Arc01Ru.la7_2, Arc01Ru.la7_3, Arc01Ru.dc7);
        }
        /// <summary>
        /// Reads Arc01Es into the Es*_005 fields, with row N going to slot N.
        /// </summary>
        private void Ctrl_Es()
        {
            Es0_005 = new MMenuItm(Arc01Es.la0_1, Arc01Es.la0_2, Arc01Es.la0_3, Arc01Es.dc0);
            Es1_005 = new MMenuItm(Arc01Es.la1_1, Arc01Es.la1_2, Arc01Es.la1_3, Arc01Es.dc1);
            Es2_005 = new MMenuItm(Arc01Es.la2_1, Arc01Es.la2_2, Arc01Es.la2_3, Arc01Es.dc2);
            Es3_005 = new MMenuItm(Arc01Es.la3_1, Arc01Es.la3_2, Arc01Es.la3_3, Arc01Es.dc3);
            Es4_005 = new MMenuItm(Arc01Es.la4_1, Arc01Es.la4_2, Arc01Es.la4_3, Arc01Es.dc4);
            Es5_005 = new MMenuItm(Arc01Es.la5_1, Arc01Es.la5_2, Arc01Es.la5_3, Arc01Es.dc5);
            Es6_005 = new MMenuItm(Arc01Es.la6_1, Arc01Es.la6_2, Arc01Es.la6_3, Arc01Es.dc6);
            Es7_005 = new MMenuItm(Arc01Es.la7_1, Arc01Es.la7_2, Arc01Es.la7_3, Arc01Es.dc7);
        }
    }
    /// <summary>
    /// Chinese strings for the difficulty screen. The fields are public, static and writable, so
    /// any code can replace one. Ctrl_Arc01 sees only the values present when its constructor runs.
    /// Every row has the same shape of three labels and one six-element array, and every sibling
    /// table in this namespace keeps that shape, because the fillers read fixed field names.
    /// </summary>
    public static class Arc01Ch
    {
        /// <summary>
        /// 难度OP
        /// </summary>
        public static string la0_1 = "难度";
        /// <summary>
        /// The second and third labels are empty in every row of every table shown, so only la{N}_1
        /// carries text for now.
        /// </summary>
        public static string la0_2 = "";
        public static string la0_3 = "";
        /// <summary>
        /// Each description array has exactly six entries, with unused ones set to "" rather than
        /// left out, so every table keeps the same array length.
        /// </summary>
        public static string[] dc0 = { "", "", "", "", "", "" };
        /// <summary>
        /// 最简难度
        /// </summary>
        public static string la1_1 = "正常";
        public static string la1_2 = "";
        public static string la1_3 = "";
        /// <summary>
        /// Only the first two description entries are used for the lowest level: a tier name
        /// followed by a one-line summary.
        /// </summary>
        public static string[] dc1 = { "瓢虫级", "小心一些即可通关的程度", "", "", "", "" };
        /// <summary>
        /// 平衡难度
        /// </summary>
        public static string la2_1 = "困难";
        public static string la2_2 = "";
        public static string la2_3 = "";
        /// <summary>
        /// Four entries are used here: tier name, summary, a count tied to enemies, and an
        /// extra-enemies note. Entries 4 and 5 stay empty.
        /// </summary>
        public static string[] dc2 = { "青蛙级", "生存下来变得困难", "敌机包含死尸弹x1", "追加的敌机", "", "" };
        /// <summary>
        /// 最高难度
        /// </summary>
        public static string la3_1 = "Lunatic";
        public static string la3_2 = "";
        public static string la3_3 = "";
        /// <summary>
        /// Follows the same four-entry layout as dc2. The count rises from x1 to x2 and the last
        /// entry adds a boss note, which is how the three levels differ in text.
        /// </summary>
        public static string[] dc3 = { "古代魔兽级", "生存下来变得困难", "敌机包含死尸弹x2", "追加的敌机&更难的BOSS", "", "" };
        /// <summary>
        /// Rows 4 to 6 are unused in this table and are filled with empty strings so the fillers
        /// can still read them.
        /// </summary>
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = { "", "", "", "", "", "" };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = { "", "", "", "", "", "" };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = { "", "", "", "", "", "" };
        /// <summary>
        /// Back entry. Unlike the other language tables, the Chinese dc7 repeats the label text in
        /// its first entry.
        /// </summary>
        public static string la7_1 = "后退";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = { "后退", "", "", "", "", "" };
    }

    /// <summary>
    /// English strings for the difficulty screen, with the same row layout as Arc01Ch.
    /// </summary>
    public static class Arc01En
    {
        /// <summary>
        /// 难度OP
        /// </summary>
        public static string la0_1 = "Difficulty";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = { "", "", "", "", "", "" };
        /// <summary>
        /// 最简难度
        /// </summary>
        public static string la1_1 = "Normal";
        public static string la1_2 = "";
        public static string la1_3 = "";
        /// <summary>
        /// Within description entries, words are separated by runs of four spaces rather than one.
        /// New text here should follow the same spacing so it lines up with the existing entries.
        /// </summary>
        public static string[] dc1 = { "ladybug", "The    degree    of    customs    clearance", "", "", "", "" };
        /// <summary>
        /// 平衡难度
        /// </summary>
        public static string la2_1 = "Hard";
        public static string la2_2 = "";
        public static string la2_3 = "";
        /// <summary>
        /// Same four-entry layout as the Chinese dc2: tier name, summary, count x1, extra enemies.
        /// </summary>
        public static string[] dc2 = { "frog", "It    becomes    difficult    to    survive", "Enemy    aircraft    contains    Dead    Bomb    x1", "Additional    enemy    aircraft", "", "" };
        /// <summary>
        /// 最高难度
        /// </summary>
        public static string la3_1 = "Lunatic";
        public static string la3_2 = "";
        public static string la3_3 = "";
        /// <summary>
        /// The boss note is joined to the extra-enemies text with an ampersand inside the fourth
        /// entry, not put in its own entry.
        /// </summary>
        public static string[] dc3 = { "Ancient    Warcraft", "It    becomes    difficult    to    survive", "Enemy    aircraft    contains    Dead    Bomb    x2", "Additional    enemy    aircraft    &    harder    boss", "", "" };
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = { "", "", "", "", "", "" };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = { "", "", "", "", "", "" };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = { "", "", "", "", "", "" };
        /// <summary>
        /// English back label. Its dc7 is all empty strings, so this entry shows no description
        /// text.
        /// </summary>
        public static string la7_1 = "Back";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = { "", "", "", "", "", "" };
    }

    /// <summary>
    /// Spanish strings for the difficulty screen, with the same row layout. Ctrl_Es in each
    /// controller reads the matching Spanish table.
    /// </summary>
    public static class Arc01Es
    {
        /// <summary>
        /// 难度OP
        /// </summary>
        public static string la0_1 = "Dificultad";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = { "", "", "", "", "", "" };
        /// <summary>
        /// 最简难度
        /// </summary>
        public static string la1_1 = "Normal";
        public static string la1_2 = "";
        public static string la1_3 = "";
        public static string[] dc1 = { "mariquita", "El    grado    de    despacho    de    aduana", "", "", "", "" };
        /// <summary>
        /// 平衡难度
        /// </summary>
        public static string la2_1 = "Duro";
        public static string la2_2 = "";
        public static string la2_3 = "";
        /// <summary>
        /// As in the other languages, the third entry names the count x1 and the fourth covers
        /// extra enemies, with four-space word gaps.
        /// </summary>
        public static string[] dc2 = { "rana", "Se    hace    difícil    sobrevivir", "Avión    enemigo    contiene    Dead    Bomb    x1", "Aviones    enemigos    adicionales", "", "" };
        /// <summary>
        /// 最高难度
        /// </summary>
        public static string la3_1 = "Lunático";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = { "Warcraft    antiguo", "Se    hace    difícil    sobrevivir", "Avión    enemigo    contiene    Dead    Bomb    x2", "Avión    enemigo    adicional    y    jefe    más    duro", "", "" };
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = { "", "", "", "", "", "" };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = { "", "", "", "", "", "" };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = { "", "", "", "", "", "" };
        /// <summary>
        /// Spanish back label, with an all-empty dc7.
        /// </summary>
        public static string la7_1 = "Espalda";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = { "", "", "", "", "", "" };
    }

    /// <summary>
    /// French strings for the difficulty screen, with the same eight rows and six-entry arrays as
    /// the other tables.
    /// </summary>
    public static class Arc01Fr
    {
        /// <summary>
        /// 难度OP
        /// </summary>
        public static string la0_1 = "Difficulté";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = { "", "", "", "", "", "" };
        /// <summary>
        /// 最简难度
        /// </summary>
        public static string la1_1 = "Ordinaire";
        public static string la1_2 = "";
        public static string la1_3 = "";
        public static string[] dc1 = { "coccinelle", "Le    degré    de    dédouanement", "", "", "", "" };
        /// <summary>
        /// 平衡难度
        /// </summary>
        public static string la2_1 = "Dur";
        public static string la2_2 = "";
        public static string la2_3 = "";
        /// <summary>
        /// Four filled description entries, matching the layout of the other languages' dc2.
        /// </summary>
        public static string[] dc2 = { "grenouille", "Il    devient    difficile    de    survivre", "L'avion    ennemi    contient    Dead    Bomb x1", "Avions    ennemis    supplémentaires", "", "" };
        /// <summary>
        /// 最高难度
        /// </summary>
        public static string la3_1 = "Fou";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = { "Ancient    Warcraft", "Il    devient    difficile    de    survivre", "L'avion    ennemi    contient    Dead    Bomb    x2", "Avions    ennemis    supplémentaires    et    boss    plus    difficile", "", "" };
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = { "", "", "", "", "", "" };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = { "", "", "", "", "", "" };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = { "", "", "", "", "", "" };
        /// <summary>
        /// French back label, with an all-empty dc7.
        /// </summary>
        public static string la7_1 = "Arrière";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = { "", "", "", "", "", "" };
    }

    /// <summary>
    /// Japanese strings for the difficulty screen, with the same layout. The Japanese text uses no
    /// space padding between words.
    /// </summary>
    public static class Arc01Jp
    {
        /// <summary>
        /// 难度OP
        /// </summary>
        public static string la0_1 = "難易";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = { "", "", "", "", "", "" };
        /// <summary>
        /// 最简难度
        /// </summary>
        public static string la1_1 = "正常";
        public static string la1_2 = "";
        public static string la1_3 = "";
        public static string[] dc1 = { "てんとう虫", "注意してください、通関のレベル", "", "", "", "" };
        /// <summary>
        /// 平衡难度
        /// </summary>
        public static string la2_1 = "ハード";
        public static string la2_2 = "";
        public static string la2_3 = "";
        /// <summary>
        /// The tier name, summary, x1 count and extra-enemies note fill entries 0 to 3.
        /// </summary>
        public static string[] dc2 = { "カエル", "生き残るのが難しくなる", "敵機にデッドボムx1", "追加の敵機", "", "" };
        /// <summary>
        /// 最高难度
        /// </summary>
        public static string la3_1 = "ルナティック";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = { "古代のウォークラフト", "生き残るのが難しくなる", "敵機には死んだ爆弾x2が含まれています", "追加の敵機と硬いボス", "", "" };
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = { "", "", "", "", "", "" };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = { "", "", "", "", "", "" };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = { "", "", "", "", "", "" };
        /// <summary>
        /// The Japanese table uses the English back label.
        /// </summary>
        public static string la7_1 = "Back";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = { "", "", "", "", "", "" };
    }

    /// <summary>
    /// Russian strings for the difficulty screen, with the same row layout and the four-space word
    /// gaps used in the Latin-script tables.
    /// </summary>
    public static class Arc01Ru
    {
        /// <summary>
        /// 难度OP
        /// </summary>
        public static string la0_1 = "трудность";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = { "", "", "", "", "", "" };
        /// <summary>
        /// 最简难度
        /// </summary>
        public static string la1_1 = "Нормальный";
        public static string la1_2 = "";
        public static string la1_3 = "";
        public static string[] dc1 = { "божья    коровка", "Степень    таможенного    оформления", "", "", "", "" };
        /// <summary>
        /// 平衡难度
        /// </summary>
        public static string la2_1 = "Жесткий";
        public static string la2_2 = "";
        public static string la2_3 = "";
        /// <summary>
        /// Four filled entries, matching the other dc2 arrays. Entries 4 and 5 are empty.
        /// </summary>
        public static string[] dc2 = { "лягушка", "Становится    трудно    выжить", "Вражеский    самолет    содержит    Dead    Bomb    x1", "Дополнительный    вражеский    самолет", "", "" };
        /// <summary>
        /// 最高难度
        /// </summary>
        public static string la3_1 = "помешанный";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = { "Древний    Варкрафт", "Становится    трудно    выжить", "Вражеский    самолет    содержит    Dead    Bomb    x2", "Дополнительный    вражеский    самолет    и    более    тяжелый    босс", "", "" };
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = { "", "", "", "", "", "" };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = { "", "", "", "", "", "" };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = { "", "", "", "", "", "" };
        /// <summary>
        /// Russian back label, with an all-empty dc7.
        /// </summary>
        public static string la7_1 = "назад";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = { "", "", "", "", "", "" };
    }

    /// <summary>
    /// 副武器Lv
    /// with language support
    /// </summary>
    public class Ctrl_Arc02 : BaseLangCtrl
    {
        /// <summary>
        /// Same construction pattern as Ctrl_Arc01, reading the Arc02 tables instead. The six
        /// fillers write disjoint field sets, so their order does not matter, and each one's table
        /// class is initialized on its first read.
        /// </summary>
        public Ctrl_Arc02()
        {
            Ctrl_Ch();
            Ctrl_En();
            Ctrl_Fr();
            Ctrl_Jp();
            Ctrl_Ru();
            Ctrl_Es();
        }

        /// <summary>
        /// Fills the Chinese slots from Arc02Ch, with row N going to slot N, exactly as in
        /// Ctrl_Arc01.
        /// </summary>
        private void Ctrl_Ch()
        {
            // Row 0 is the sub-weapon heading, with empty extra labels and an empty description.
            Ch0_000 = new MMenuItm(Arc02Ch.la0_1, Arc02Ch.la0_2, Arc02Ch.la0_3, Arc02Ch.dc0);
            Ch1_000 = new MMenuItm(Arc02Ch.la1_1, Arc02Ch.la1_2, Arc02Ch.la1_3, Arc02Ch.dc1);
            Ch2_000 = new MMenuItm(Arc02Ch.la2_1, Arc02Ch.la2_2, Arc02Ch.la2_3, Arc02Ch.dc2);
            // Row 3 has a label but an all-empty dc3, so this item gets a name and no description
            // text.
            Ch3_000 = new MMenuItm(Arc02Ch.la3_1, Arc02Ch.la3_2, Arc02Ch.la3_3, Arc02Ch.dc3);
            Ch4_000 = new MMenuItm(Arc02Ch.la4_1, Arc02Ch.la4_2, Arc02Ch.la4_3, Arc02Ch.dc4);
            Ch5_000 = new MMenuItm(Arc02Ch.la5_1, Arc02Ch.la5_2, Arc02Ch.la5_3, Arc02Ch.dc5);
            Ch6_000 = new MMenuItm(Arc02Ch.la6_1, Arc02Ch.la6_2, Arc02Ch.la6_3, Arc02Ch.dc6);
            // Back entry. The Chinese dc7 again repeats the label in its first entry.
            Ch7_000 = new MMenuItm(Arc02Ch.la7_1, Arc02Ch.la7_2, Arc02Ch.la7_3, Arc02Ch.dc7);
        }
        /// <summary>
        /// Reads Arc02En into the En*_001 fields. For example, En1_001 gets "Radiation" and a dc1
        /// with one filled entry.
        /// </summary>
        private void Ctrl_En()
        {
            En0_001 = new MMenuItm(Arc02En.la0_1, Arc02En.la0_2, Arc02En.la0_3, Arc02En.dc0);
            En1_001 = new MMenuItm(Arc02En.la1_1, Arc02En.la1_2, Arc02En.la1_3, Arc02En.dc1);
            En2_001 = new MMenuItm(Arc02En.la2_1, Arc02En.la2_2, Arc02En.la2_3, Arc02En.dc2);
            En3_001 = new MMenuItm(Arc02En.la3_1, Arc02En.la3_2, Arc02En.la3_3, Arc02En.dc3);
            En4_001 = new MMenuItm(Arc02En.la4_1, Arc02En.la4_2, Arc02En.la4_3, Arc02En.dc4);
            En5_001 = new MMenuItm(Arc02En.la5_1, Arc02En.la5_2, Arc02En.la5_3, Arc02En.dc5);
            En6_001 = new MMenuItm(Arc02En.la6_1, Arc02En.la6_2, Arc02En.la6_3, Arc02En.dc6);
            En7_001 = new MMenuItm(Arc02En.la7_1, Arc02En.la7_2, Arc02En.la7_3, Arc02En.dc7);
        }
        /// <summary>
        /// Reads Arc02Fr into the Fr*_002 fields, with row N going to slot N.
        /// </summary>
        private void Ctrl_Fr()
        {
            Fr0_002 = new MMenuItm(Arc02Fr.la0_1, Arc02Fr.la0_2, Arc02Fr.la0_3, Arc02Fr.dc0);
            Fr1_002 = new MMenuItm(Arc02Fr.la1_1, Arc02Fr.la1_2, Arc02Fr.la1_3, Arc02Fr.dc1);
            Fr2_002 = new MMenuItm(Arc02Fr.la2_1, Arc02Fr.la2_2, Arc02Fr.la2_3, Arc02Fr.dc2);
            Fr3_002 = new MMenuItm(Arc02Fr.la3_1, Arc02Fr.la3_2, Arc02Fr.la3_3, Arc02Fr.dc3);
            Fr4_002 = new MMenuItm(Arc02Fr.la4_1, Arc02Fr.la4_2, Arc02Fr.la4_3, Arc02Fr.dc4);
            Fr5_002 = new MMenuItm(Arc02Fr.la5_1, Arc02Fr.la5_2, Arc02Fr.la5_3, Arc02Fr.dc5);
            Fr6_002 = new MMenuItm(Arc02Fr.la6_1, Arc02Fr.la6_2, Arc02Fr.la6_3, Arc02Fr.dc6);
            Fr7_002 = new MMenuItm(Arc02Fr.la7_1, Arc02Fr.la7_2, Arc02Fr.la7_3, Arc02Fr.dc7);
        }
        /// <summary>
        /// Reads Arc02Jp into the Jp*_003 fields, with row N going to slot N.
        /// </summary>
        private void Ctrl_Jp()
        {
            Jp0_003 = new MMenuItm(Arc02Jp.la0_1, Arc02Jp.la0_2, Arc02Jp.la0_3, Arc02Jp.dc0);
            Jp1_003 = new MMenuItm(Arc02Jp.la1_1, Arc02Jp.la1_2, Arc02Jp.la1_3, Arc02Jp.dc1);
            Jp2_003 = new MMenuItm(Arc02Jp.la2_1, Arc02Jp.la2_2, Arc02Jp.la2_3, Arc02Jp.dc2);
            Jp3_003 = new MMenuItm(Arc02Jp.la3_1, Arc02Jp.la3_2, Arc02Jp.la3_3, Arc02Jp.dc3);
            Jp4_003 = new MMenuItm(Arc02Jp.la4_1, Arc02Jp.la4_2, Arc02Jp.la4_3, Arc02Jp.dc4);
            Jp5_003 = new MMenuItm(Arc02Jp.la5_1, Arc02Jp.la5_2, Arc02Jp.la5_3, Arc02Jp.dc5);
            Jp6_003 = new MMenuItm(Arc02Jp.la6_1, Arc02Jp.la6_2, Arc02Jp.la6_3, Arc02Jp.dc6);
            Jp7_003 = new MMenuItm(Arc02Jp.la7_1, Arc02Jp.la7_2, Arc02Jp.la7_3, Arc02Jp.dc7);
        }
        /// <summary>
        /// Reads Arc02Ru into the Ru*_004 fields, with row N going to slot N.
        /// </summary>
        private void Ctrl_Ru()
        {
            Ru0_004 = new MMenuItm(Arc02Ru.la0_1, Arc02Ru.la0_2, Arc02Ru.la0_3, Arc02Ru.dc0);
            Ru1_004 = new MMenuItm(Arc02Ru.la1_1, Arc02Ru.la1_2, Arc02Ru.la1_3, Arc02Ru.dc1);
            Ru2_004 = new MMenuItm(Arc02Ru.la2_1, Arc02Ru.la2_2, Arc02Ru.la2_3, Arc02Ru.dc2);
            Ru3_004 = new MMenuItm(Arc02Ru.la3_1, Arc02Ru.la3_2, Arc02Ru.la3_3, Arc02Ru.dc3);
            Ru4_004 = new MMenuItm(Arc02Ru.la4_1, Arc02Ru.la4_2, Arc02Ru.la4_3, Arc02Ru.dc4);
            Ru5_004 = new MMenuItm(Arc02Ru.la5_1, Arc02Ru.la5_2, Arc02Ru.la5_3, Arc02Ru.dc5);
            Ru6_004 = new MMenuItm(Arc02Ru.la6_1, Arc02Ru.la6_2, Arc02Ru.la6_3, Arc02Ru.dc6);
            Ru7_004 = new MMenuItm(Arc02Ru.la7_1, Arc02Ru.la7_2, Arc02Ru.la7_3, Arc02Ru.dc7);
        }
        /// <summary>
        /// Reads Arc02Es into the Es*_005 fields, with row N going to slot N.
        /// </summary>
        private void Ctrl_Es()
        {
            Es0_005 = new MMenuItm(Arc02Es.la0_1, Arc02Es.la0_2, Arc02Es.la0_3, Arc02Es.dc0);
            Es1_005 = new MMenuItm(Arc02Es.la1_1, Arc02Es.la1_2, Arc02Es.la1_3, Arc02Es.dc1);
            Es2_005 = new MMenuItm(Arc02Es.la2_1, Arc02Es.la2_2, Arc02Es.la2_3, Arc02Es.dc2);
            Es3_005 = new MMenuItm(Arc02Es.la3_1, Arc02Es.la3_2, Arc02Es.la3_3, Arc02Es.dc3);
            Es4_005 = new MMenuItm(Arc02Es.la4_1, Arc02Es.la4_2, Arc02Es.la4_3, Arc02Es.dc4);
            Es5_005 = new MMenuItm(Arc02Es.la5_1, Arc02Es.la5_2, Arc02Es.la5_3, Arc02Es.dc5);
            Es6_005 = new MMenuItm(Arc02Es.la6_1, Arc02Es.la6_2, Arc02Es.la6_3, Arc02Es.dc6);
            Es7_005 = new MMenuItm(Arc02Es.la7_1, Arc02Es.la7_2, Arc02Es.la7_3, Arc02Es.dc7);
        }
    }
    /// <summary>
    /// Chinese strings for the sub-weapon screen: a heading in row 0, three weapon choices in rows
    /// 1 to 3, blanks in rows 4 to 6, and back in row 7.
    /// </summary>
    public static class Arc02Ch
    {
        /// <summary>
        /// 副武器OP
        /// </summary>
        public static string la0_1 = "副武器";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = { "", "", "", "", "", "" };
        public static string la1_1 = "散弹";
        public static string la1_2 = "";
        public static string la1_3 = "";
        /// <summary>
        /// Rows 1 and 2 each use a single description entry that pairs attack width with strength.
        /// The two rows state opposite trade-offs.
        /// </summary>
        public static string[] dc1 = { "攻击面广威力弱", "", "", "", "", "" };
        public static string la2_1 = "集束";
        public static string la2_2 = "";
        public static string la2_3 = "";
        public static string[] dc2 = { "攻击面窄威力强", "", "", "", "", "" };
        public static string la3_1 = "追踪";
        public static string la3_2 = "";
        public static string la3_3 = "";
        /// <summary>
        /// The third choice has a label but no description entries.
        /// </summary>
        public static string[] dc3 = { "", "", "", "", "", "" };
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = { "", "", "", "", "", "" };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = { "", "", "", "", "", "" };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = { "", "", "", "", "", "" };
        public static string la7_1 = "后退";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = { "后退", "", "", "", "", "" };
    }
    /// <summary>
    /// English strings for the sub-weapon screen. The heading text differs from a word-for-word
    /// rendering of the Chinese heading, but the row positions match.
    /// </summary>
    public static class Arc02En
    {
        /// <summary>
        /// 副武器OP
        /// </summary>
        public static string la0_1 = "CoverFireMode";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = { "", "", "", "", "", "" };
        public static string la1_1 = "Radiation";
        public static string la1_2 = "";
        public static string la1_3 = "";
        /// <summary>
        /// Single-entry description, with four-space word gaps like the other Latin-script tables.
        /// </summary>
        public static string[] dc1 = { "The    attack    surface    is    wide    and    weak", "", "", "", "", "" };
        public static string la2_1 = "Concentrate";
        public static string la2_2 = "";
        public static string la2_3 = "";
        public static string[] dc2 = { "The    attack    surface    is    narrow    and    powerful", "", "", "", "", "" };
        public static string la3_1 = "Trace";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = { "", "", "", "", "", "" };
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = { "", "", "", "", "", "" };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = { "", "", "", "", "", "" };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = { "", "", "", "", "", "" };
        public static string la7_1 = "Back";
        public static string la7_2 = "";
        public static string la7_3 = "";
        /// <summary>
        /// English back entry, with an all-empty description array.
        /// </summary>
        public static string[] dc7 = { "", "", "", "", "", "" };
    }
    /// <summary>
    /// Spanish strings for the sub-weapon screen, with the same layout as Arc02Ch and Arc02En.
    /// </summary>
    public static class Arc02Es
    {
        /// <summary>
        /// 副武器OP
        /// </summary>
        public static string la0_1 = "Arma    secundaria";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = { "", "", "", "", "", "" };
        public static string la1_1 = "Escopeta";
        public static string la1_2 = "";
        public static string la1_3 = "";
        public static string[] dc1 = { "La    superficie    de    ataque    es    amplia    y    débil.", "", "", "", "", "" };
        public static string la2_1 = "Racimo";
        public static string la2_2 = "";
        public static string la2_3 = "";
        /// <summary>
        /// Unlike the other tables, this description is split across entries 0 and 1, with the
        /// sentence continuing in the second entry. How the two entries are shown depends on
        /// MMenuItm and its callers.
        /// </summary>
        public static string[] dc2 = { "La    superficie    de    ataque    es    estrecha", "y    poderosa.", "", "", "", "" };
        public static string la3_1 = "pista";
        public static string la3_2 = "";
        public static string la3_3 = "";
        /// <summary>
        /// The third choice again has no description text.
        /// </summary>
        public static string[] dc3 = { "", "", "", "", "", "" };
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = { "", "", "", "", "", "" };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = { "", "", "", "", "", "" };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = { "", "", "", "", "", "" };
        /// <summary>
        /// Spanish back label, the same string used in Arc01Es, with an all-empty dc7.
        /// </summary>
        public static string la7_1 = "Espalda";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = { "", "", "", "", "", "" };
    }
}
