/*
 * Holds the G4L dialogue as six 4×4 string tables, one per language, listed in str in the
 * language-index order that Func uses. All four rows go into one group, with row i in slot i of
 * M1. The row count must therefore equal n1 in MTalk.
 */
using System.Collections.Generic;

namespace AldeRen.Talk.G4L {
    public static class MLang {
        #region 变量
        /// <summary>
        /// Column 1 holds the line in every row. Only row 0 adds a second piece in column 2, and
        /// columns 0 and 3 stay empty.
        /// </summary>
        private static string[,] ch = new string[4, 4] {
            { "","时空异常消失了","我们成功了!","" },
            { "","我爱你姐姐","","" },
            { "","我也爱你","","" },
            { "","游戏结束,感谢大家的支持","","" }
        };
        /// <summary>
        /// Every table keeps the same 4×4 shape, since Func reads row i, columns 0–3, from each
        /// one.
        /// </summary>
        private static string[,] en = new string[4, 4] {
            { "","The    time    and    space    anomaly    disappeared","We succeeded!","" },
            { "","I    love    your    sister","","" },
            { "","I    love    you    too","","" },
            { "","The    game    is    over,thank    you    for    your    support","","" }
        };
        private static string[,] es = new string[4, 4] {
            { "","La    anomalía    del    tiempo    y    el    espacio    desapareció","Tuvimos éxito!","" },
            { "","amo    a    tu    hermana","","" },
            { "","Yo    también    te    quiero","","" },
            { "","El    juego    ha    terminado,gracias    por    tu    apoyo.","","" }
        };
        private static string[,] fr = new string[4, 4] {
            { "","L'anomalie    de    temps    et    d'espace    a    disparu","Nous    avons    réussi!","" },
            { "","J'aime    ta    soeur","","" },
            { "","je    t'aime    aussi","","" },
            { "","Le    jeu    est    terminé,merci    pour    votre    soutien","","" }
        };
        private static string[,] jp = new string[4, 4] {
            { "","時間と空間の異常が消えた","成功した!","" },
            { "","あなたの妹が大好き","","" },
            { "","私もあなたを愛してます","","" },
            { "","ゲームは終了しました。サポートをありがとう","","" }
        };
        private static string[,] ru = new string[4, 4] {
            { "","Аномалия    времени    и    пространства    исчезла","Нам    удалось!","" },
            { "","Я    люблю    твою    сестру","","" },
            { "","я    тоже    тебя    люблю","","" },
            { "","Игра    окончена,спасибо    за    вашу    поддержку","","" }
        };
        /// <summary>
        /// Entry k feeds the MTk at list index k, which Ctrl.m1 returns for an ELang value of k.
        /// </summary>
        public static List<string[,]> str = new List<string[,]> { ch, en, es, fr, jp, ru };
        #endregion
    }
}
