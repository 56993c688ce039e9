/*
 * Drives one countdown for phase 5 of the G4 first boss. It starts once the wave reports
 * Isb5Begin. When the countdown hits zero or the phase enemy's HP reaches 0, the phase score is
 * zeroed and its HP is forced to 0. Draw updates the timer and then renders it.
 */
using RalriNix._08_UI;
using RalriNix._01_Braver;
using RalriNix._10_Play.G4;
using RalriNix._00_Hlp;


namespace RalriNix._10_Play.G4
{
    public class Play_BossTimeB1 : BossTimeBase
    {
        Play play;

        Boss倒计时 path5;//普诵						
        bool isStart5 { get { return play.wave._01_boss1P1.Isb5Begin; } }
        bool isOver5 { get { return path5.GetIsCountTo0 || play.wave._01_boss1P1.en5.ctrl.init.p1.eny1.HP <= 0; } }


        public Play_BossTimeB1(Play _p)
        {
            play = _p;

            // Only these three difficulties assign path5, and all of them use the same BossTime
            // value; Init and Draw need it to be set.
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N: path5 = new Boss倒计时(AldeRen.BossTime.G4B1P5); break;
                case AldeRen.EDifficulty._2H: path5 = new Boss倒计时(AldeRen.BossTime.G4B1P5); break;
                case AldeRen.EDifficulty._3L: path5 = new Boss倒计时(AldeRen.BossTime.G4B1P5); break;
                default: break;
            }
        }
        public void Init()
        {
            path5.Init();
        }
        public void Draw()
        {
            _1Update_p5();

            _2Draw();
        }

        void _1Update_p5()
        {
            // Once the countdown is over, the phase is no longer checked or touched.
            if (path5.IsOver) return;

            UpdateSub(path5, isStart5, isOver5);
            if (isOver5)
            {
                play.wave._01_boss1P1.en5.ctrl.init.SetScore0_p1();
                play.wave._01_boss1P1.en5.ctrl.init.p1.eny1.HP = 0;
            }
        }
        void _2Draw()
        {
            path5.Draw();
        }
    }
}
