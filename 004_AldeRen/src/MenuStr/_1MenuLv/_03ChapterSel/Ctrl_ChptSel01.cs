/*
 * Builds the localized entries of a difficulty selection menu: a heading, Normal, Hard and Lunatic
 * rows, three blank rows and a back row. Each language has a static class of public string fields.
 * The Ctrl_ChptSel01 constructor reads those fields row by row into eight MMenuItm objects per
 * group. Each group is stored in inherited fields whose prefix matches the suffix of its source
 * class. Every row is four values: three label strings la<n>_1 to la<n>_3 and a six-entry
 * description array dc<n>, whose trailing comments mark levels Lv1 to Lv6.
 */
namespace AldeRen.MenuStr._1MenuLv._03ChapterSel{

    /// <summary>
    /// The fields assigned below are not declared in this class, which is not partial, so they are
    /// inherited through BaseLangCtrl. In every assignment here, row n takes la&lt;n&gt;_1,
    /// la&lt;n&gt;_2, la&lt;n&gt;_3 and dc&lt;n&gt; from one source class, in that argument order.
    /// </summary>
    public class Ctrl_ChptSel01:BaseLangCtrl{ public Ctrl_ChptSel01(){
            //各メニュー項目
            Ch0_000  = new MMenuItm( ChptSel01Ch.la0_1, ChptSel01Ch.la0_2, ChptSel01Ch.la0_3, ChptSel01Ch.dc0 );
            // The digit after the prefix is the row index and must match the n of the la and dc
            // fields. Pairing Ch1_000 with la2_1, for instance, would put the Hard label in the
            // Normal row.
            Ch1_000  = new MMenuItm( ChptSel01Ch.la1_1, ChptSel01Ch.la1_2, ChptSel01Ch.la1_3, ChptSel01Ch.dc1 );
            Ch2_000  = new MMenuItm( ChptSel01Ch.la2_1, ChptSel01Ch.la2_2, ChptSel01Ch.la2_3, ChptSel01Ch.dc2 );
            Ch3_000  = new MMenuItm( ChptSel01Ch.la3_1, ChptSel01Ch.la3_2, ChptSel01Ch.la3_3, ChptSel01Ch.dc3 );
            Ch4_000  = new MMenuItm( ChptSel01Ch.la4_1, ChptSel01Ch.la4_2, ChptSel01Ch.la4_3, ChptSel01Ch.dc4 );
            Ch5_000  = new MMenuItm( ChptSel01Ch.la5_1, ChptSel01Ch.la5_2, ChptSel01Ch.la5_3, ChptSel01Ch.dc5 );
            Ch6_000  = new MMenuItm( ChptSel01Ch.la6_1, ChptSel01Ch.la6_2, ChptSel01Ch.la6_3, ChptSel01Ch.dc6 );
            // Row 7 reads la7 and dc7, which hold the back label in the source classes declared in
            // this file. Rows 4 to 6 are built from empty strings rather than skipped, so each
            // group still gets eight items.
            Ch7_000  = new MMenuItm( ChptSel01Ch.la7_1, ChptSel01Ch.la7_2, ChptSel01Ch.la7_3, ChptSel01Ch.dc7 );

            //各メニュー項目
            En0_001  = new MMenuItm( ChptSel01En.la0_1, ChptSel01En.la0_2, ChptSel01En.la0_3, ChptSel01En.dc0 );
            // The English group uses the _001 suffix. The suffixes 000 to 005 follow the order in
            // which the groups are assigned here: Ch, En, Fr, Jp, Ru, Es.
            En1_001  = new MMenuItm( ChptSel01En.la1_1, ChptSel01En.la1_2, ChptSel01En.la1_3, ChptSel01En.dc1 );
            En2_001  = new MMenuItm( ChptSel01En.la2_1, ChptSel01En.la2_2, ChptSel01En.la2_3, ChptSel01En.dc2 );
            En3_001  = new MMenuItm( ChptSel01En.la3_1, ChptSel01En.la3_2, ChptSel01En.la3_3, ChptSel01En.dc3 );
            En4_001  = new MMenuItm( ChptSel01En.la4_1, ChptSel01En.la4_2, ChptSel01En.la4_3, ChptSel01En.dc4 );
            En5_001  = new MMenuItm( ChptSel01En.la5_1, ChptSel01En.la5_2, ChptSel01En.la5_3, ChptSel01En.dc5 );
            En6_001  = new MMenuItm( ChptSel01En.la6_1, ChptSel01En.la6_2, ChptSel01En.la6_3, ChptSel01En.dc6 );
            En7_001  = new MMenuItm( ChptSel01En.la7_1, ChptSel01En.la7_2, ChptSel01En.la7_3, ChptSel01En.dc7 );

