/*
 * Drives a single countdown for the G4_L first boss. It starts when the boss reports IsBegin. When
 * the countdown reaches zero or the path_引导水晶 enemy's HP drops to 0, that path's score is zeroed
 * and its HP is forced to 0. Draw updates the timer and then renders it.
 */
using RalriNix._08_UI;
using RalriNix._01_Braver;
using RalriNix._10_Play.G4_L;
using RalriNix._00_Hlp;


namespace RalriNix._10_Play.G4_L
{
    public class Play_BossTimeB1 : BossTimeBase
    {
        Play play;

        Boss倒计时 path1;//普诵						
        bool isStart1 { get { return play.wave._01_boss1P1.IsBegin; } }
        bool isOver1 { get { return path1.GetIsCountTo0 || play.wave._01_boss1P1.bossCtrl.ctrl.init.c.path_引导水晶.eny1.HP <= 0; } }


        public Play_BossTimeB1(Play _p)
        {
            play = _p;

            // All three listed difficulties use G4LB1; any other leaves path1 unassigned, and Init
            // and Draw need it set.
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N: path1 = new Boss倒计时(AldeRen.BossTime.G4LB1); break;
                case AldeRen.EDifficulty._2H: path1 = new Boss倒计时(AldeRen.BossTime.G4LB1); break;
                case AldeRen.EDifficulty._3L: path1 = new Boss倒计时(AldeRen.BossTime.G4LB1); break;
                default: break;
            }
        }
        public void Init()
        {
            path1.Init();
        }
        public void Draw()
        {
            _1Update_p1();

            _2Draw();
        }

        void _1Update_p1()
        {
            // After the countdown is over, nothing is checked or zeroed again.
            if (path1.IsOver) return;

            UpdateSub(path1, isStart1, isOver1);
            if (isOver1)
            {
                play.wave._01_boss1P1.bossCtrl.ctrl.init.SetScore0_p1();
                play.wave._01_boss1P1.bossCtrl.ctrl.init.c.path_引导水晶.eny1.HP = 0;
            }
        }
        void _2Draw()
        {
            path1.Draw();
        }
    }
}
