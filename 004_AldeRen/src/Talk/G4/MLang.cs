/*
 * Holds the G4 dialogue as six 5×4 string tables, one per language. They are collected in str in
 * the order that Func maps to language indexes 0–5. Rows 0–2 carry a label in column 0, and rows
 * 3–4 leave it empty. This lines up with the Up and Down entries of TalkPos for those rows.
 */
using System.Collections.Generic;

namespace AldeRen.Talk.G4 {
    public static class MLang {
        #region 变量
        /// <summary>
        /// Only columns 0 and 1 hold text. Columns 2 and 3 are empty in every row, but Func still
        /// copies all four.
        /// </summary>
        private static string[,] ch = new string[5, 4] {
            { "Heyn.时间魔女:","真的很佩服你们","",""},
            { "Heyn.时间魔女:","不要忘记在人类身上的诅咒","",""},
            { "Heyn.时间魔女:","再见了后会无期","",""},
            { "","再见,愿你的精神与肉体同在","",""},
            { "","!!!","",""},
        };
        private static string[,] en = new string[5, 4] {
            { "Heyn.Time    Sorceress:","I    really    admire    you","",""},
            { "Heyn.Time    Sorceress:","Don't    forget    the    curse    on    humans","",""},
            {"Heyn.Time    Sorceress:","Farewell","","" },
            { "","Farewell,may    your    spirit    be    with    your    body","","" },
            {"","!!!","","" },
        };
        private static string[,] es = new string[5, 4] {
            { "Heyn.Time    Sorceress:","Realmente    te    admiro","",""},
            { "Heyn.Time    Sorceress:","No    olvides    la    maldición    sobre    los    humanos","",""},
            {"Heyn.Time    Sorceress:","Despedida","","" },
            { "","Adiós,    que    tu    espíritu    esté    con    tu    cuerpo","","" },
            {"","!!!","","" },
        };
        private static string[,] fr = new string[5, 4] {
            { "Heyn.Time    Sorceress:","je    vous    admire    vraiment","",""},
            { "Heyn.Time    Sorceress:","N'oubliez    pas    la    malédiction    sur    les    humains","",""},
            {"Heyn.Time    Sorceress:","Adieu","","" },
            { "","Adieu,que    ton    esprit    soit    avec    ton    corps","","" },
            {"","!!!","","" },
        };
        private static string[,] jp = new string[5, 4] {
            { "Heyn.時間魔女:","私は本当にあなたに感心する","",""},
            { "Heyn.時間魔女:","人間に対する呪いを忘れないでください","",""},
            {"Heyn.時間魔女:","別れ","","" },
            { "","さようなら、あなたの精神があなたの体と一緒になりますように","","" },
            {"","!!!","","" },
        };
        private static string[,] ru = new string[5, 4] {
            { "Гейн.Время    Волшебница","Я    действительно    восхищаюсь    тобой","",""},
            { "Гейн.Время    Волшебница","Не    забывай    проклятие    на    людях","",""},
            {"Гейн.Время    Волшебница","Прощальный    привет","","" },
            { "","Прощай,да    будет    дух    твой    с    телом","","" },
            {"","!!!","","" },
        };
        /// <summary>
        /// Entry k is copied into the MTk at index k of each MTalk list, and Ctrl.m1–m3 return that
        /// MTk for an ELang value of k. The six entries match LanguageTypeCount.
        /// </summary>
        public static List<string[,]> str = new List<string[,]> { ch, en, es, fr, jp, ru };
        #endregion
    }
}
