/*
 * Wraps a boss enemy that holds two controllers, ctrl and ctrlL, and draws only the one picked by
 * the current difficulty. Draw also adds boss-down scores by checking the p1 and p4L parts of both
 * controllers.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B2.Fight
{
    public class EN : ENBase
    {
        private float xAmend;
        private float yAmend;

        public Ctrl.Ctrl ctrl;
        public Ctrl.Ctrl_L ctrlL;


        public EN(int _EnyNum, float _xAmend, float _yAmend)
            : base(_EnyNum)
        {
            xAmend = _xAmend;
            yAmend = _yAmend;
        }

        /// <summary>
        /// Both controllers are rebuilt on each call with the same break type, speed, value and
        /// offset. Draw reads both ctrl and ctrlL, so Init must run before the first Draw.
        /// </summary>
        public void Init(float _nextLmt, Vector2 _amend)
        {
            BaseInit();

            NextLmt = _nextLmt;

            ctrl = new Ctrl.Ctrl();
            ctrl.Init(0.0f, EBrkType.爆3_Toraiki_1_2, Spd.G4B2_Easy_50, -1.0f, _amend);

            ctrlL = new Ctrl.Ctrl_L();
            ctrlL.Init(0.0f, EBrkType.爆3_Toraiki_1_2, Spd.G4B2_Easy_50, -1.0f, _amend);

            ENBase_不处理IsMiss();
        }

        public void Draw(string _s)
        {
            // Difficulties _1N and _2H draw ctrl, and every other difficulty draws ctrlL.
            if (Cfg.eDifficulty == EDifficulty._1N ||
                Cfg.eDifficulty == EDifficulty._2H)
            {
                BaseDraw(ctrl.init.p1.IsHp0, ctrl.init.p1.RealPos, _s);
                ctrl.Draw();
            }
            else
            {
                BaseDraw(ctrlL.init.p1.IsHp0, ctrlL.init.p1.RealPos, _s);
                ctrlL.Draw();
            }


            // This check runs on every Draw call, and either controller counts, not only the one
            // being drawn.
            if (ctrl.init.p1.IsHp0 ||
                ctrlL.init.p1.IsHp0)
                Game1.score.AddBossDown_G4B2_1(Cfg.BossScoreHit);

            if (ctrl.init.p4L.IsHp0 ||
                ctrlL.init.p4L.IsHp0)
                Game1.score.AddBossDown_G4B2_2(Cfg.BossScoreHit);
        }

    }
}