            //各メニュー項目
            Fr0_002  = new MMenuItm( ChptSel01Fr.la0_1, ChptSel01Fr.la0_2, ChptSel01Fr.la0_3, ChptSel01Fr.dc0 );
            // The French group reads ChptSel01Fr, which is declared after ChptSel01Es below. The
            // order in which static classes are declared has no effect on which values are read.
            Fr1_002  = new MMenuItm( ChptSel01Fr.la1_1, ChptSel01Fr.la1_2, ChptSel01Fr.la1_3, ChptSel01Fr.dc1 );
            Fr2_002  = new MMenuItm( ChptSel01Fr.la2_1, ChptSel01Fr.la2_2, ChptSel01Fr.la2_3, ChptSel01Fr.dc2 );
            Fr3_002  = new MMenuItm( ChptSel01Fr.la3_1, ChptSel01Fr.la3_2, ChptSel01Fr.la3_3, ChptSel01Fr.dc3 );
            Fr4_002  = new MMenuItm( ChptSel01Fr.la4_1, ChptSel01Fr.la4_2, ChptSel01Fr.la4_3, ChptSel01Fr.dc4 );
            Fr5_002  = new MMenuItm( ChptSel01Fr.la5_1, ChptSel01Fr.la5_2, ChptSel01Fr.la5_3, ChptSel01Fr.dc5 );
            Fr6_002  = new MMenuItm( ChptSel01Fr.la6_1, ChptSel01Fr.la6_2, ChptSel01Fr.la6_3, ChptSel01Fr.dc6 );
            Fr7_002  = new MMenuItm( ChptSel01Fr.la7_1, ChptSel01Fr.la7_2, ChptSel01Fr.la7_3, ChptSel01Fr.dc7 );

            //各メニュー項目
            Jp0_003  = new MMenuItm( ChptSel01Jp.la0_1, ChptSel01Jp.la0_2, ChptSel01Jp.la0_3, ChptSel01Jp.dc0 );
            // The Japanese group reads ChptSel01Jp, the last class declared in this file, using
            // the same eight-row pattern.
            Jp1_003  = new MMenuItm( ChptSel01Jp.la1_1, ChptSel01Jp.la1_2, ChptSel01Jp.la1_3, ChptSel01Jp.dc1 );
            Jp2_003  = new MMenuItm( ChptSel01Jp.la2_1, ChptSel01Jp.la2_2, ChptSel01Jp.la2_3, ChptSel01Jp.dc2 );
            Jp3_003  = new MMenuItm( ChptSel01Jp.la3_1, ChptSel01Jp.la3_2, ChptSel01Jp.la3_3, ChptSel01Jp.dc3 );
            Jp4_003  = new MMenuItm( ChptSel01Jp.la4_1, ChptSel01Jp.la4_2, ChptSel01Jp.la4_3, ChptSel01Jp.dc4 );
            Jp5_003  = new MMenuItm( ChptSel01Jp.la5_1, ChptSel01Jp.la5_2, ChptSel01Jp.la5_3, ChptSel01Jp.dc5 );
            Jp6_003  = new MMenuItm( ChptSel01Jp.la6_1, ChptSel01Jp.la6_2, ChptSel01Jp.la6_3, ChptSel01Jp.dc6 );
            Jp7_003  = new MMenuItm( ChptSel01Jp.la7_1, ChptSel01Jp.la7_2, ChptSel01Jp.la7_3, ChptSel01Jp.dc7 );

