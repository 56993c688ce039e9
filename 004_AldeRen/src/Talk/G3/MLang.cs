/*
 * Holds the G3 dialogue in six languages as 7×4 string tables, with one row per dialogue line and
 * four columns per row. The tables are gathered into str in a fixed order. Func copies str[k] into
 * the MTk at language index k, so row i of every table must carry the same line. Row numbers are
 * the running count in Ctrl, so adding or removing a row shifts the content of every later group.
 */
using System.Collections.Generic;

namespace AldeRen.Talk.G3 {
    public static class MLang {
        #region 变量
        /// <summary>
        /// Columns 0 and 3 are empty in every row. Column 2 holds a second text piece only in rows
        /// 0–2.
        /// </summary>
        private static string[,] ch = new string[7, 4] {
            { "","时间和空间不稳定...","而且有种违和感","" },
            { "","...!!!","为什么要做到这种地步","" },
            { "","这东西的本质是什么","近看真是惊心动魄的美","" },
            { "","还好赶上了","","" },
            { "","就知道姐姐你会来,谢谢","","" },
            { "","不知道多少世纪后会再一次...","","" },
            { "","我们回家","","" },
        };
        /// <summary>
        /// This table has the same 7×4 shape as ch. Func reads row i, columns 0–3, from every
        /// table, so a smaller table would throw IndexOutOfRangeException. Words are mostly
        /// separated by runs of several spaces rather than by one.
        /// </summary>
        private static string[,] en = new string[7, 4] {
            { "","Instability    in    time    and    space...","And    there    is    a    sense    of    violation","" },
            { "","...!!!","Why    do    you    want    to    do    this","" },
            {"","What    is    the    nature    of    this    thing","It's    really    breathtaking    beauty    up    close","" },
            { "","Luckily    caught    up","","" },
            { "","I    know    you    will    come,sister,thank    you","","" },
            { "","I don't    know    how    many    centuries    later    it    will    be    again...","","" },
            { "","We    go    home","","" },
        };
        private static string[,] es = new string[7, 4] {
            { "","Inestabilidad    en    el    tiempo    y    el    espacio....","Y    hay    una    sensación    de    violación","" },
            { "","...!!!","¿Por    qué    quieres    hacer    esto?","" },
            {"","¿Cuál    es    la    naturaleza    de    esta    cosa?","Es    realmente    impresionante    la    belleza    de    cerca","" },
            { "","Afortunadamente    atrapado","","" },
            { "","Sé    que    vendrás,hermana,gracias.","","" },
            { "","No    se    cuantos    siglos    después...","","" },
            { "","Nosotros    vamos    a    casa","","" },
        };
        private static string[,] fr = new string[7, 4] {
            { "","Instabilité    dans    le    temps    et    dans    l'espace...","Et    il    y    a    un    sentiment    de    violation","" },
            { "","...!!!","Pourquoi    veux-tu    faire    cela","" },
            {"","Quelle    est    la    nature    de    cette    chose","C'est    vraiment    une    beauté    à    couper    le    souffle    de    près","" },
            { "","Heureusement    rattrapé","","" },
            { "","Je    sais    que    tu    viendras,soeur,merci","","" },
            { "","Je    ne    sais    pas    combien    de    siècles    plus    tard    ce    sera    à    nouveau...","","" },
            { "","Nous    allons    à    la    maison","","" },
        };
        private static string[,] jp = new string[7, 4] {
            { "","時間と空間の不安定性...","そして違反感があります","" },
            { "","...!!!","なぜこれをしたいのですか","" },
            {"","この事の性質は何ですか","間近で息をのむような美しさ","" },
            { "","幸運にも追いついた","","" },
            { "","あなたが来ることを知っています、姉妹、ありがとう","","" },
            { "","何世紀後になるかわかりません...","","" },
            { "","家に帰る","","" },
        };
        private static string[,] ru = new string[7, 4] {
            { "","Нестабильность    во    времени    и    пространстве...","И    есть    чувство    нарушения","" },
            { "","...!!!","Почему    ты    хочешь    сделать    это","" },
            {"","Какова    природа    этой    вещи","Это    действительно    захватывающая    красота","" },
            { "","К    счастью,догнал","","" },
            { "","Я    знаю,ты    придешь,сестра,спасибо","","" },
            { "","Я    не    знаю,сколько    веков    спустя    это    будет    снова...","","" },
            { "","Мы    идем    домой","","" },
        };
        /// <summary>
        /// The position in this list is the language index: 0 ch, 1 en, 2 es, 3 fr, 4 jp, 5 ru. The
        /// ELang value passed to m1–m5 selects the MTk filled from the table at that position. The
        /// six entries match TKBase.LanguageTypeCount.
        /// </summary>
        public static List<string[,]> str = new List<string[,]> { ch, en, es, fr, jp, ru };
        #endregion
    }
}
