/*
 * Holds the G4_L boss and score parts and draws each only after its begin flag is set. The boss is
 * rebuilt in every Init with the G4LB1 HP and speed, while the score object is built once in the
 * constructor and only reset by Init.
 */
namespace RalriNix._10_Play.G4_L.Wave
{
    public class StageWaveController
    {
        //Boss1
        public _00_Boss1._1_Boss1 _01_boss1P1;
        bool isBegin_Boss1;

        //Score
        _06_Score.Score _27_score;
        bool isBegin_27_Score;

        public void SetBegin_Boss1() { isBegin_Boss1 = true; }
        public bool GetIsBegin_Boss1 { get { return isBegin_Boss1; } }
        public bool GetIsOver_Boss1 { get { return _01_boss1P1.bossCtrl.IsHp0; } }

        public void SetBegin_27_Score() { isBegin_27_Score = true; }
        public bool GetIsOver_27_Score { get { return _27_score.IsOver; } }


        public StageWaveController(Play _c)
        {
            _27_score = new _06_Score.Score(_c);
        }
        public void Init()
        {
            _01_boss1P1 = new _00_Boss1._1_Boss1(AldeRen.Hp.G4LB1, AldeRen.Spd.G4LB1);

            _01_boss1P1.Init();
            isBegin_Boss1 = false;

            isBegin_27_Score = false;
            _27_score.Init();
        }
        public void Draw()
        {
            if (isBegin_Boss1) _01_boss1P1.Draw();
            
            if (isBegin_27_Score) _27_score.Draw();

            // This check ignores the begin flags and calls AddBossDown_G4LB1 on every Draw while
            // the boss HP is 0.
            if (_01_boss1P1.bossCtrl.IsHp0)
                Game1.score.AddBossDown_G4LB1(Cfg.BossScoreHit);
        }
    }
}
