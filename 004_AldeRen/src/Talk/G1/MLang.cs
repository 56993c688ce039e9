/*
 * Holds the scene's dialogue text as six fixed tables, one per language, gathered into the public
 * list str. Each table is a rectangular array of 17 rows and 4 columns. Column 0 names the speaker
 * on rows that have one, and columns 1 to 3 carry up to three pieces of text. Rows are in the same
 * order in every language, so one row index selects the same line in each table. Rows also line up
 * by index with TalkPos.P and with the running count passed in the Ctrl constructor of the same
 * namespace.
 */
using System.Collections.Generic;
namespace AldeRen.Talk.G1
{
    public static class MLang
    {
        /// <summary>
        /// Chinese table, private and reachable only through str. Because the array is rectangular,
        /// any row with more or fewer than four entries fails to compile.
        /// </summary>
        private static string[,] ch = new string[,]
        {
            {"", "马上就要到达时空奇异点", "", ""}
            ,
            {"", "从没见过的怪物", "", ""}
            ,
            {"", "有不好的预感...", "", ""}
            ,
            {"", "...", "", ""}
            ,
            {"", "!", "", ""}
            ,
            {"魔女:", "你来的太迟了", "", ""}
            ,
            {"", "你是...!!", "", ""}
            ,
            {"", "欧吉桑你玩的太大了吧!", "", ""}
            ,
            {"魔女:", "想要阻止就过来试试!", "", ""}
            ,
            {"魔女:", "已经太迟了!", "", ""}
            ,
            {"", "天啊", "", ""}
            ,
            {"", "复活后立刻毁灭世界吗", "", ""}
            ,
            {"姐姐:", "全都是我的错...", "要是能快一点赶过来", ""}
            ,
            {"魔女:", "...", "", ""}
            ,
            {"", "姐姐你要去哪", "", ""}
            ,
            {"姐姐:", "...", "", ""}
            ,
            {"", "...这个时空与引力的奇异点", "原来这就是时间压缩魔法...", "这样我也..."}
            
        };
        /// <summary>
        /// English table. The runs of four spaces between words are part of the stored strings and
        /// nothing here trims them. Example: str[1][5, 0] is "sorceress:" and str[1][5, 1] is the
        /// text spoken on that row.
        /// </summary>
        private static string[,] en = new string[,]
        {
            {"", "Is    about    to    reach'the    singularity    of    time    and    space'", "", ""}
            ,
            {"", "Monsters    I've    Never    Seen", "", ""}
            ,
            {"", "Bad    feeling...", "", ""}
            , 
            {"", "...", "", "" }
            ,
            {"", "!", "", ""}
            , 
            {"sorceress:", "You    are    too    late", "", ""}
            ,
            {"", "you    are...!!", "", ""}
            ,
            {"", "Ojisan,you've    really    gone    too    far,    right?!", "", ""}
            ,
            {"sorceress:", "Come    and    try    if    you    want    to    stop    me!", "", ""}
            ,
            {"sorceress:", "It's    too    late!", "", ""}
            ,
            {"", "Oh    my    god", "", ""}
            ,
            {"", "Will    the    world    be    destroyed    immediately    after    resurrection?", "", ""}
            ,
            {"Sister:", "It's    all    my    fault...", "If    I    can    come    here    soon", ""}
            ,
            {"sorceress:", "...", "", ""}
            ,
            {"", "Where    are    you    going?my    sister", "", ""}
            ,
            {"Sister:", "...", "", ""}
            ,
            {"", "...The    singularity    of    space-time    and    gravity", "This    is    Time-CompressionMagic...", "So    i..."}
            
        };
        /// <summary>
        /// Spanish table in the same 17-by-4 layout. Row 12 fills two text columns and row 16 fills
        /// all three, as in every table.
        /// </summary>
        private static string[,] es = new string[,]
        {
            {"", "¿Está    a    punto    de    alcanzar    la    singularidad    del    tiempo    y    el    espacio.", "", ""}
            ,
            {"", "Monstruos    que    nunca    he    visto", "", ""}
            ,
            {"", "Mal    sentimiento", "", ""}, 
            {"", "...", "", "" }
            ,
            {"", "!", "", ""}
            , 
            {"hechicera:", "Llegas    muy    tarde", "", ""}
            ,
             {"", "usted    está", "", ""}
            ,
            {"", "Ojisan,realmente    has    ido    demasiado    lejos,¿verdad?", "", ""}
            ,
            {"hechicera:", "Ven    y    prueba    si    quieres    detenerme!", "", ""}
            ,
            {"hechicera:", "Es    demasiado    tarde!", "", ""}
            ,
             {"", "Oh    Dios    mío", "", ""}
            ,
            {"", "¿Será    destruido    el    mundo    inmediatamente    después    de    la    resurrección?", "", ""}
            ,
            {"Hermana:", "Todo    es    mi    culpa...", "Si    puedo    venir    aquí    pronto", ""}
            ,
            {"hechicera:", "...", "", ""}
            ,
            {"", "A    donde    vas?mi    hermana", "", ""}
            ,
            {"Hermana:", "...", "", ""}
            ,
            {"", "...La    singularidad    del    espacio-tiempo    y    la    gravedad.", "Esto    es    tiempo    de    compresión mágica...", "Asique..."}
            
        };
        /// <summary>
        /// French table. Each row keeps the speaker column and the text columns at the same
        /// positions as the Chinese row with the same index.
        /// </summary>
        private static string[,] fr = new string[,]
        {
            {"", "Est    sur    le    point    d'atteindre'la    singularité    du    temps    et    de    l'espace'", "", ""}
            ,
            {"", "Des    monstres    que    je    n'ai    jamais    vus", "", ""}
            ,
            {"", "Mauvais    pressentiment...", "", ""}, 
            {"", "...", "", "" }
            ,
            {"", "!", "", ""}
            , 
            {"sorcière:", "Vous    arrivez    trop    tard", "", ""}
            ,
             {"", "vous    êtes...!!", "", ""}
            ,
            {"", "Ojisan,    tu    es    vraiment    allé    trop    loin,    d'accord!", "", ""}
            ,
            {"sorcière:", "Viens    essayer    si    tu    veux    m'arrêter!", "", ""}
            ,
            {"sorcière:", "C'est    trop    tard!", "", ""}
            ,
            {"", "Oh    mon    Dieu", "", ""}
            ,
            {"", "Le    monde    sera-t-il    détruit    immédiatement    après    la    résurrection", "", ""}
            ,
            {"Sœur:", "Tout    est    de    ma    faute...", "Si    je    peux    venir    ici    bientôt", ""}
            ,
            {"sorcière:", "...", "", ""}
            ,
            {"", "Où    vas-tu    ma    soeur", "", ""}
            ,
            {"Sœur:", "...", "", ""}
            ,
            {"", "...The    singularity    of    space-time    and    gravity", "C'est    Time-CompressionMagic...", "Donc    je..."}
            
        };

