/*
 * Unlocks achievements through the Steam user stats API. Each public method passes one fixed
 * achievement ID string to setAchv, and ResetAll clears everything. Calls are skipped unless the
 * Cfg flags for Steam status and for achievements are both on. Any exception from the unlock call
 * is swallowed, so a Steam failure does not reach gameplay.
 */
using Steamworks;

namespace RalriNix._11_Log
{
    public class AchievementMgr
    {
        private static string ACHV_0_0 = "ACHV_0_0";
        private static string ACHV_0_1 = "ACHV_0_1";
        private static string ACHV_0_2 = "ACHV_0_2";
        private static string ACHV_0_3 = "ACHV_0_3";

        private static string ACHV_1_0 = "ACHV_1_0";
        private static string ACHV_1_1 = "ACHV_1_1";
        private static string ACHV_1_2 = "ACHV_1_2";
        private static string ACHV_1_3 = "ACHV_1_3";

        private static string ACHV_2_0 = "ACHV_2_0";
        private static string ACHV_2_1 = "ACHV_2_1";
        private static string ACHV_2_2 = "ACHV_2_2";
        private static string ACHV_2_3 = "ACHV_2_3";
        private static string ACHV_2_4 = "ACHV_2_4";

        public void Set_ACHV_0_0() { setAchv(ACHV_0_0); }
        public void Set_ACHV_0_1() { setAchv(ACHV_0_1); }
        public void Set_ACHV_0_2() { setAchv(ACHV_0_2); }
        public void Set_ACHV_0_3() { setAchv(ACHV_0_3); }

        public void Set_ACHV_1_0() { setAchv(ACHV_1_0); }
        public void Set_ACHV_1_1() { setAchv(ACHV_1_1); }
        public void Set_ACHV_1_2() { setAchv(ACHV_1_2); }
        public void Set_ACHV_1_3() { setAchv(ACHV_1_3); }

        public void Set_ACHV_2_0() { setAchv(ACHV_2_0); }
        public void Set_ACHV_2_1() { setAchv(ACHV_2_1); }
        public void Set_ACHV_2_2() { setAchv(ACHV_2_2); }
        public void Set_ACHV_2_3() { setAchv(ACHV_2_3); }
        public void Set_ACHV_2_4() { setAchv(ACHV_2_4); }

        /// <summary>
        /// SetAchievement changes only the local state; StoreStats follows so that the change is
        /// sent to Steam.
        /// </summary>
        private void setAchv(string _pchName)
        {
            // Both gates come first, so nothing reaches Steam while either flag is off.
            if (!Cfg.IsEn_SteamRequestCurrentStatus) return;
            if (!Cfg.IsEn_SteamAchv) return;

            try
            {
                SteamUserStats.SetAchievement(_pchName);
                SteamUserStats.StoreStats();
            }
            catch { }
        }
        /// <summary>
        /// Has its own reset flag and no try/catch, so a Steam exception from here propagates to
        /// the caller; passing true clears achievements as well as stats.
        /// </summary>
        public void ResetAll()
        {
            if (!Cfg.IsEn_SteamRequestCurrentStatus) return;
            if (!Cfg.IsEn_SteamAchvReset) return;
            SteamUserStats.ResetAllStats(true);
        }
    }
}
