/*
 * Keeps the per-stage score tallies and the extra-life thresholds. Each Add method routes a value
 * into the tally of the stage named by Cfg.eLv, and CalLvTotal folds a stage's tallies into its
 * total once, using the Cfg multipliers. GetInt and GetStr give a running score over all stages up
 * to the current one. Draw奖命 checks that running score against the extra-life thresholds, raises
 * Cfg.LifeCount when one is crossed and draws a marker for every threshold already passed.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using MfGm = RalriNix._10_Play.G1.Wave._00_过场.Ctrl;

namespace RalriNix._00_Hlp.Score
{
    public class Score_In_Game1_奖命
    {
        #region 变量设置 -- 列变量 -- 系统变量
        List<int> listScoreLmt;
        public List<AldeRen.OTT2> listOtt;
        public List<MfGm> list羽毛;
        bool retValue;
        #endregion
        // 配置
        int rate = 10000000;
        int count = 20;
        /// <summary>
        /// Builds the thresholds right away, so Chk can be called after construction without a
        /// separate Init.
        /// </summary>
        public Score_In_Game1_奖命(int _rate, int _count)
        {
            rate = _rate;
            count = _count;
            Init();
        }
        public void Init()
        {
            listScoreLmt = new List<int>();
            listOtt = new List<AldeRen.OTT2>();
            list羽毛 = new List<MfGm>();
            for (int i = 0; i < count; i++)
            {
                // Thresholds are multiples of rate: with rate 10,000,000 they are 10,000,000,
                // 20,000,000 and so on, count of them in all.
                listScoreLmt.Add((i+1) * rate);
                listOtt.Add(new AldeRen.OTT2());

                MfGm m = new MfGm();
                m.Init();
                list羽毛.Add(m);
            }
        }
        /// <summary>
        /// Returns true for at most one threshold per call: the first one the score exceeds that is
        /// not yet closed, which is then closed. A score of 25,000,000 with rate 10,000,000 gives
        /// one life on this call and the second on the next. A score exactly equal to a threshold
        /// does not count.
        /// </summary>
        public bool Chk(long _score)
        {
            retValue=false;
            for (int i=0;i<count;i++)
                if (_score>listScoreLmt[i] && !listOtt[i]._1_GetIsClose) { retValue=true; listOtt[i]._1_SetClose(); break; }
            return retValue;
        }

    }
    public class Score_In_Game1
    {
        #region 变量设置 -- 列变量 -- 建立变量
        /// <summary>
        /// One stage's tallies; total stays zero until CalLvTotal runs for that stage.
        /// </summary>
        struct model
        {
            public long hit, combo, gem, graze, total;
            public long b1, b2, b2_1, b2_2, timeLeft_Total;
        }
        /// <summary>
        /// One tally per stage; G5 has none of its own, and its getters add the five stages
        /// together.
        /// </summary>
        model g1 = new model(), g2 = new model(), g3 = new model(), g4 = new model(), g4L = new model();
        #endregion
        Score_In_Game1_奖命 score奖命 = new Score_In_Game1_奖命(Cfg.奖命_rate, Cfg.奖命_count);

        #region Hit
        /// <summary>
        /// The Add methods write only for G1 to G4L; under G5 or any other level the value is
        /// dropped.
        /// </summary>
        public void AddHit(int _v) { switch (Cfg.eLv) { case AldeRen.ELv.G1: g1.hit += _v; break; case AldeRen.ELv.G2: g2.hit += _v; break; case AldeRen.ELv.G3: g3.hit += _v; break; case AldeRen.ELv.G4: g4.hit += _v; break; case AldeRen.ELv.G4L: g4L.hit += _v; break; } }
        long tmp_Hit;
        #endregion
        #region Combo
        public void AddCombo(int _v) { switch (Cfg.eLv) { case AldeRen.ELv.G1: g1.combo += _v; break; case AldeRen.ELv.G2: g2.combo += _v; break; case AldeRen.ELv.G3: g3.combo += _v; break; case AldeRen.ELv.G4: g4.combo += _v; break; case AldeRen.ELv.G4L: g4L.combo += _v; break; } }
        /// <summary>
        /// Getters read the current stage, sum all five under G5 and fall back to the G1 tally for
        /// any other level.
        /// </summary>
        public string GetComboStr { get { switch (Cfg.eLv) { case AldeRen.ELv.G1: return g1.combo.ToString(); case AldeRen.ELv.G2: return g2.combo.ToString(); case AldeRen.ELv.G3: return g3.combo.ToString(); case AldeRen.ELv.G4: return g4.combo.ToString(); case AldeRen.ELv.G4L: return g4L.combo.ToString(); case AldeRen.ELv.G5: return (g1.combo + g2.combo + g3.combo + g4.combo + g4L.combo).ToString(); default: return g1.combo.ToString(); } } }
        public long GetComboInt { get { switch (Cfg.eLv) { case AldeRen.ELv.G1: return g1.combo; case AldeRen.ELv.G2: return g2.combo; case AldeRen.ELv.G3: return g3.combo; case AldeRen.ELv.G4: return g4.combo; case AldeRen.ELv.G4L: return g4L.combo; case AldeRen.ELv.G5: return (g1.combo + g2.combo + g3.combo + g4.combo + g4L.combo); default: return g1.combo; } } }
        long tmp_combo;
        #endregion
        #region Gem
        /// <summary>
        /// Besides counting, each gem and graze triggers a right-menu effect, and a graze also sets
        /// Cfg.IsStatus_擦弹.
        /// </summary>
        public void AddGem(int _v) { switch (Cfg.eLv) { case AldeRen.ELv.G1: g1.gem += _v; break; case AldeRen.ELv.G2: g2.gem += _v; break; case AldeRen.ELv.G3: g3.gem += _v; break; case AldeRen.ELv.G4: g4.gem += _v; break; case AldeRen.ELv.G4L: g4L.gem += _v; break; } Game1.UI.menuR.Effect_Gem(1); }
        public string GetGemStr { get { switch (Cfg.eLv) { case AldeRen.ELv.G1: return g1.gem.ToString(); case AldeRen.ELv.G2: return g2.gem.ToString(); case AldeRen.ELv.G3: return g3.gem.ToString(); case AldeRen.ELv.G4: return g4.gem.ToString(); case AldeRen.ELv.G4L: return g4L.gem.ToString(); case AldeRen.ELv.G5: return (g1.gem + g2.gem + g3.gem + g4.gem + g4L.gem).ToString(); default: return g1.gem.ToString(); } } }
        long tmp_gem;
        #endregion
        #region Graze
        public void AddGraze(int _v) { switch (Cfg.eLv) { case AldeRen.ELv.G1: g1.graze += _v; break; case AldeRen.ELv.G2: g2.graze += _v; break; case AldeRen.ELv.G3: g3.graze += _v; break; case AldeRen.ELv.G4: g4.graze += _v; break; case AldeRen.ELv.G4L: g4L.graze += _v; break; } Game1.UI.menuR.Effect_Graze(1); Cfg.IsStatus_擦弹 = true; }
        public string GetGrazeStr { get { switch (Cfg.eLv) { case AldeRen.ELv.G1: return g1.graze.ToString(); case AldeRen.ELv.G2: return g2.graze.ToString(); case AldeRen.ELv.G3: return g3.graze.ToString(); case AldeRen.ELv.G4: return g4.graze.ToString(); case AldeRen.ELv.G4L: return g4L.graze.ToString(); case AldeRen.ELv.G5: return (g1.graze + g2.graze + g3.graze + g4.graze + g4L.graze).ToString(); default: return g1.graze.ToString(); } } }
        long tmp_graze;
        #endregion
        #region BossDown
        /// <summary>
        /// Each boss slot is written only while it is still zero, so the first non-zero award
        /// sticks and repeats are ignored; an award of zero leaves the slot open.
        /// </summary>
        public void AddBossDown_G1B1(int _v) { if (g1.b1 == 0) g1.b1 += _v; }
        public void AddBossDown_G1B2(int _v) { if (g1.b2 == 0) g1.b2 += _v; }
        public void AddBossDown_G2B1(int _v) { if (g2.b1 == 0) g2.b1 += _v; }
        public void AddBossDown_G2B2(int _v) { if (g2.b2 == 0) g2.b2 += _v; }
        public void AddBossDown_G3B1(int _v) { if (g3.b1 == 0) g3.b1 += _v; }
        public void AddBossDown_G3B2(int _v) { if (g3.b2 == 0) g3.b2 += _v; }
        public void AddBossDown_G4B1(int _v) { if (g4.b1 == 0) g4.b1 += _v; }
        public void AddBossDown_G4B2_1(int _v) { if (g4.b2_1 == 0) g4.b2_1 += _v; }
        public void AddBossDown_G4B2_2(int _v) { if (g4.b2_2 == 0) g4.b2_2 += _v; }
        public void AddBossDown_G4LB1(int _v) { if (g4L.b1 == 0) g4L.b1 += _v; }
        public void AddBossDown_G4LB2(int _v) { if (g4L.b2 == 0) g4L.b2 += _v; }
        public string GetBossDownStr
        {
            get
            {
                switch (Cfg.eLv)
                {
                    case AldeRen.ELv.G1: return (g1.b1 + g1.b2).ToString();
                    case AldeRen.ELv.G2: return (g2.b1 + g2.b2).ToString();
                    case AldeRen.ELv.G3: return (g3.b1 + g3.b2).ToString();
                    case AldeRen.ELv.G4: return (g4.b1 + g4.b2_1 + g4.b2_2).ToString();
                    case AldeRen.ELv.G4L: return (g4L.b1 + g4L.b2).ToString();
                    case AldeRen.ELv.G5: return (g1.b1 + g1.b2 + g2.b1 + g2.b2 + g3.b1 + g3.b2 + g4.b1 + g4.b2_1 + g4.b2_2+g4L.b1 + g4L.b2).ToString();
                    default: return (g1.b1 + g1.b2).ToString();
                }
            }
        }
        #endregion
        #region BossTimeLeft
        public void AddTimeLeft(int _v)
        {
            switch (Cfg.eLv)
            {
                case AldeRen.ELv.G1: g1.timeLeft_Total += _v; break;
                case AldeRen.ELv.G2: g2.timeLeft_Total += _v; break;
                case AldeRen.ELv.G3: g3.timeLeft_Total += _v; break;
                case AldeRen.ELv.G4: g4.timeLeft_Total += _v; break;
                case AldeRen.ELv.G4L: g4L.timeLeft_Total += _v; break;
            }
        }
        /// <summary>
        /// This getter has no G5 case, so under G5 it returns the G1 time instead of a sum.
        /// </summary>
        public string GetBossTimeLeftStr
        {
            get
            {
                switch (Cfg.eLv)
                {
                    case AldeRen.ELv.G1: return (g1.timeLeft_Total).ToString();
                    case AldeRen.ELv.G2: return (g2.timeLeft_Total).ToString();
                    case AldeRen.ELv.G3: return (g3.timeLeft_Total).ToString();
                    case AldeRen.ELv.G4: return (g4.timeLeft_Total).ToString();
                    case AldeRen.ELv.G4L: return (g4L.timeLeft_Total).ToString();
                    default: return (g1.timeLeft_Total).ToString();
                }
            }
        }
        #endregion
        #region Total
        public string GetTotalStr
        {
            get
            {
                switch (Cfg.eLv)
                {
                    case AldeRen.ELv.G1: return g1.total.ToString();
                    case AldeRen.ELv.G2: return g2.total.ToString();
                    case AldeRen.ELv.G3: return g3.total.ToString();
                    case AldeRen.ELv.G4: return g4.total.ToString();
                    case AldeRen.ELv.G4L: return g4L.total.ToString();
                    case AldeRen.ELv.G5: return (g1.total + g2.total + g3.total + g4.total + g4L.total).ToString();
                    default: return (g1.total).ToString();
                }
            }
        }
        /// <summary>
        /// The running score is cumulative: a stage reports its own score plus those of all
        /// earlier stages.
        /// </summary>
        public string GetStr
        {
            get
            {
                switch (Cfg.eLv)
                {
                    case AldeRen.ELv.G1: return GetStr_G1;
                    case AldeRen.ELv.G2: return GetStr_G2;
                    case AldeRen.ELv.G3: return GetStr_G3;
                    case AldeRen.ELv.G4: return GetStr_G4;
                    case AldeRen.ELv.G4L: return GetStr_G4L;
                    case AldeRen.ELv.G5: return GetStr_All;
                    default: return "Err";
                }
            }
        }
        /// <summary>
        /// Returns -1 for levels outside G1 to G5, as GetStr returns "Err".
        /// </summary>
        public long GetInt
        {
            get
            {
                switch (Cfg.eLv)
                {
                    case AldeRen.ELv.G1: return GetInt_G1;
                    case AldeRen.ELv.G2: return GetInt_G2;
                    case AldeRen.ELv.G3: return GetInt_G3;
                    case AldeRen.ELv.G4: return GetInt_G4;
                    case AldeRen.ELv.G4L: return GetInt_G4L;
                    case AldeRen.ELv.G5: return GetInt_All;
                    default: return -1;
                }
            }
        }
        #endregion
        #region G过渡
        /// <summary>
        /// Hit is already inside total, so a stage counts its total once it exists and its hits
        /// until then.
        /// </summary>
        static long Cur(model _m) { return _m.total != 0 ? _m.total : _m.hit; }
        string GetStr_G1 { get { return GetInt_G1.ToString(); } }
        string GetStr_G2 { get { return GetInt_G2.ToString(); } }
        string GetStr_G3 { get { return GetInt_G3.ToString(); } }
        string GetStr_G4 { get { return GetInt_G4.ToString(); } }
        string GetStr_G4L { get { return GetInt_G4L.ToString(); } }
        /// <summary>
        /// The all-stage figure is the G4L running sum, which already covers all five stages.
        /// </summary>
        string GetStr_All { get { return GetStr_G4L; } }
        long GetInt_G1 { get { return Cur(g1); } }
        long GetInt_G2 { get { return Cur(g1) + Cur(g2); } }
        long GetInt_G3 { get { return Cur(g1) + Cur(g2) + Cur(g3); } }
        long GetInt_G4 { get { return Cur(g1) + Cur(g2) + Cur(g3) + Cur(g4); } }
        long GetInt_G4L { get { return Cur(g1) + Cur(g2) + Cur(g3) + Cur(g4) + Cur(g4L); } }
        long GetInt_All { get { return GetInt_G4L; } }
        #endregion
        #region 初始化
        /// <summary>
        /// Clears every stage and reopens all extra-life thresholds, so lives already awarded can
        /// be awarded again.
        /// </summary>
        public void Init()
        {
            g1 = new model();
            g2 = new model();
            g3 = new model();
            g4 = new model();
            g4L = new model();
            score奖命.Init();
        }
        #endregion

        #region C#计算LvTotal
        public void CalLvTotal()
        {
            switch (Cfg.eLv)
            {
                case AldeRen.ELv.G1: CalLvTotal(ref g1); break;
                case AldeRen.ELv.G2: CalLvTotal(ref g2); break;
                case AldeRen.ELv.G3: CalLvTotal(ref g3); break;
                case AldeRen.ELv.G4: CalLvTotal(ref g4); break;
                case AldeRen.ELv.G4L: CalLvTotal(ref g4L); break;
            }
        }
        /// <summary>
        /// Runs once per stage: a non-zero total returns early, so later calls do not count the
        /// tallies twice. Example: hit 5000, combo 3 with a combo multiplier of 100 and nothing
        /// else gives total 5300.
        /// </summary>
        void CalLvTotal(ref model _m)
        {
            if (_m.total != 0) return;

            tmp_Hit = _m.hit;
            tmp_combo = _m.combo * Cfg.Score倍率_Combo;
            tmp_gem = _m.gem * Cfg.Score倍率_Gem;
            tmp_graze = _m.graze * Cfg.Score倍率_Graze;
            // All four boss slots are summed for any stage; the ones a stage never fills stay
            // zero.
            tmp_bossdown = (_m.b1 + _m.b2 + _m.b2_1 + _m.b2_2) * Cfg.Score倍率_BossDown;
            tmp_timeleft = _m.timeLeft_Total * Cfg.Score倍率_BossTimeLeft;
            _m.total = tmp_Hit + tmp_combo + tmp_gem + tmp_graze + tmp_bossdown + tmp_timeleft;
        }
        /// <summary>
        /// Scratch fields reused by each CalLvTotal call; they hold no state between calls.
        /// </summary>
        long tmp_bossdown, tmp_timeleft;
    #endregion

        #region 画 -- Draw奖命got
        public void Draw奖命()
        {
            // The check uses the running score, so thresholds count against points from all stages
            // so far; as Chk closes one threshold per call, a score past several of them adds one
            // life per draw call.
            if (score奖命.Chk(GetInt)) Cfg.LifeCount++;

            // Draws a marker for every closed threshold, all at the position derived from the
            // current life count.
            for (int i = 0; i < score奖命.listOtt.Count; i++)
                    if (score奖命.listOtt[i]._1_GetIsClose) score奖命.list羽毛[i].Draw(P奖命, Game1.sbMenuR);
        }
        Vector2 P奖命 { get { return Game1.UI.menuR.P羽毛(10, Cfg.LifeCount); } }
        #endregion
    }
}
