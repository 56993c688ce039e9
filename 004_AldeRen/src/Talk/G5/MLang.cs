/*
 * Holds a 7×8 table of credit text in one language only. It is public and is not part of a
 * six-language str list like the dialogue groups.
 */
namespace AldeRen.Talk.G5 {
    public static class MLang {
        #region 变量
        /// <summary>
        /// Cells come in label/value pairs across the eight columns, and empty strings fill the
        /// pairs a row does not use. MLang_Color.c has the same 7×8 shape and gives one color per
        /// cell.
        /// </summary>
        public static string[,] en = new string[7, 8] {
            {"Director/Project        Manager(制作人/项目经理)","林语晴","Game        Designer(策划)","林语晴","","","","" },
            { "Programmer(程序)","林语晴","Artist(美术)","林语晴","Test        Engineer(测试)","林语晴","Dialogue/Text        Manager(对话/文案)","林语晴" },
            {"Free        Music        Special        Thanks(特别感谢)","魔王魂","RENJI:","https://maoudamashii.jokersounds.com/","道中曲:","bgm_maoudamashii_cyber21","道中曲:","bgm_maoudamashii_orchestra25"},
            {"Free        Music        Special        Thanks(特别感谢)","魔王魂","RENJI:","https://maoudamashii.jokersounds.com/","道中曲:","bgm_maoudamashii_cyber25","道中曲:","bgm_maoudamashii_orchestra11"},
            {"Free        Music        Special        Thanks(特别感谢)","魔王魂","RENJI:","https://maoudamashii.jokersounds.com/","Boss战曲:","bgm_maoudamashii_fantasy12","Boss战曲:","bgm_maoudamashii_neorock77_Burn Place"},
            {"Free        Music        Special        Thanks(特别感谢)","魔王魂","RENJI:","https://maoudamashii.jokersounds.com/","Boss战曲:","bgm_maoudamashii_fantasy03","Boss战曲:","bgm_maoudamashii_neorock07_Boss"},
            {"Producer","林语晴","Thank        You        For        Playing","","","","","" },
        };
        #endregion
    }
}
