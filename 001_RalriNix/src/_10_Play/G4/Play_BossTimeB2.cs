/*
 * Runs two countdowns for the G4 second boss: path1 for its first phase and path4L for a phase on
 * the ctrlL controller. Each frame, Draw updates both and then renders both. When a countdown
 * reaches zero or its enemy's HP drops to 0, that phase's score is zeroed and its HP forced to 0,
 * so the phase ends either way. On difficulty _3L the first phase is read from and written to
 * ctrlL instead of ctrl.
 */
using RalriNix._08_UI;
using RalriNix._01_Braver;
using RalriNix._10_Play.G4;
using RalriNix._00_Hlp;
using RalriNix._06_Eny._4Boss.G4.B2;


namespace RalriNix._10_Play.G4
{
    public class Play_BossTimeB2 : BossTimeBase
    {
        Play play;

        Boss倒计时 path1;//普诵						
        bool isStart1 { get { return play.wave.GetIsBegin_06_boss2Fight; } }
        /// <summary>
        /// The enemy checked here matches the one zeroed in _1Update_p1. That is ctrl's p1 for _1N,
        /// _2H and the default, and ctrlL's p1 for _3L.
        /// </summary>
        bool isOver1
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return path1.GetIsCountTo0 || play.wave._06_boss2Fight.bossCtrl.ctrl.init.p1.eny1.HP <= 0;
                    case AldeRen.EDifficulty._2H: return path1.GetIsCountTo0 || play.wave._06_boss2Fight.bossCtrl.ctrl.init.p1.eny1.HP <= 0;
                    case AldeRen.EDifficulty._3L: return path1.GetIsCountTo0 || play.wave._06_boss2Fight.bossCtrl.ctrlL.init.p1.eny1.HP <= 0;
                    default: return path1.GetIsCountTo0 || play.wave._06_boss2Fight.bossCtrl.ctrl.init.p1.eny1.HP <= 0;
                }
            }
        }
        Boss倒计时 path4L;//L						
        /// <summary>
        /// path4L starts as soon as ctrlL's Flag_Step reaches 1, whether or not path1 has started.
        /// </summary>
        bool isStart4L { get { return play.wave._06_boss2Fight.bossCtrl.ctrlL.init.Flag_Step >= 1; } }
        bool isOver4L { get { return path4L.GetIsCountTo0 || play.wave._06_boss2Fight.bossCtrl.ctrlL.init.p4L.eny1.HP <= 0; } }


        public Play_BossTimeB2(Play _p)
        {
            play = _p;

            // Each listed difficulty assigns the same two BossTime values; Init and Draw need both
            // to be set.
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N:
                    path1 = new Boss倒计时(AldeRen.BossTime.G4B2P1);
                    path4L = new Boss倒计时(AldeRen.BossTime.G4B2P1L);
                    break;
                case AldeRen.EDifficulty._2H:
                    path1 = new Boss倒计时(AldeRen.BossTime.G4B2P1);
                    path4L = new Boss倒计时(AldeRen.BossTime.G4B2P1L);
                    break;
                case AldeRen.EDifficulty._3L:
                    path1 = new Boss倒计时(AldeRen.BossTime.G4B2P1);
                    path4L = new Boss倒计时(AldeRen.BossTime.G4B2P1L);
                    break;
                default: break;
            }
        }
        public void Init()
        {
            path1.Init();
            path4L.Init();
        }
        public void Draw()
        {
            _1Update_p1();
            _1Update_p4L();

            _2Draw();
        }

        void _1Update_p1()
        {
            if (path1.IsOver) return;

            UpdateSub(path1, isStart1, isOver1);
            // For any difficulty outside the three listed, nothing is zeroed here.
            if (isOver1)
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N:
                        play.wave._06_boss2Fight.bossCtrl.ctrl.init.SetScore0_p1();
                        play.wave._06_boss2Fight.bossCtrl.ctrl.init.p1.eny1.HP = 0;
                        break;
                    case AldeRen.EDifficulty._2H:
                        play.wave._06_boss2Fight.bossCtrl.ctrl.init.SetScore0_p1();
                        play.wave._06_boss2Fight.bossCtrl.ctrl.init.p1.eny1.HP = 0;
                        break;
                    case AldeRen.EDifficulty._3L:
                        play.wave._06_boss2Fight.bossCtrl.ctrlL.init.SetScore0_p1();
                        play.wave._06_boss2Fight.bossCtrl.ctrlL.init.p1.eny1.HP = 0;
                        break;
                    default: break;
                }
            }
        }
        void _1Update_p4L()
        {
            // Once path4L is over, the ctrlL p4L phase is no longer checked or touched.
            if (path4L.IsOver) return;

            UpdateSub(path4L, isStart4L, isOver4L);
            if (isOver4L)
            {
                play.wave._06_boss2Fight.bossCtrl.ctrlL.init.SetScore0_p4L();
                play.wave._06_boss2Fight.bossCtrl.ctrlL.init.p4L.eny1.HP = 0;
            }
        }
        /// <summary>
        /// Both timers are drawn every frame, including before they start and after they end; what
        /// each shows in those states is decided inside Boss倒计时.
        /// </summary>
        void _2Draw()
        {
            path1.Draw();
            path4L.Draw();
        }
    }
}
