// Stand-in for the Steam client library (namespace Steamworks), which is not served here.
// Only the members the game calls: SteamAPI.Init, SteamUserStats.RequestCurrentStats,
// SetAchievement, StoreStats and ResetAllStats. Nothing reaches Steam: the achievements the game
// sets and stores are kept in memory for this run, and each one stored is written to the console.
using System;
using System.Collections.Generic;

namespace Steamworks
{
    public static class SteamAPI
    {
        internal static bool IsInit;

        /// <summary>
        /// Starts the in-memory store; always succeeds.
        /// </summary>
        public static bool Init()
        {
            IsInit = true;
            return true;
        }
    }

    public static class SteamUserStats
    {
        static bool isStatsReady;
        static readonly HashSet<string> set = new HashSet<string>();
        static readonly HashSet<string> stored = new HashSet<string>();

        /// <summary>
        /// Achievements set in this run (stored or not), and those stored.
        /// </summary>
        public static IEnumerable<string> Achieved { get { return set; } }
        public static IEnumerable<string> Stored { get { return stored; } }

        /// <summary>
        /// The stats can be used only after SteamAPI.Init; false before it.
        /// </summary>
        public static bool RequestCurrentStats()
        {
            isStatsReady = SteamAPI.IsInit;
            return isStatsReady;
        }

        /// <summary>
        /// Marks the achievement as won; StoreStats keeps it. False while the stats are not ready.
        /// </summary>
        public static bool SetAchievement(string pchName)
        {
            if (!isStatsReady) return false;
            set.Add(pchName);
            return true;
        }

        public static bool StoreStats()
        {
            if (!isStatsReady) return false;
            foreach (string name in set)
                if (stored.Add(name)) Console.WriteLine("Steam stand-in: achievement stored: " + name);
            return true;
        }

        /// <summary>
        /// There are no stats beside the achievements, so with bAchievementsToo false nothing changes.
        /// </summary>
        public static bool ResetAllStats(bool bAchievementsToo)
        {
            if (!isStatsReady) return false;
            if (bAchievementsToo)
            {
                set.Clear();
                stored.Clear();
            }
            return true;
        }
    }
}
