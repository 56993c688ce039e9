/*
 * Steps a multi-part boss through time. Each Draw adds Cfg.ItvPlus / Res.W to fTime and starts
 * drawing en1 to en5 as fTime passes each threshold, while en0 and eny draw from the start. en5's
 * state ends the fight: once its HP is at or below zero or its p1 reports IsOver, each read of
 * GetIsBoss1Over advances ottOverDelay, and after that delay completes Draw returns immediately.
 * GetIsMagicBegin_1 forwards to the eny variant for the current difficulty.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._4Boss.G4.B1_3;

namespace RalriNix._10_Play.G4.Wave._02_Boss1Eny1
{
    /// <summary>
    /// 総大将ウォークの親
    ///   隙間あけるためにダミーを入れるかどうかは子に任せる
    /// </summary>
    public class _1_Boss1
    {
        //-------------------- 変数

        const float timePrm_P1 = 14;
        /// <summary>
        /// Ascending thresholds on fTime at which en1 to en5 start drawing. fTime must exceed each
        /// one, not merely reach it.
        /// </summary>
        const float timePrm_P2 = 24;
        const float timePrm_P3 = 43;
        const float timePrm_P4 = 67.8f;
        const float timePrm_P5 = 82.8f;

        #region       //-------------------- HP 表示
        /// <summary>
        /// Each part's current HP as text, passed as its Draw label on every frame.
        /// </summary>
        string hpBoss0 { get { return en0.ctrl.init.p1.eny1.HP.ToString(); } }
        string hpBoss1 { get { return en1.ctrl.init.p1.eny1.HP.ToString(); } }
        string hpBoss2 { get { return en2.ctrl.init.p1.eny1.HP.ToString(); } }
        string hpBoss3 { get { return en3.ctrl.init.p1.eny1.HP.ToString(); } }
        string hpBoss4 { get { return en4.ctrl.init.p1.eny1.HP.ToString(); } }
        string hpBoss5 { get { return en5.ctrl.init.p1.eny1.HP.ToString(); } }
        /// <summary>
        /// Numeric form of en5's HP, used by Draw to detect its defeat.
        /// </summary>
        float hpBoss5Int { get { return en5.ctrl.init.p1.eny1.HP; } }
        #endregion     //-------------------- HP 表示

        float fTime;
        /// <summary>
        /// True from the first frame in which en5 is drawn.
        /// </summary>
        public bool Isb5Begin { get { return fTime > timePrm_P5; } } //ボス中央発射開始しているか？

        public bool GetIsMagicBegin_1 // 雑魚ボスが吹き出しを出し始めたかどうか？
        {
            get//2212-2205   std   boss1Eny1N  gh
            {
                // Any difficulty not listed falls back to the _1N variant.
                switch (Cfg.eDifficulty)
                {
                    case EDifficulty._1N:   return eny._1N.GetIsMagicBegin_1;
                    case EDifficulty._2H:     return eny._2H.GetIsMagicBegin_1;
                    case EDifficulty._3L:return eny._3L.GetIsMagicBegin_1;
                    default: return eny._1N.GetIsMagicBegin_1;
                }
            }
        }

        // Boss1 終了確認
        public bool GetIsBoss1Over //152020-0417 1721-1533
        {
            get
            {
                // Reading this property has a side effect: every read while en5 is down advances
                // ottOverDelay by Cfg.ItvPlus, so how often callers read it sets how quickly the
                // delay completes.
                return GetIsBoss1Hp0 // 処理済みであれば
                    ? ottOverDelay.Update(Cfg.ItvPlus)
                    : false;
            }
        }
        private bool GetIsBoss1Hp0 { get { return en5.ctrl.init.p1.IsOver || en5.ctrl.init.p1.eny1.HP <= 0; } }
        OTT ottOverDelay = new OTT(2);

        /// <summary>
        /// en0 to en4 get Hp._999999 while en5 gets Hp.G4B1, and only en5's HP is checked for the
        /// end.
        /// </summary>
        public EN en0 = new EN(Hp._999999, 0f, 0f);
        public EN en1 = new EN(Hp._999999, 0f, 0f);
        public RalriNix._06_Eny._4Boss.G4.B1_5.EN en2 = new RalriNix._06_Eny._4Boss.G4.B1_5.EN(Hp._999999, 0f, 0f);
        public RalriNix._06_Eny._4Boss.G4.B1_6.EN en3 = new RalriNix._06_Eny._4Boss.G4.B1_6.EN(Hp._999999, 0f, 0f);
        public RalriNix._06_Eny._4Boss.G4.B1_7.EN en4 = new RalriNix._06_Eny._4Boss.G4.B1_7.EN(Hp._999999, 0f, 0f);
        public RalriNix._06_Eny._4Boss.G4.B1_8.EN en5 = new RalriNix._06_Eny._4Boss.G4.B1_8.EN(Hp.G4B1, 0f, 0f);
        //-------------------- 変数
        /// <summary>
        /// 敵主砲：敵本体の撃ち始めたら、他の敵・デコレーションが撃つ
        /// </summary>
        public _2_Boss1_Eny1 eny = new _2_Boss1_Eny1();
        //-------------------- 処理
        public void Init()
        {
            // Resets the clock and the end delay so that the whole sequence replays from en0.
            fTime = 0;
            ottOverDelay.Init();

            en0.Init(0, Vector2.Zero);
            en1.Init(0, Vector2.Zero);
            en2.Init(0, Vector2.Zero);
            en3.Init(0, Vector2.Zero);
            en4.Init(0, Vector2.Zero);
            en5.Init(0, Vector2.Zero);
            eny.Init();
        }
        public void Draw()
        {
            // ottOverDelay only advances through GetIsBoss1Over, so Draw stops once callers have
            // read that property enough times after en5 is down.
            if (ottOverDelay.IsOK) return;

            fTime += Cfg.ItvPlus / Res.W;

            en0.Draw(hpBoss0);
            if (fTime > timePrm_P1)      en1.Draw(hpBoss1);
            if (fTime > timePrm_P2)   en2.Draw(hpBoss2);
            if (fTime > timePrm_P3)    en3.Draw(hpBoss3);
            if (fTime > timePrm_P4) en4.Draw(hpBoss4);
            if (fTime > timePrm_P5) en5.Draw(hpBoss5);
            eny.Draw();

            // This call repeats on every Draw while en5's HP is at or below zero, until the delay
            // check at the top stops Draw.
            if (hpBoss5Int <= 0) Game1.score.AddBossDown_G4B1(Cfg.BossScoreHit);
        }
    }
}