        /// <summary>
        /// Japanese table. Like the others, it must keep 17 rows so that its row indexes stay
        /// matched to TalkPos.P.
        /// </summary>
        private static string[,] jp = new string[,]
        {
            {"", "時間と空間の特異性に到達しようとしています", "", ""}
            ,
            {"", "見たことのない怪物", "", ""}
            ,
            {"", "気分が悪い...", "", ""}
            , 
            {"", "...", "", "" }
            ,
            {"", "!", "", ""}
            , 
            {"魔女:", "あなたは遅れすぎだ", "", ""}
            ,
             {"", "あなたは...!!", "", ""}
            ,
            {"", "おじさん,大きすぎますか？!", "", ""}
            ,
            {"魔女:", "止まりたいなら来てみて!", "", ""}
            ,
            {"魔女:", "手遅れです!", "", ""}
            ,
             {"", "あら、神様", "", ""}
            ,
            {"", "世界は復活の直後に破壊されますか？", "", ""}
            ,
            {"シスター:", "それは全て私のせいです...", "もうすぐ来れるなら", ""}
            ,
            {"魔女:", "...", "", ""}
            ,
            {"", "姉さん、どこに行くの", "", ""}
            ,
            {"シスター:", "...", "", ""}
            ,
            {"", "...時空と重力の特異性", "これは時間圧縮マジックです...", "だから私も..."}
            
        };

        /// <summary>
        /// Russian table, the last one declared. It is placed at index 5 of str.
        /// </summary>
        private static string[,] ru = new string[,]
        {
            {"", "Собирается    достичь    сингулярности    времени    и    пространства", "", ""}
            ,
            {"", "Монстр,    которого    я    никогда    не    видел", "", ""}
            ,
            {"", "Плохое    предчувствие...", "", ""}, 
            {"", "...", "", "" }
            ,
            {"", "!", "", ""}
            , 
            {"колдунья:", "Ты    опоздал", "", ""}
            ,
             {"", "ты...!!", "", ""}
            ,
            {"", "Ты    слишком    большой?!", "", ""}
            ,
            {"колдунья:", "Приходите    и    попробуйте,    если    вы    хотите    остановиться!", "", ""}
            ,
            {"колдунья:", "Слишком    поздно!", "", ""}
            ,
             {"", "О    Боже", "", ""}
            ,
            {"", "Будет    ли    мир    разрушен    сразу    после    воскресения?", "", ""}
            ,
            {"сестра:", "Это    моя    вина...", "Если    я    смогу    приехать    сюда    в    ближайшее    время", ""}
            ,
            {"колдунья:", "...", "", ""}
            ,
            {"", "Сестра,    куда    ты    идешь", "", ""}
            ,
            {"сестра:", "...", "", ""}
            ,
            {"", "...Сингулярность    пространства-времени    и    гравитации", "Оказывается,    это    магия    сжатия    времени...", "Так    что    я    тоже..."}
            
        };
        /// <summary>
        /// A table's position in this list is its language index: 0 ch, 1 en, 2 es, 3 fr, 4 jp, 5
        /// ru. Static initializers run in text order, so this list must stay below the six tables;
        /// if it were placed above them, it would store null references. The list holds references
        /// to the tables themselves, not copies.
        /// </summary>
        public static List<string[,]> str = new List<string[,]>()
{   
 ch, en, es, fr, jp, ru,
};
    }
}
