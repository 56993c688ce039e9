/*
 * Runs two countdowns, one for boss phase P2 and one for P3. Each starts from its phase's
 * Is_3_返回到屏幕内 flag. Each ends when its countdown reaches zero or the wave reports that phase over.
 * When a phase ends, the path_引导水晶 and path_引导水晶外围 enemies of that phase get zero HP and a zeroed
 * score. Init must run before Draw. Each Draw updates P2, then P3, then draws both timers.
 */
namespace RalriNix._10_Play.G3
{
    using RalriNix._08_UI;
    using AldeRen;

    public class Play_BossTimeB1 : BossTimeBase
    {
        private Play play;
        private Boss倒计时 path2;
        private Boss倒计时 path3;

        public Play_BossTimeB1(Play _p)
        {
            this.play = _p;
            // All three difficulty cases build the same two timers from BossTime.G3B1P2 and
            // G3B1P3. Init and Draw need eDifficulty to be one of these three values, because no
            // other value creates the timers.
            switch (Cfg.eDifficulty)
            {
                case EDifficulty._3L:
                    this.path2 = new Boss倒计时(BossTime.G3B1P2);
                    this.path3 = new Boss倒计时(BossTime.G3B1P3);
                    break;

                case EDifficulty._2H:
                    this.path2 = new Boss倒计时(BossTime.G3B1P2);
                    this.path3 = new Boss倒计时(BossTime.G3B1P3);
                    break;

                case EDifficulty._1N:
                    this.path2 = new Boss倒计时(BossTime.G3B1P2);
                    this.path3 = new Boss倒计时(BossTime.G3B1P3);
                    break;
            }
        }

        public void Draw()
        {
            this._1Update_p2();
            this._1Update_p3();
            this._2Draw();
        }

        public void Init()
        {
            this.path2.Init();
            this.path3.Init();
        }

        private void _1Update_p2()
        {
            if (!this.path2.IsOver)
            {
                // isOver2 is read again below rather than reusing this argument, so that check
                // sees the state after UpdateSub has run.
                base.UpdateSub(this.path2, this.isStart2, this.isOver2);
                if (this.isOver2)
                {
                    // Once P2 is over, whether by countdown or by the wave, both crystal paths of
                    // P2 are set to zero HP and their score is zeroed through the matching
                    // SetScore0 call.
                    this.play.wave.boss1P2.bossCtrl.ctrl.init.c.path_引导水晶.eny1.HP = 0f;
                    this.play.wave.boss1P2.bossCtrl.ctrl.init.c.SetScore0_path_引导水晶();
                    this.play.wave.boss1P2.bossCtrl.ctrl.init.c.path_引导水晶外围.eny1.HP = 0f;
                    this.play.wave.boss1P2.bossCtrl.ctrl.init.c.SetScore0_path_引导水晶外围();
                }
            }
        }

        private void _1Update_p3()
        {
            if (!this.path3.IsOver)
            {
                base.UpdateSub(this.path3, this.isStart3, this.isOver3);
                if (this.isOver3)
                {
                    this.play.wave.boss1P3.bossCtrl.ctrl.init.c.path_引导水晶.eny1.HP = 0f;
                    this.play.wave.boss1P3.bossCtrl.ctrl.init.c.SetScore0_path_引导水晶();
                    this.play.wave.boss1P3.bossCtrl.ctrl.init.c.path_引导水晶外围.eny1.HP = 0f;
                    this.play.wave.boss1P3.bossCtrl.ctrl.init.c.SetScore0_path_引导水晶外围();
                }
            }
        }

        private void _2Draw()
        {
            this.path2.Draw();
            this.path3.Draw();
        }

        /// <summary>
        /// True as soon as the P2 countdown has reached zero or the wave reports P2 over, whichever
        /// comes first.
        /// </summary>
        private bool isOver2
        {
            get { return (this.path2.GetIsCountTo0 || this.play.wave.GetIsOver_Boss1P2); }
        }

        private bool isOver3
        {
            get { return (this.path3.GetIsCountTo0 || this.play.wave.GetIsOver_Boss1P3); }
        }

        private bool isStart2
        {
            get { return this.play.wave.boss1P2.Is_3_返回到屏幕内; }
        }

        private bool isStart3
        {
            get { return this.play.wave.boss1P3.Is_3_返回到屏幕内; }
        }
    }
}
