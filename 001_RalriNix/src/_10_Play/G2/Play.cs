/*
 * Runs the G2 play scene: Play builds and owns a controller, talk, sound, a StageWaveController
 * and two boss countdown helpers, passing itself to those that need to read back into the scene.
 * Init resets them in a fixed order and then resets the two side menus of Game1.UI. The per-frame
 * work happens in Draw rather than Update. The boss timers watch start and over flags on
 * play.wave, and when a countdown or phase ends they push that result back into the wave or into
 * the boss enemy.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._10_Play.G2 {
    public class Play : PlayBase {
        Play_Ctrl ctrl;
        public Play_Talk talk;
        public Play_Sound sound;

        Play_BossTimeB1 bossTimeB1;
        Play_BossTimeB2 bossTimeB2;

        public RalriNix._10_Play.G2.WaveCtrl.StageWaveController wave;
        /// <summary>
        /// The boss timers store this Play and read play.wave only inside their properties, so
        /// creating wave after them here still works.
        /// </summary>
        public Play() {
            ctrl = new Play_Ctrl(this);
            talk = new Play_Talk();
            sound = new Play_Sound();
            bossTimeB1 = new Play_BossTimeB1(this);
            bossTimeB2 = new Play_BossTimeB2(this);
            wave = new RalriNix._10_Play.G2.WaveCtrl.StageWaveController(this);
        }


        public override void Init() {
            base.Init();
            ctrl.Init();
            talk.Init();
            wave.Init();
            sound.Init();
            bossTimeB1.Init();
            bossTimeB2.Init();

            Game1.UI.menuR.Init();
            Game1.UI.menuL.Init();
        }


        /// <summary>
        /// Update only forwards to the base class; the scene's own per-frame logic, including the
        /// countdown checks, runs from Draw.
        /// </summary>
        public override void Update() { base.Update(); }

        public override void Draw() {
            base.Draw();
            ctrl.Chk();
            talk.Draw();
            // wave.Draw runs before bossTimeB1 and bossTimeB2, so their isStart and isOver
            // properties read the wave state from this call rather than the previous one.
            wave.Draw();
            bossTimeB1.Draw();
            bossTimeB2.Draw();
        }
    }


    public class Play_BossTimeB1 : BossTimeBase {
        Play play;
        RalriNix._08_UI.Boss倒计时 path1;
        bool isStart1 { get { return play.wave.GetIsBegin_03_Boss1; } }
        /// <summary>
        /// The phase counts as over when its countdown reaches zero or when the wave reports the
        /// boss over, whichever comes first.
        /// </summary>
        bool isOver1 { get { return path1.GetIsCountTo0 || play.wave.GetIsOver_03_Boss1; } }

        public Play_BossTimeB1(Play _p) {
            play = _p;
            // path1 is assigned only for the three listed difficulties, and all three pass the
            // same G2B1P1 time.
            switch (GameConfig.eDifficulty) {
                case HelperSystem.EDifficulty._1N: path1 = new RalriNix._08_UI.Boss倒计时(HelperSystem.BossTime.G2B1P1); break;
                case HelperSystem.EDifficulty._2H: path1 = new RalriNix._08_UI.Boss倒计时(HelperSystem.BossTime.G2B1P1); break;
                case HelperSystem.EDifficulty._3L: path1 = new RalriNix._08_UI.Boss倒计时(HelperSystem.BossTime.G2B1P1); break;
            }
        }

        public void Init() { path1.Init(); }

        public void Draw() {
            _1Update_p1();
            _2Draw();
        }

        private void _1Update_p1() {
            if (path1.IsOver) return;
            UpdateSub(path1, isStart1, isOver1);
            // Once the phase is over, by timeout or by the wave, SetScore0_p1 is called and eny1's
            // HP is forced to 0; this repeats on every call until path1.IsOver turns true and the
            // early return above skips it.
            if (isOver1) {
                play.wave._03_Boss1.bossCtrl.ctrl1.init.SetScore0_p1();
                play.wave._03_Boss1.bossCtrl.ctrl1.init.p1.eny1.HP = 0;
            }
        }

        private void _2Draw() { path1.Draw(); }
    }


    /// <summary>
    /// Countdowns for the second G2 boss fight, which has four phases (path1, path2, path3,
    /// path4L), each with its own time and its own start and over flags on play.wave.
    /// </summary>
    public class Play_BossTimeB2 : BossTimeBase {
        Play play;
        RalriNix._08_UI.Boss倒计时 path1;
        RalriNix._08_UI.Boss倒计时 path2;
        RalriNix._08_UI.Boss倒计时 path3;
        RalriNix._08_UI.Boss倒计时 path4L;
        /// <summary>
        /// Phase 1 starts from the field isBegin_05_Boss2Fight, while the other phases read
        /// getters.
        /// </summary>
        bool isStart1 { get { return play.wave.isBegin_05_Boss2Fight; } }
        bool isOver1 { get { return path1.GetIsCountTo0 || play.wave.GetIsOver_05_Boss2Fight_Path1; } }
        bool isStart2 { get { return play.wave.GetIsBegin_05_Boss2Fight_Path2; } }
        bool isOver2 { get { return path2.GetIsCountTo0 || play.wave.GetIsOver_05_Boss2Fight_Path2; } }
        bool isStart3 { get { return play.wave.GetIsBegin_05_Boss2Fight_Path3; } }
        bool isOver3 { get { return path3.GetIsCountTo0 || play.wave.GetIsOver_05_Boss2Fight_Path3; } }
        bool isStart4L { get { return play.wave.GetIsBegin_05_Boss2Fight_Path4L; } }
        bool isOver4L { get { return path4L.GetIsCountTo0 || play.wave.GetIsOver_05_Boss2Fight_Path4L; } }


        public Play_BossTimeB2(Play _p) {
            play = _p;

            path1 = new RalriNix._08_UI.Boss倒计时(HelperSystem.BossTime.G2B2P1);
            path2 = new RalriNix._08_UI.Boss倒计时(HelperSystem.BossTime.G2B2P2);
            path3 = new RalriNix._08_UI.Boss倒计时(HelperSystem.BossTime.G2B2P3);
            path4L = new RalriNix._08_UI.Boss倒计时(HelperSystem.BossTime.G2B2P4L);
        }


        public void Init() {
            path1.Init();
            path2.Init();
            path3.Init();
            path4L.Init();
        }

        /// <summary>
        /// The four phases are checked in a fixed order before any is drawn, and each is checked
        /// only against its own flags, with no test that the previous phase has ended.
        /// </summary>
        public void Draw() {
            _1Update_p1();
            _1Update_p2();
            _1Update_p3();
            _1Update_p4L();
            _2Draw();
        }

        private void _1Update_p1() {
            if (path1.IsOver) return;
            UpdateSub(path1, isStart1, isOver1);
            // A timeout is passed back to the wave: SetScore0 and SetOver are called for that
            // phase on play.wave. Phases 2, 3 and 4L follow the same pattern.
            if (isOver1) {
                play.wave.SetScore0_05_Boss2Fight_Path1();
                play.wave.SetOver_05_Boss2Fight_Path1();
            }
        }

        private void _1Update_p2() {
            if (path2.IsOver) return;
            UpdateSub(path2, isStart2, isOver2);
            if (isOver2) {
                play.wave.SetScore0_05_Boss2Fight_Path2();
                play.wave.SetOver_05_Boss2Fight_Path2();
            }
        }

        private void _1Update_p3() {
            if (path3.IsOver) return;
            UpdateSub(path3, isStart3, isOver3);
            if (isOver3) {
                play.wave.SetScore0_05_Boss2Fight_Path3();
                play.wave.SetOver_05_Boss2Fight_Path3();
            }
        }

        private void _1Update_p4L() {
            if (path4L.IsOver) return;
            UpdateSub(path4L, isStart4L, isOver4L);
            if (isOver4L) {
                play.wave.SetScore0_05_Boss2Fight_Path4L();
                play.wave.SetOver_05_Boss2Fight_Path4L();
            }
        }

        private void _2Draw() {
            path1.Draw();
            path2.Draw();
            path3.Draw();
            path4L.Draw();
        }

    }
}
