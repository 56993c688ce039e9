/*
 * Holds the Japanese main-menu texts for Ctrl's _003 items, in the shared layout of eight groups:
 * the label in la?_1, empty la?_2 and la?_3, and a six-slot dc? description array. The text has no
 * space padding, and each description sentence takes one slot, so no group uses more than three
 * slots.
 */
namespace AldeRen.MenuStr._1MenuLv._00Main
{
    /// <summary>
    /// メインメニュー
    /// </summary>
    public static class MainJp
    {
        public static string la0_1 = "メインメニュー";
        public static string la0_2 = "";
        public static string la0_3 = "";
        /// <summary>
        /// Group 0 has no description; all six slots are empty.
        /// </summary>
        public static string[] dc0 = { "", "", "", "", "", "" };

        public static string la1_1 = "アーケード";
        public static string la1_2 = "";
        public static string la1_3 = "";
        public static string[] dc1 = { "クラシックモード", "敵を壊しながら敵の弾幕を回避", "", "", "", "" };

        public static string la2_1 = "ボスはこちら";
        public static string la2_2 = "";
        public static string la2_3 = "";
        /// <summary>
        /// Slot 0 keeps the English tag "BossRush", as the Chinese text does.
        /// </summary>
        public static string[] dc2 = { "BossRush", "期間限定でボスを倒し続ける", "進捗状況に基づいて実績報酬を獲得", "", "", "" };

        public static string la3_1 = "ステージセレクト";
        public static string la3_2 = "";
        public static string la3_3 = "";
        /// <summary>
        /// Three one-sentence slots hold the mode name, the unlock condition and the practice line.
        /// </summary>
        public static string[] dc3 = { "練習モード", "入るレベルをアンロックする「アーケードモード」", "対応するレベルの演習", "", "", "" };

        public static string la4_1 = "高得点";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = { "スコア統計とリーダーボード", "", "", "", "", "" };

        public static string la5_1 = "オプション";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = { "", "", "", "", "", "" };

        public static string la6_1 = "クレジット";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = { "", "", "", "", "", "" };

        public static string la7_1 = "Exit";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = { "", "", "", "", "", "" };

    }
}
