namespace RalriNix._11_Log
{
    public static class LogMgr_Data
    {
        /// <summary>
        /// Twelve slots: positions 0 to 3 are normal G1 to G4, 4 to 7 are hard and 8 to 11 are
        /// lunatic, as LogMgr_Get reads them.
        /// </summary>
        public static string status0_01 = "ynnnnnnnnnnn";
        public static string status0_02 = "yynnnnnnnnnn";
        public static string status0_03 = "yyynnnnnnnnn";
        public static string status0_04 = "yyyynnnnnnnn";
        public static string status0_05 = "yyyyynnnnnnn";
        public static string status0_06 = "yyyyyynnnnnn";
        public static string status0_07 = "yyyyyyynnnnn";
        public static string status0_08 = "yyyyyyyynnnn";
        public static string status0_09 = "yyyyyyyyynnn";
        public static string status0_10 = "yyyyyyyyyynn";
        public static string status0_11 = "yyyyyyyyyyyn";
        public static string status0_12 = "yyyyyyyyyyyy";

        /// <summary>
        /// Slots 0 to 2 enable normal, hard and lunatic in that order.
        /// </summary>
        public static string status1_01 = "ynn";
        public static string status1_02 = "yyn";
        public static string status1_03 = "yyy";
        //#2boss解锁进度 
        public static string status2_00 = "n";
        public static string status2_01 = "y";
        //#3通关成就解锁进度 
        public static string status3_00 = "nnnn";
        /// <summary>
        /// Each level adds one leading y; the constant names carry the achievement ID used at that
        /// level in AchievementMgr.
        /// </summary>
        public static string status3_ACHV_0_0 = "ynnn";
        public static string status3_ACHV_0_1 = "yynn";
        public static string status3_ACHV_0_2 = "yyyn";
        public static string status3_ACHV_0_3 = "yyyy";

        //#4弹幕成就解锁进度 
        public static string status4_00 = "nnnn";
        public static string status4_ACHV_1_0 = "ynnn";
        public static string status4_ACHV_1_1 = "yynn";
        public static string status4_ACHV_1_2 = "yyyn";
        public static string status4_ACHV_1_3 = "yyyy";

        //#5隐藏成就 
        public static string status5_00 = "nnnnn";
        public static string status5_ACHV_2_0 = "ynnnn";
        public static string status5_ACHV_2_1 = "yynnn";
        public static string status5_ACHV_2_2 = "yyynn";
        public static string status5_ACHV_2_3 = "yyyyn";
        public static string status5_ACHV_2_4 = "yyyyy";

        //#6选项标签 
        public static string status6_00 = "050" + "050" + "000" + "000" + "003" + "000";
        //#7覆盖采集改色
        public static string status7_01 = "ynn";
        /// <summary>
        /// Slots map to radiation, concentrate and trace in the cover-fire getters.
        /// </summary>
        public static string status7_02 = "yyn";
        public static string status7_03 = "yyy";
        //#9
        public static string status9_01 = "y";
        public static string status9_02 = "n";
    }
}