            //各メニュー項目
            Ru0_004  = new MMenuItm( ChptSel01Ru.la0_1, ChptSel01Ru.la0_2, ChptSel01Ru.la0_3, ChptSel01Ru.dc0 );
            // Like every group, the Ru rows read their static fields at the moment this
            // constructor runs. Reassigning a string field later does not change the string
            // already passed in.
            Ru1_004  = new MMenuItm( ChptSel01Ru.la1_1, ChptSel01Ru.la1_2, ChptSel01Ru.la1_3, ChptSel01Ru.dc1 );
            Ru2_004  = new MMenuItm( ChptSel01Ru.la2_1, ChptSel01Ru.la2_2, ChptSel01Ru.la2_3, ChptSel01Ru.dc2 );
            Ru3_004  = new MMenuItm( ChptSel01Ru.la3_1, ChptSel01Ru.la3_2, ChptSel01Ru.la3_3, ChptSel01Ru.dc3 );
            Ru4_004  = new MMenuItm( ChptSel01Ru.la4_1, ChptSel01Ru.la4_2, ChptSel01Ru.la4_3, ChptSel01Ru.dc4 );
            Ru5_004  = new MMenuItm( ChptSel01Ru.la5_1, ChptSel01Ru.la5_2, ChptSel01Ru.la5_3, ChptSel01Ru.dc5 );
            Ru6_004  = new MMenuItm( ChptSel01Ru.la6_1, ChptSel01Ru.la6_2, ChptSel01Ru.la6_3, ChptSel01Ru.dc6 );
            Ru7_004  = new MMenuItm( ChptSel01Ru.la7_1, ChptSel01Ru.la7_2, ChptSel01Ru.la7_3, ChptSel01Ru.dc7 );

            //各メニュー項目
            Es0_005  = new MMenuItm( ChptSel01Es.la0_1, ChptSel01Es.la0_2, ChptSel01Es.la0_3, ChptSel01Es.dc0 );
            // The Es group is assigned last, after Ru, even though its source class ChptSel01Es is
            // declared between En and Fr below.
            Es1_005  = new MMenuItm( ChptSel01Es.la1_1, ChptSel01Es.la1_2, ChptSel01Es.la1_3, ChptSel01Es.dc1 );
            Es2_005  = new MMenuItm( ChptSel01Es.la2_1, ChptSel01Es.la2_2, ChptSel01Es.la2_3, ChptSel01Es.dc2 );
            Es3_005  = new MMenuItm( ChptSel01Es.la3_1, ChptSel01Es.la3_2, ChptSel01Es.la3_3, ChptSel01Es.dc3 );
            Es4_005  = new MMenuItm( ChptSel01Es.la4_1, ChptSel01Es.la4_2, ChptSel01Es.la4_3, ChptSel01Es.dc4 );
            Es5_005  = new MMenuItm( ChptSel01Es.la5_1, ChptSel01Es.la5_2, ChptSel01Es.la5_3, ChptSel01Es.dc5 );
            Es6_005  = new MMenuItm( ChptSel01Es.la6_1, ChptSel01Es.la6_2, ChptSel01Es.la6_3, ChptSel01Es.dc6 );
            Es7_005  = new MMenuItm( ChptSel01Es.la7_1, ChptSel01Es.la7_2, ChptSel01Es.la7_3, ChptSel01Es.dc7 );
    }}

    //項目
    public static class ChptSel01Ch{
        //各項目
        public static string la0_1 = "难度";
        /// <summary>
        /// The second and third label slots are empty strings, not null, in every row of this
        /// class, so only la&lt;n&gt;_1 carries text here.
        /// </summary>
        public static string la0_2 = "";
        public static string la0_3 = "";
        /// <summary>
        /// Each dc array holds exactly six entries, with index 0 for Lv1 through index 5 for Lv6
        /// per the trailing comments. The heading row has all six empty.
        /// </summary>
        public static string[] dc0 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la1_1 = "正常";
        public static string la1_2 = "";
        public static string la1_3 = "";
        /// <summary>
        /// Only Lv1 and Lv2 carry text for Normal. Indices 2 to 5 are empty, so anything reading
        /// Lv3 to Lv6 of this row gets an empty string.
        /// </summary>
        public static string[] dc1 = new string[]{
            "瓢虫级",//Lv1
            "小心一些即可通关的程度",//Lv2
            "","","","",//Lv3-6
        };
        public static string la2_1 = "困难";
        public static string la2_2 = "";
        public static string la2_3 = "";
        /// <summary>
        /// Hard fills four levels. Lv3 is index 2, so dc2[2] is the x1 entry, and indices 4 and 5
        /// stay empty.
        /// </summary>
        public static string[] dc2 = new string[]{
            "青蛙级", //Lv1
            "生存下来变得困难",//Lv2
            "敌机包含死尸弹x1",//Lv3
            "追加的敌机",//Lv4
            "",//Lv5
            "",//Lv6
        };
        /// <summary>
        /// The Lunatic label is the same literal in Ch and En. dc3 mirrors dc2 in shape, with x2 at
        /// Lv3 and a harder boss added at Lv4.
        /// </summary>
        public static string la3_1 = "Lunatic";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = new string[]{
            "古代魔兽级", //Lv1
            "生存下来变得困难",//Lv2
            "敌机包含死尸弹x2",//Lv3
            "追加的敌机&更难的BOSS",//Lv4
            "",//Lv5
            "",//Lv6
        };
        /// <summary>
        /// Rows 4 to 6 have all-empty labels and descriptions, yet the constructor still wraps them
        /// in MMenuItm objects, which keeps the row count at eight.
        /// </summary>
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = new string[]{
            "","","","","","",//Lv1-6
        };
        /// <summary>
        /// In this class the back row's dc7 also puts the back label in the Lv1 slot, while the En,
        /// Es, Fr and Jp classes leave all six entries empty.
        /// </summary>
        public static string la7_1 = "后退";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = new string[]{
            "后退","","","","","",//Lv1-6
        };
    }

