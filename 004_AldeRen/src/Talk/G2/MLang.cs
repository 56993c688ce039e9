/*
 * Holds the scene's dialogue text as six parallel tables, one per language, each with 29 rows of
 * four strings. Ctrl passes the whole list str to Func along with a running row number from 0 to
 * 28 and TalkPos.P, so row k of every table lines up with P[k]. Ctrl's eight groups use the rows
 * in order: rows 0–2 go with M1, 3 with M2, 4 with M3, 5–8 with M4, 9–16 with M5, 17–24 with M6,
 * 25–26 with M7 and 27–28 with M8. Every table has to keep the same row count and row order for
 * that pairing to hold.
 */
namespace AldeRen.Talk.G2
{
    using System.Collections.Generic;
    using System.Linq;
    /// <summary>
    /// All tables share one column layout. Index 0 holds a speaker label such as "魔女:" or
    /// "sorceress:", or is empty. Indices 1 to 3 hold up to three lines of text, with empty strings
    /// filling unused slots. Most rows fill only column 1, or columns 1 and 2. In every table, rows
    /// 6, 15, 22 and 25 fill all three text columns.
    /// </summary>
    public static class MLang
    {
        /// <summary>
        /// Chinese table, at index 0 of str. Labels appear on rows 5, 9–16, 18, 20, 22, 23, 25 and
        /// 26, and every other row leaves column 0 empty. These are exactly the indices where
        /// TalkPos.P holds Up. A C# rectangular array needs every row to list four elements, so the
        /// empty strings must stay in place, and a shorter row does not compile. Worked example:
        /// Ctrl's first M5 call passes tmp 0 and count 9. That matches row 9 here, which is
        /// labelled, fills two lines and pairs with P[9] = Up.
        /// </summary>
        private static string[,] ch =
       {
            { "", "这里是古代吗", "", "" },
            { "", "魔力在不断消散...时间不多了", "", "" },
            { "", "...", "找到她的位置了", "" },
            { "", "和文献记载不一致", "未来的魔女回到过去能做什么", "" },
            { "", "真是可怕", "过去和未来,其他的时间线...", "" },
            { "魔女:", "...果然还是追到这里了", "", "" },
            { "", "...现在这个情形似乎和文献记载不一样", "但是就算你在'未来'成功了", "人类不可能被完全消灭" },
            { "",  "你也不能一直停留在这个时代", "", "" },
            { "",  "你还想怎么样?我的姐姐去哪了?", "", "" },
            { "魔女:", "既然你诚心诚意的发问了", "我就大发慈悲的告诉你", "" },
            { "魔女:", "现在是【第一次灭世】发生前的某个时间", "", "" },
            { "魔女:", "这就是神之造物【引导水晶】", "", "" },
            { "魔女:", "我要在水晶中心发动真正的【时间压缩】魔法", "", "" },
            { "魔女:", "穿过压缩的时间线", "在世界最初的时刻找到【本源引导水晶】", "" },
            { "魔女:", "把所有空间、时间、存在全部吸收", "开启唯一的时间线", "" },
            { "魔女:", "成为唯一时间线中永恒的【神】", "你们这些人类只配做永恒噩梦", "这就是我的目的" },
            { "魔女:", "而你已经没有时间了", "", "" },
            { "",  "我的姐姐去哪了?", "", "" },
            { "魔女:", "我不是你的姐姐,我的名字是【Heyn.时间魔女】", "", "" },
            { "", "原来'时间'指的是...", "别提那个名字,让我不愉快", "" },
            { "Heyn.时间魔女:",  "你没有觉悟却站在斗争之地,但这并非你的罪恶", "", "" },
            { "",  "你让人恶心的理想和难看的执着让我反胃", "", "" },
            { "Heyn.时间魔女:",  "暴力是必要之恶", "为了建造更美好的世界", "人类必须高兴的去死" },
            { "Heyn.时间魔女:", "而你是我最大的阻碍", "", "" },
            { "", "我看你是*影*者看多了吧", "今天我就把你这扭曲的性格给你打正了", "" },
            { "Heyn.时间魔女:",  "就算这具身躯在这个纬度毁灭", "未来我的意识还是会在某地某时复活", "并再次毁灭世界,这就是神的诅咒" },
            { "Heyn.时间魔女:",  "而你想要破坏这件神之造物简直是痴人说梦", "再见了!", "" },
            { "", "虽然我不是魔女,但应该可以封印遗迹", "没有别的办法了", "" },
            { "", "应该就差一点...", "", "" },
        };
        /// <summary>
        /// English table, at index 1 of str, row-aligned with ch. Row k of both carries the same
        /// line and the same empty or filled label, which lets one TalkPos.P serve both. Labels
        /// read "sorceress:" up to row 18 and "Heyn.Time Sorceress:" from row 20 on. Example: row 3
        /// has an empty label and two lines. With count 3 it is the only entry of M2 (tmp 0) and
        /// uses P[3] = Down. Row 28, the last, holds one short line and is entry 1 of M8 (28 minus
        /// the group's first row, 27).
        /// </summary>
        private static string[,] en =
      {
            { "", "Is    this    ancient?",""    ,""},
          {    "",    "The    magic    is    dissipating...time    is    running    out","",""    },
          {    "",    "...","Found    her    place",""    },
          {    "",    "Inconsistent    with    the    documentation","What    can    the    sorceress    of    the    future    do    in    the    past",""    },
          {    "",    "terrible","Past    and    future,other    timelines...",""    },
          {    "sorceress:",    "...Sure    enough you    came    here","",""    },
          {    "",    "...Now    this    situation    seems    to    be    different    from    the    literature","But    even    if    you    succeed    in    the'future'",    "Humanity    cannot    be    completely    wiped    out"    },
          {    "",    "You    can't    stay    in    this    era","",""    },
          {    "",    "What    else    do    you    want?Where    did    my    sister    go?","",""    },
          {    "sorceress:",    "Since    you    asked    sincerely",    "I    will    tell    you    compassionately",""    },
          {    "sorceress:",    "Now    is    some    time    before    the[first    extinction]happened","",""    },
          {    "sorceress:",    "This    is    God's    creation[Guiding    Crystal]","",""    },
          {    "sorceress:",  "I    want    to    activate    the    real[time    compression]magic    in    the    crystal    center","",""    },
          {    "sorceress:",  "Through    the    compressed    timeline",   "Found[Essence    Guide    Crystal]    in    the    first    moment    of    the    world",""  },
          {    "sorceress:",  "Absorb    all    space,time,and    existence","Open    the    only    timeline",""  },
          {    "sorceress:",  "Become    the    only    eternal[God]in    the    timeline","You    humans    are    only    worthy    of    eternal    nightmares",    "This    is    my    purpose"    },
          {    "sorceress:",    "And    you    have    no    time","",""    },
          {    "",    "Where    did    my    sister    go?","",""    },
          {    "sorceress:",   "I    am    not    your    sister,my    name    is[Heyn.Time Sorceress]","",""    },
          {    "",    "It    turns    out    that'time'refers    to...","Don't    mention    that    name,it    makes    me    unhappy",""    },
          {    "Heyn.Time Sorceress:",    "You    are    not    enlightened    but    you    stand    in    the    place    of    struggle,it    is    not    your    sin","",""    },
          {    "",    "Your    disgusting    ideals    and    ugly    obsessions    make    me    sick","",""    },
          {    "Heyn.Time    Sorceress:",   "Violence    is    a    necessary    evil",   "To    build    a    better    world",    "Humans    must    die    happy"    },
          {    "Heyn.Time    Sorceress:",    "And    you    are    my    biggest    obstacle","",""    },
          {    "",    "I    think    you    watched    too    much    N*RUTO",    "Today    I    will    correct    your    distorted    character",""    },
          {    "Heyn.Time    Sorceress:",    "Even    if    this    body    is    destroyed    at    this    latitude", "In    the    future,my    consciousness    will    be    resurrected    somewhere    and    sometime",    "And    destroy    the    world    again,this    is    the    curse    of    God"    },
          {    "Heyn.Time    Sorceress:",    "And    you    want    to    destroy    this    god's    creation    is    simply    a    dream",    "Goodbye!",""    },
          {    "",    "Although    I    am    not    a    witch,I    should    be    able    to    seal    the    ruins",    "There    is    no    other    way","" },
          {    "",    "Almost...","",""    },
        };
        /// <summary>
        /// Spanish table, at index 2 of str, with the same 29 rows and four columns. Its speaker
        /// labels use the same words as en: "sorceress:" up to row 18, then "Heyn.Time Sorceress:".
        /// Label text therefore belongs to each table, while the rows that carry a label are the
        /// same as in ch. Inverted marks such as ¿ are ordinary characters inside the literals and
        /// need no escaping. Row 22, for instance, has a label followed by three short lines.
        /// </summary>
        private static string[,] es =
        {
          {  "",  "¿Es    esto    antiguo?","",""    },
          {  "",  "La    magia    se    está    disipando...el    tiempo    se    acaba","","" },
          {   "", "...", "Encontró    su    lugar","" },
          {  "", "Inconsistente    con    la    documentación.",    "¿Qué    puede    hacer    la    hechicera    del    futuro    en    el    pasado?","" },
          {  "", "terrible",    "Pasado    y    futuro,otras    líneas    de    tiempo...","" },
          {    "sorceress:", "...Pasado    y    futuro,otras    líneas    de    tiempo","",""    },
          {  "", "...Ahora    esta    situación    parece    ser    diferente    de    la    literatura.",    "Pero    incluso    si    tienes    éxito    en    el'futuro'", "La    humanidad    no    puede    ser    completamente    aniquilada"    },
          {  "",  "No    puedes    quedarte    en    esta    era","",""    },
          {    "", "¿Qué    más    quieres?¿A    dónde    fue    mi    hermana?", "", ""    },
          {    "sorceress:",    "Desde    que    lo    preguntaste    sinceramente",    "Te    diré    compasivamente","" },
          {    "sorceress:",  "Ahora    es    un    tiempo    antes    de    que    ocurriera    la[primera    extinción]","",""    },
          {    "sorceress:",    "Esta    es    la    creación    de    Dios[Cristal Guía]","","" },
          {    "sorceress:",  "Quiero    activar    la    magia[de    compresión    en    tiempo    real]en    el    centro    de    cristal","","" },
          {    "sorceress:",  "A    través    de    la    línea    de    tiempo    comprimida",    "Encontrado[Cristal    de    guía    de    esencia]en    el    primer    momento    del    mundo","" },
          {    "sorceress:",  "Absorbe    todo    el    espacio,el    tiempo    y    la    existencia.",    "Abre    la    única    línea    de    tiempo",""    },
          {    "sorceress:",  "Conviértete    en    el    único    eterno[Dios]en    la    línea    de    tiempo",    "Ustedes    los    humanos    solo    son    dignos    de    pesadillas    eternas",    "Este    es    mi    proposito"    },
          {    "sorceress:",    "Y    no    tienes    tiempo","",""    },
          {    "",    "¿A    dónde    fue    mi    hermana?","",""    },
          {    "sorceress:",    "No    soy    tu    hermana,mi    nombre    es[Heyn.Time    Sorceress]","",""    },
          {    "",    "Resulta    que'tiempo'se    refiere    a...",    "No    menciones    ese    nombre,me    hace    infeliz","" },
          {    "Heyn.Time    Sorceress:",    "No    estás    iluminado    pero    estás    en    el    lugar    de    la    lucha,no    es    tu    pecado","",""    },
          {    "",    "Tus    ideales    repugnantes    y    tus    obsesiones    feas    me    enferman","",""    },
          {    "Heyn.Time    Sorceress:",    "La    violencia    es    un    mal    necesario.",    "Para    construir    un    mundo    mejor","Los    humanos    deben    morir    felices"    },
          {    "Heyn.Time    Sorceress:",    "Y    tu    eres    mi    mayor    obstáculo","",""    },
          {    "",    "Creo    que    viste    demasiado    N*RUTO",    "Hoy    corregiré    tu    carácter    distorsionado","" },
          {    "Heyn.Time    Sorceress:",    "Incluso    si    este    cuerpo    es    destruido    en    esta    latitud",    "En    el    futuro,mi    conciencia    resucitará    en    algún    lugar    y    en    algún    momento",    "Y    destruye    el    mundo    otra    vez,    esta    es    la    maldición    de    Dios"    },
          {    "Heyn.Time    Sorceress:",    "Y    quieres    destruir    la    creación    de    este    dios    es    simplemente    un    sueño",    "Adiós!",""    },
          {    "",    "Aunque    no    soy    una    bruja,debería    poder    sellar    las    ruinas",    "No    hay    otra    manera","" },
          {    "",    "Casi...","",""    },
         };
        /// <summary>
        /// French table, at index 3 of str. Apostrophes are written as \', a legal C# escape that
        /// yields a plain ', so \' and ' give identical text and either form works when editing.
        /// The label column switches from "sorceress:" to "Heyn.Time Sorceress:" at row 20, on the
        /// same rows as the other tables. Example: row 14 has the label "sorceress:" and two lines.
        /// It pairs with P[14] = Up and is entry 5 of M5, that is, count 14 minus the group's first
        /// row, 9.
        /// </summary>
        private static string[,] fr =
        {
          {  "",  "Est-ce    ancien?","",""    },
          {  "",  "La    magie    se    dissipe...le    temps    presse","","" },
          {   "", "...", "Trouvé    sa    place","" },
          {  "", "Non    conforme    à    la    documentation",    "Que    peut    faire    la    sorcière    du    futur    dans    le    passé","" },
          {  "", "terrible",    "Past    and    future,other    timelines...","" },
          {    "sorceress:", "...Effectivement,je    suis    arrivé","",""    },
          {  "", "...Maintenant,    cette    situation    semble    être    différente    de    la    littérature",    "Mais    même    si    vous    réussissez    dans    le    futur",    "L\'humanité    ne    peut    pas    être    complètement    anéantie"    },
          {  "",  "Tu    ne    peux    pas    rester    dans    cette    ère","",""    },
          {    "", "Que    veux-tu    d\'autre,où    est    allée    ma    sœur?", "",""    },
          {    "sorceress:",    "Puisque    tu    as    demandé    sincèrement",    "Je    te    dirai    avec    compassion","" },
          {    "sorceress:",  "Il    est    maintenant    quelque    temps    avant    la[première    extinction]","",""    },
          {    "sorceress:",    "Ceci    est    la    création    de    Dieu[Cristal    Guide]","","" },
          {    "sorceress:",  "Je    veux    activer    la    vraie    magie    de    la[compression    en    temps]au    centre    du    cristal","","" },
          {    "sorceress:",  "À    travers    la    chronologie    compressée",    "Trouvé[Essence    Guide    Crystal]au  premier  moment  du  monde","" },
          {    "sorceress:",  "Absorber    tout    l\'espace,le    temps    et    l\'existence",    "Ouvrez    la    seule    chronologie",""    },
          {    "sorceress:",  "Devenez    le    seul[Dieu]éternel    dans    la    chronologie",    "Vous    les    humains    ne    méritez    que    des    cauchemars    éternels",    "C\'est    mon    but"    },
          {    "sorceress:",    "Et    tu    n\'as    pas    le    temps","",""    },
          {    "",    "Où    ma    sœur    est-elle    allée?","",""    },
          {    "sorceress:",    "Je    ne    suis    pas    ta    sœur,je    m\'appelle[Heyn.Time    Sorceress]","",""    },
          {    "",    "Il    s\'avère    que    le[temps]fait    référence    à...",    "Ne    mentionne    pas    ce    nom,ça    me    rend    malheureux","" },
          {    "Heyn.Time Sorceress:",    "Vous    n\'êtes    pas    éclairé    mais    vous    vous    tenez    à    la    place    de    la    lutte,ce    n\'est    pas    votre    péché","",""    },
          {    "",    "Vos    idéaux    dégoûtants    et    vos    obsessions    laides    me    rendent    malade","",""    },
          {    "Heyn.Time    Sorceress:",    "La    violence    est    un    mal    nécessaire",    "Pour    construire    un    monde    meilleur","Les    humains    doivent    mourir    heureux"    },
          {    "Heyn.Time    Sorceress:",    "Et    tu    es    mon    plus    grand    obstacle","",""    },
          {    "",    "Je    pense    que    tu    as    trop    regardé    N*RUTO",    "Aujourd\'hui    je    vais    corriger    ton    caractère    déformé","" },
          {    "Heyn.Time    Sorceress:",    "Même    si    ce    corps    est    détruit    à    cette    latitude",    "Dans    le    futur,ma    conscience    sera    ressuscitée    quelque    part    et    un    jour",    "Et    détruisez    le    monde    à    nouveau,c\'est    la    malédiction    de    Dieu"    },
          {    "Heyn.Time    Sorceress:",    "Et    tu    veux    détruire    la    création    de    ce    dieu    est    simplement    un    rêve",    "Au    revoir!",""    },
          {    "",    "Bien    que    je    ne    sois    pas    une    sorcière,je    devrais    pouvoir    sceller    les    ruines",    "Il    n\'y    a    pas    d\'autre    moyen","" },
          {    "",    "Presque...","",""    },
        };
        /// <summary>
        /// Japanese table, at index 4 of str. Labels read "魔女:" up to row 18 and "Heyn.時間魔女:" from
        /// row 20 on. Row by row, they match ch's pattern of empty and filled labels. Example: row
        /// 27 has an empty label and two lines. As count 27 it is the first entry of M8 (tmp 0),
        /// and it pairs with P[27] = Down.
        /// </summary>
        private static string[,] jp =
        {
          {    "",    "これは古代ですか?",""    ,""},
          {    "",    "魔法は消散しています...時間がなくなります","",""    },
          {    "",    "...","彼女の場所を見つけた",""    },
          {    "",    "ドキュメントと矛盾している","未来の魔女が過去に何ができるか",""    },
          {    "",    "ひどい","過去と未来、その他のタイムライン...",""    },
          {    "魔女:",    "...まだここに追いついた","",""    },
          {    "",    "...現在、この状況は文献とは異なるようです","でも'未来'で成功したとしても",    "人類を完全に一掃することはできません"    },
          {    "",    "あなたはこの時代にとどまることはできません","",""    },
          {    "",    "他に何が欲しいの？姉はどこへ行ったの?","",""    },
          {    "魔女:",    "心からお伺いしましたので",    "思いやりをもってお伝えします","" },
          {    "魔女:",    "[最初の絶滅]が起こる前に今","",""    },
          {    "魔女:",    "これは神の創造物です[導きの結晶]","","" },
          {    "魔女:",    "クリスタルセンターでリアル[タイムコンプレッション]魔法を発動させたい","","" },
          {    "魔女:",  "圧縮されたタイムラインを通じて",   "世界の最初の瞬間に[本源導きの結晶]が見つかりました","" },
          {    "魔女:",  "すべての空間、時間、存在を吸収する",    "唯一のタイムラインを開く",""    },
          {    "魔女:",    "タイムラインで唯一の永遠の[神]になる",    "あなたの人間は永遠の悪夢に値するだけです",   "これが私の目的です"   },
          {   "魔女:",   "そして、あなたには時間がありません","",""    },
          { "","私の妹はどこですか?","",""    },
          {    "魔女:",    "私はあなたの妹ではありません。私の名前は[Heyn.時間魔女]です","",""    },
          {    "",   "「時間」とは...",   "その名前は言わないでください、それは私を不幸にします","" },
          {    "Heyn.時間魔女:",  "あなたは悟りを開いていませんが、闘争の場に立ちますが、それはあなたの罪ではありません","",""    },
          {   "","あなたの嫌な理想と醜い執着は私を病気にします","",""    },
          {   "Heyn.時間魔女:",  "暴力は必要悪",    "より良い世界を築くために",    "人間は幸せに死ななければならない"    },
          {   "Heyn.時間魔女:",  "そして、あなたは私の最大の障害です","",""    },
          {  "","あなたは[N*RUTO]の人だと思います",    "今日は歪んだキャラクターを修正します","" },
          {   "Heyn.時間魔女:",  "この体はこの緯度で破壊されても",    "将来、私の意識はいつかどこかでよみがえります",    "そして再び世界を破壊し、これは神の呪いです"    },
          {   "Heyn.時間魔女:",   "そして、あなたはこの神の創造物を破壊したいのは単なる夢です",    "さようなら!",""    },
          { "","私は魔女ではありませんが、廃墟を封印できるはずです",    "他に方法はありません","" },
          {    "",    "ほぼ...","",""    },
        };
        /// <summary>
        /// Russian table, at index 5, the last in str. Labels read "колдунья:" up to row 18 and
        /// "Гейн.Время Волшебница:" from row 20 on, again only on the rows that ch labels. Example:
        /// row 13 carries a speaker label and fills columns 1 and 2. As count 13 it is entry 4 of
        /// M5 (13 minus 9), and it uses P[13] = Up.
        /// </summary>
        private static string[,] ru =
        {
           {    "",    "Это    древний?",""    ,""},
          {    "",    "Магия    рассеивается...время    уходит","",""    },
          {    "",    "...",    "Нашел    ее    место",""    },
          {    "",    "Несоответствие    документации","Что    может    колдунья    будущего    сделать    в    прошлом","" },
          {    "",    "ужасный",    "Прошлое    и    будущее,другие    сроки...",""    },
          {    "колдунья:",    "...Конечно    же,вы    пришли    сюда","",""    },
          {    "",    "...Теперь    эта    ситуация,кажется,отличается    от    литературы",    "Но    даже    если    вы    добьетесь    успеха    в'будущем'",    "Человечество    не    может    быть    полностью    уничтожено"    },
          {    "",    "Вы    не    можете    остаться    в    этой    эпохе","",""    },
          {    "",    "Что    еще    вы    хотите?",    "",""    },
          {    "колдунья:",    "Так    как    вы    искренне    спросили",    "Я    скажу    тебе    с    сочувствием","" },
          {    "колдунья:","Прошло    некоторое    время,прежде    чем    произошло[первое    исчезновение]","",""    },
          {    "колдунья:",    "Это    Божье    творение[Руководящий    Кристалл]","","" },
          {    "колдунья:",    "Я    хочу    активировать    магию[сжатие    времени]в    центре    кристалла","","" },
          {    "колдунья:",    "Через    сжатые    сроки","Найден[Кристалл    Руководства    по    Сущности]в    первый    момент    мира","" },
          {    "колдунья:",    "Поглощение    всего    пространства,времени    и    существования",    "Откройте    единственный    график",""    },
          {    "колдунья:",    "Станьте    единственным    вечным[Богом]на    временной    шкале",    "Вы,    люди,достойны    только    вечных    кошмаров",    "Это    моя    цель"    },
          {    "колдунья:",    "А    у    тебя    нет    времени","",""    },
          {    "",    "Куда    делась    моя    сестра?","",""    },
          {    "колдунья:",    "Я    не    твоя    сестра,меня    зовут[Heyn.Time    Волшебница]","",""    },
          {    "",    "Оказывается,что[время]относится    к...",    "Не    упоминайте    это    имя,это    делает    меня    несчастным","" },
          {    "Гейн.Время    Волшебница:",    "Вы    не    просветленный,но    вы    стоите    на    месте    борьбы,это    не    ваш    грех","",""    },
          {    "",    "Твои    отвратительные    идеалы    и    отвратительные    навязчивые    идеи    делают    меня    больным","",""    },
          {    "Гейн.Время    Волшебница:",    "Насилие-необходимое    зло",    "Чтобы    построить    лучший    мир",    "Люди    должны    умереть    счастливыми"    },
          {    "Гейн.Время    Волшебница:",    "И    ты    мое    самое    большое    препятствие","",""    },
          {    "",    "Я    думаю,    что    вы    слишком    много    смотрели    N*RUTO",    "Сегодня    я    исправлю    ваш    искаженный    характер","" },
          {    "Гейн.Время    Волшебница:",    "Даже    если    это    тело    уничтожено    на    этой    широте",    "В    будущем    мое    сознание    воскреснет    где-то    и    когда-нибудь",    "И    разрушить    мир    снова,это    проклятие    Бога"    },
          {    "Гейн.Время    Волшебница:",    "И    вы    хотите    уничтожить    творение    этого    бога    просто    мечта",    "Прощай!",""    },
          {    "",    "Хотя    я    не    ведьма,я    должен    быть    в    состоянии    запечатать    руины",    "Другого    пути    нет","" },
          {    "",    "Почти...","",""    },
        };
        /// <summary>
        /// The order here fixes each table's index: ch 0, en 1, es 2, fr 3, jp 4, ru 5. C# runs
        /// static field initializers in textual order, so the six tables are already assigned when
        /// this list is built; moving str above them would fill it with nulls. MTalk creates
        /// TKBase.LanguageTypeCount entries per group, and Ctrl indexes them with (int)ELang. Those
        /// indices must line up with these positions for an index to mean the same language
        /// everywhere. The list is public and mutable, and Ctrl passes it to Func each time an
        /// instance is constructed.
        /// </summary>
        public static List<string[,]> str = new List<string[,]>
        {
            ch,
            en,
            es,
            fr,
            jp,
            ru,
        };

    }

}
