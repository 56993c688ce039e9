/*
 * Holds the Simplified Chinese texts for the main menu as eight numbered groups, which Ctrl reads
 * into its _000 items. In each group la?_1 is the label, la?_2 and la?_3 are empty, and dc? is a
 * six-slot description array whose unused slots are empty strings.
 */
namespace AldeRen.MenuStr._1MenuLv._00Main
{
    /// <summary>
    /// メインメニュー
    /// </summary>
    public static class MainCh
    {
        /// <summary>
        /// Group 0 carries the menu title and has no description; groups 1 to 7 are the entries.
        /// </summary>
        public static string la0_1 = "主菜单";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = { "", "", "", "", "", "" };

        public static string la1_1 = "街机模式";
        public static string la1_2 = "";
        public static string la1_3 = "";
        public static string[] dc1 = { "经典模式", "回避敌人的弹幕,同时将敌人击破", "", "", "", "" };

        public static string la2_1 = "Boss来袭";
        public static string la2_2 = "";
        public static string la2_3 = "";
        /// <summary>
        /// Each description sentence takes one slot here, while MainEs and MainFr spread the same
        /// content over more slots.
        /// </summary>
        public static string[] dc2 = { "BossRush", "连续挑战限时击破Boss", "根据进度解锁成就奖励", "", "", "" };

        public static string la3_1 = "选择关卡";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = { "练习模式", "街机模式'解锁关卡才能进入", "对应的关卡练习", "", "", "" };

        public static string la4_1 = "分数统计";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = { "分数统计&排行榜", "", "", "", "", "" };

        public static string la5_1 = "选项";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = { "", "", "", "", "", "" };

        public static string la6_1 = "演职员名单";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = { "", "", "", "", "", "" };

        public static string la7_1 = "退出游戏";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = { "", "", "", "", "", "" };
    }
}