    //項目
    public static class ChptSel01En{
        //各項目
        public static string la0_1 = "Difficulty";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la1_1 = "Normal";
        public static string la1_2 = "";
        public static string la1_3 = "";
        /// <summary>
        /// Descriptions in the En, Es and Fr classes separate words with runs of four spaces. That
        /// spacing is part of the literal and is passed to MMenuItm as written, so trimming it
        /// changes the text the item receives.
        /// </summary>
        public static string[] dc1 = new string[]{
            "ladybug",//Lv1
            "The    degree    of    customs    clearance",//Lv2
            "","","","",//Lv3-6
        };
        public static string la2_1 = "Hard";
        public static string la2_2 = "";
        public static string la2_3 = "";
        /// <summary>
        /// Lv1 to Lv4 carry text for Hard, matching the Ch array index for index; Lv5 and Lv6 are
        /// empty.
        /// </summary>
        public static string[] dc2 = new string[]{
            "frog", //Lv1
            "It    becomes    difficult    to    survive",//Lv2
            "Enemy    aircraft    contains    Dead    Bomb    x1",//Lv3
            "Additional    enemy    aircraft",//Lv4
            "",//Lv5
            "",//Lv6
        };
        public static string la3_1 = "Lunatic";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = new string[]{
            "Ancient    Warcraft", //Lv1
            "It    becomes    difficult    to    survive",//Lv2
            "Enemy    aircraft    contains    Dead    Bomb    x2",//Lv3
            "Additional    enemy    aircraft    &    harder    boss",//Lv4
            "",//Lv5
            "",//Lv6
        };
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = new string[]{
            "","","","","","",//Lv1-6
        };
        /// <summary>
        /// Back label for row 7; the matching dc7 is six empty strings.
        /// </summary>
        public static string la7_1 = "Back";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = new string[]{
            "","","","","","",//Lv1-6
        };
    }

    //項目
    public static class ChptSel01Es{
        //各項目
        public static string la0_1 = "Dificultad";
        /// <summary>
        /// The Spanish class keeps the same eight-row, six-level layout as ChptSel01Ch, so the
        /// constructor can read it with identical field names.
        /// </summary>
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la1_1 = "Normal";
        public static string la1_2 = "";
        public static string la1_3 = "";
        public static string[] dc1 = new string[]{
            "mariquita",//Lv1
            "El    grado    de    despacho    de    aduana",//Lv2
            "","","","",//Lv3-6
        };
        public static string la2_1 = "Duro";
        public static string la2_2 = "";
        public static string la2_3 = "";
        public static string[] dc2 = new string[]{
            "rana", //Lv1
            "Se    hace    difícil    sobrevivir",//Lv2
            "Avión    enemigo    contiene    Dead    Bomb    x1",//Lv3
            "Aviones    enemigos    adicionales",//Lv4
            "",//Lv5
            "",//Lv6
        };
        public static string la3_1 = "Lunático";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = new string[]{
            "Warcraft    antiguo", //Lv1
            "Se    hace    difícil    sobrevivir",//Lv2
            "Avión    enemigo    contiene    Dead    Bomb    x2",//Lv3
            "Avión    enemigo    adicional    y    jefe    más    duro",//Lv4
            "",//Lv5
            "",//Lv6
        };
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = new string[]{
            "","","","","","",//Lv1-6
        };
        /// <summary>
        /// Row 7 label for the Spanish group; its description array is all empty.
        /// </summary>
        public static string la7_1 = "Espalda";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = new string[]{
            "","","","","","",//Lv1-6
        };
    }

