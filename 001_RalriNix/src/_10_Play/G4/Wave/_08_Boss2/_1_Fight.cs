/*
 * Runs the boss 2 fight wave: the boss controller plus fire and HP-colour objects keyed to HP
 * thresholds. The boss has two controllers, ctrl for normal and hard and ctrlL for lunatic; the HP
 * properties and Draw choose between them by Cfg.eDifficulty, and any other value uses ctrl. Init
 * must run before Draw, and it rebuilds the threshold objects each time.
 */
using RalriNix._00_Hlp;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using RalriNix._06_Eny._4Boss.G4.B2.Fight;

namespace RalriNix._10_Play.G4.Wave._08_Boss2
{
	public class _1_Fight
    {
        RalriNix._043_FA.BossBreakFire fireCtrl1;
        RalriNix._043_FA.HPColorCtrl cCtrl;
        
        #region 属性
        /// <summary>
        /// Current HP of p1's eny1 in the controller for this difficulty; Init reads it to build
        /// the colour thresholds.
        /// </summary>
        float bossHp1 {
            get
            {
                switch (Cfg.eDifficulty)    //根据难易度分开，执行波。 GET(StghampCtrl_04_Ctrl波开头)
                {
                    case AldeRen.EDifficulty._1N: return this.bossCtrl.ctrl.init.p1.eny1.HP;
                    case AldeRen.EDifficulty._2H: return this.bossCtrl.ctrl.init.p1.eny1.HP;
                    case AldeRen.EDifficulty._3L: return this.bossCtrl.ctrlL.init.p1.eny1.HP;
                    default: return this.bossCtrl.ctrl.init.p1.eny1.HP;
                }
            }
        }
        float bossHpMax1 {
            get
            {
                switch (Cfg.eDifficulty)    //根据难易度分开，执行波。 GET(StghampCtrl_04_Ctrl波开头)
                {
                    case AldeRen.EDifficulty._1N: return this.bossCtrl.ctrl.init.p1.eny1.HPMax;
                    case AldeRen.EDifficulty._2H: return this.bossCtrl.ctrl.init.p1.eny1.HPMax;
                    case AldeRen.EDifficulty._3L: return this.bossCtrl.ctrlL.init.p1.eny1.HPMax;
                    default: return this.bossCtrl.ctrl.init.p1.eny1.HPMax;
                }
            }
        }
        #endregion

        AldeRen.OTT ott_1 = new AldeRen.OTT(1.8f);       //防止设定的当前Boss为１秒钟以内的时候
        public RalriNix._06_Eny._4Boss.G4.B2.Fight.EN bossCtrl = new RalriNix._06_Eny._4Boss.G4.B2.Fight.EN(1, 0, 0);

        public _1_Fight() {}

        public void Init()
        {
            this.ott_1.Init();
            // The boss is initialised first because the threshold calculations below read its HP
            // after Init.
            this.bossCtrl.Init(0, Vector2.Zero);      //在B2.Fight.SctInit()等需要实例化之后。

            // Fire thresholds are fractions of max HP, e.g. HPMax 1000 gives 600, 500, 300 and
            // 200; new objects are built on every Init so they follow the current difficulty's
            // controller.
            this.fireCtrl1 = new RalriNix._043_FA.BossBreakFire(
            this.bossHpMax1*0.6f,
            this.bossHpMax1*0.5f,
            this.bossHpMax1*0.3f,
            this.bossHpMax1*0.2f);
            this.fireCtrl1.Init();
            // Colour thresholds use the HP read right after boss Init rather than HPMax, so they
            // match the fire thresholds only if HP equals HPMax at that moment.
            this.cCtrl = new RalriNix._043_FA.HPColorCtrl(
                this.bossHp1 * 0.6f,
                this.bossHp1 * 0.5f,
                this.bossHp1 * 0.3f,
                this.bossHp1 * 0.2f);
            this.cCtrl.Init();
        }

        public void Draw()
        {
            //确认敌人的死亡以后的代码。　归Boss结构体管理。（死亡后，制造结论值）

            if (Cfg.eDifficulty == AldeRen.EDifficulty._1N || Cfg.eDifficulty == AldeRen.EDifficulty._2H)
                this.bossCtrl.Draw(this.bossCtrl.ctrl.init.p1.eny1.HP.ToString());
            else
                this.bossCtrl.Draw(this.bossCtrl.ctrlL.init.p1.eny1.HP.ToString());
        }
    }
}
