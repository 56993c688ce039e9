namespace RalriNix._06_Eny {
    // 【分数数据】 Gems that the patterns hand to Game1.score.AddGem: a bullet caught in a storm gives one, as in the other patterns.
    public static class SData {
        public static class Score {
            public enum eGameGem { b_BulletCol = 1 }
        }
    }
}