    //項目
    public static class ChptSel01Fr{
        //各項目
        public static string la0_1 = "Difficulté";
        /// <summary>
        /// The French class uses the same field names and array lengths as the others. Adding a row
        /// or a level means updating every language class and the constructor together.
        /// </summary>
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la1_1 = "Ordinaire";
        public static string la1_2 = "";
        public static string la1_3 = "";
        public static string[] dc1 = new string[]{
            "coccinelle",//Lv1
            "Le    degré    de    dédouanement",//Lv2
            "","","","",//Lv3-6
        };
        public static string la2_1 = "Dur";
        public static string la2_2 = "";
        public static string la2_3 = "";
        public static string[] dc2 = new string[]{
            "grenouille", //Lv1
            "Il    devient    difficile    de    survivre",//Lv2
            "L'avion    ennemi    contient    Dead    Bomb x1",//Lv3
            "Avions    ennemis    supplémentaires",//Lv4
            "",//Lv5
            "",//Lv6
        };
        /// <summary>
        /// Row 3 label; dc3 below follows the Lv1 to Lv4 pattern of the other languages.
        /// </summary>
        public static string la3_1 = "Fou";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = new string[]{
            "Ancient    Warcraft", //Lv1
            "Il    devient    difficile    de    survivre",//Lv2
            "L'avion    ennemi    contient    Dead    Bomb    x2",//Lv3
            "Avions    ennemis    supplémentaires    et    boss    plus    difficile",//Lv4
            "",//Lv5
            "",//Lv6
        };
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = new string[]{
           "","","","","","",//Lv1-6
        };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = new string[]{
            "","","","","","",//Lv1-6
        };
        /// <summary>
        /// Row 7 label for French; dc7 is six empty entries.
        /// </summary>
        public static string la7_1 = "Arrière";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = new string[]{
                "","","","","","",//Lv1-6
        };
    }

    //項目
    public static class ChptSel01Jp{
        //各項目
        public static string la0_1 = "難易";
        /// <summary>
        /// In the Japanese class, dc4 below carries no Lv comment but still has six entries, like
        /// every other dc array.
        /// </summary>
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la1_1 = "正常";
        public static string la1_2 = "";
        public static string la1_3 = "";
        public static string[] dc1 = new string[]{
            "てんとう虫",//Lv1
            "注意してください、通関のレベル",//Lv2
            "","","","",//Lv3-6
        };
        /// <summary>
        /// Rows 2 and 3 use katakana labels. Their dc arrays again fill Lv1 to Lv4 and leave Lv5
        /// and Lv6 empty.
        /// </summary>
        public static string la2_1 = "ハード";
        public static string la2_2 = "";
        public static string la2_3 = "";
        public static string[] dc2 = new string[]{
            "カエル", //Lv1
           "生き残るのが難しくなる",//Lv2
            "敵機にデッドボムx1",//Lv3
            "追加の敵機",//Lv4
            "",//Lv5
            "",//Lv6
        };
        public static string la3_1 = "ルナティック";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = new string[]{
            "古代のウォークラフト", //Lv1
           "生き残るのが難しくなる",//Lv2
           "敵機には死んだ爆弾x2が含まれています",//Lv3
           "追加の敵機と硬いボス",//Lv4
            "",//Lv5
            "",//Lv6
        };
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = new string[]{
            "","","","","","",
        };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = new string[]{
            "","","","","","",//Lv1-6
        };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = new string[]{
            "","","","","","",//Lv1-6
        };
        /// <summary>
        /// Row 7 label as read by the Jp group in the constructor; dc7 is all empty.
        /// </summary>
        public static string la7_1 = "Back";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = new string[]{
            "","","","","","",//Lv1-6
        };
    }

}
