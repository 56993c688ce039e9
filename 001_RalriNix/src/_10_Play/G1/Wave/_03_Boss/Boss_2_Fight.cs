/*
 * Runs the boss fight for a boss with two HP-tracked parts, p1 and p3, read from bossCtrl.ctrl on
 * _1N and _2H and from bossCtrl.ctrlL on _3L. Init resets the boss first, then builds a fire
 * effect and an HP colour controller for each part, with thresholds at 60, 50, 30 and 20 percent
 * of that part's HP. Each Draw draws the boss and updates the effects of parts still alive. It
 * also lets Boss_2_Fight_Eny release extra waves while p1 lives, and passes Cfg.BossScoreHit to
 * Game1.score for each part whose HP is zero or below.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._043_FA;

namespace RalriNix
{
    namespace _10_Play.G1.Wave._03_Boss
    {
        /// <summary>进入 Fight</summary>
        public class Boss_2_Fight
        {
            public _06_Eny._4Boss.G1.B2.Fight.EN bossCtrl = new _06_Eny._4Boss.G1.B2.Fight.EN(1, 0, 0);
            private Boss_2_Fight_Eny eny = new Boss_2_Fight_Eny();

            /// <summary>
            /// Created in Init, after bossCtrl.Init, because their thresholds come from the parts'
            /// HP; until Init runs these fields are null.
            /// </summary>
            private BossBreakFire fireCtrl1;
            private BossBreakFire fireCtrl2;
            private _043_FA.HPColorCtrl cCtrl1;
            private _043_FA.HPColorCtrl cCtrl2;

            private AldeRen.OTT ott_1 = new AldeRen.OTT(1.8f);


            /// <summary>
            /// Returns whether point _i of p1's path has been reached, using ctrlL on _3L and ctrl
            /// otherwise.
            /// </summary>
            private bool IsReach1(int _i)
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return this.bossCtrl.ctrl.init.p1.Path1.IsReach[_i];
                    case AldeRen.EDifficulty._2H: return this.bossCtrl.ctrl.init.p1.Path1.IsReach[_i];
                    case AldeRen.EDifficulty._3L: return this.bossCtrl.ctrlL.init.p1.Path1.IsReach[_i];
                    default: return this.bossCtrl.ctrl.init.p1.Path1.IsReach[_i];
                }
            }
            /// <summary>
            /// p1's current HP from the controller of the active difficulty; the HP and HPMax
            /// properties below make the same choice for p1 and p3.
            /// </summary>
            private float bossHp1
            {
                get
                {
                    switch (Cfg.eDifficulty)
                    {
                        case AldeRen.EDifficulty._1N: return this.bossCtrl.ctrl.init.p1.eny1.HP;
                        case AldeRen.EDifficulty._2H: return this.bossCtrl.ctrl.init.p1.eny1.HP;
                        case AldeRen.EDifficulty._3L: return this.bossCtrl.ctrlL.init.p1.eny1.HP;
                        default: return this.bossCtrl.ctrl.init.p1.eny1.HP;
                    }
                }
            }
            private float bossHp2
            {
                get
                {
                    switch (Cfg.eDifficulty)
                    {
                        case AldeRen.EDifficulty._1N: return this.bossCtrl.ctrl.init.p3.eny1.HP;
                        case AldeRen.EDifficulty._2H: return this.bossCtrl.ctrl.init.p3.eny1.HP;
                        case AldeRen.EDifficulty._3L: return this.bossCtrl.ctrlL.init.p3.eny1.HP;
                        default: return this.bossCtrl.ctrl.init.p3.eny1.HP;
                    }
                }
            }
            private float bossHpMax1
            {
                get
                {
                    switch (Cfg.eDifficulty)
                    {
                        case AldeRen.EDifficulty._1N: return this.bossCtrl.ctrl.init.p1.eny1.HPMax;
                        case AldeRen.EDifficulty._2H: return this.bossCtrl.ctrl.init.p1.eny1.HPMax;
                        case AldeRen.EDifficulty._3L: return this.bossCtrl.ctrlL.init.p1.eny1.HPMax;
                        default: return this.bossCtrl.ctrl.init.p1.eny1.HPMax;
                    }
                }
            }
            private float bossHpMax2
            {
                get
                {
                    switch (Cfg.eDifficulty)
                    {
                        case AldeRen.EDifficulty._1N: return this.bossCtrl.ctrl.init.p3.eny1.HPMax;
                        case AldeRen.EDifficulty._2H: return this.bossCtrl.ctrl.init.p3.eny1.HPMax;
                        case AldeRen.EDifficulty._3L: return this.bossCtrl.ctrlL.init.p3.eny1.HPMax;
                        default: return this.bossCtrl.ctrl.init.p3.eny1.HPMax;
                    }
                }
            }




            public Boss_2_Fight()
            {
            }
            /// <summary>
            /// bossCtrl.Init must run before the thresholds are computed, since they read HP and
            /// HPMax from the boss parts.
            /// </summary>
            public void Init()
            {
                this.eny.Init();
                this.ott_1.Init();
                this.bossCtrl.Init(0, Vector2.Zero);
                // Fire thresholds scale each part's HPMax: for an HPMax of 1000 they are 600, 500,
                // 300 and 200.
                this.fireCtrl1 = new BossBreakFire(this.bossHpMax1 * 0.6f, this.bossHpMax1 * 0.5f, this.bossHpMax1 * 0.3f, this.bossHpMax1 * 0.2f);
                this.fireCtrl1.Init();
                // Colour thresholds scale the part's HP at this moment rather than HPMax, so they
                // equal the fire thresholds only when HP starts at its maximum.
                this.cCtrl1 = new HPColorCtrl(this.bossHp1 * 0.6f, this.bossHp1 * 0.5f, this.bossHp1 * 0.3f, this.bossHp1 * 0.2f);
                this.cCtrl1.Init();
                this.fireCtrl2 = new BossBreakFire(this.bossHpMax2 * 0.6f, this.bossHpMax2 * 0.5f, this.bossHpMax2 * 0.3f, this.bossHpMax2 * 0.2f);
                this.fireCtrl2.Init();
                this.cCtrl2 = new HPColorCtrl(this.bossHp2 * 0.6f, this.bossHp2 * 0.5f, this.bossHp2 * 0.3f, this.bossHp2 * 0.2f);
                this.cCtrl2.Init();
            }
            public void Draw()
            {
                // _3L, and any value other than _1N or _2H, takes the ctrlL branch below.
                if (Cfg.eDifficulty == AldeRen.EDifficulty._1N || Cfg.eDifficulty == AldeRen.EDifficulty._2H)
                {
                    //繪與體力條
                    this.bossCtrl.Draw(this.bossCtrl.ctrl.init.p1.eny1.HP.ToString());
                    // A part's fire and colour updates stop once its HP reaches zero, and only
                    // p1's HP is passed to bossCtrl.Draw as text.
                    if (this.bossHp1 > 0) { this.fireCtrl1.Draw(this.bossHp1, this.bossCtrl.ctrl.init.p1.RealPos); this.cCtrl1.Update(this.bossHp1); }
                    if (this.bossHp2 > 0) { this.fireCtrl2.Draw(this.bossHp2, this.bossCtrl.ctrl.init.p3.RealPos); this.cCtrl2.Update(this.bossHp2); }
                }
                else
                {
                    //繪與體力條
                    this.bossCtrl.Draw(this.bossCtrl.ctrlL.init.p1.eny1.HP.ToString());
                    if (this.bossHp1 > 0) { this.fireCtrl1.Draw(this.bossHp1, this.bossCtrl.ctrlL.init.p1.RealPos); this.cCtrl1.Update(this.bossHp1); }
                    if (this.bossHp2 > 0) { this.fireCtrl2.Draw(this.bossHp2, this.bossCtrl.ctrlL.init.p3.RealPos); this.cCtrl2.Update(this.bossHp2); }
                }

                // The extra waves follow p1 alone: their timer runs while p1 has HP, and they are
                // drawn with a true flag once p1's HP is zero or less.
                this.eny.Draw(this.bossHp1);

                //擊倒
                if (this.bossHp1 <= 0) Game1.score.AddBossDown_G1B1(Cfg.BossScoreHit);
                // These checks run on every Draw in which a part's HP is zero or below, not only
                // the first such Draw.
                if (this.bossHp2 <= 0) Game1.score.AddBossDown_G1B2(Cfg.BossScoreHit);
            }

        }
    }
}
