/*
 * Runs the fight stage through one of two controllers chosen by difficulty on each Draw: _1N and
 * _2H use ctrl, every other value uses ctrlL. Init builds and initializes both each time, with the
 * same break type, speed and -1 as the fourth argument, so a change of difficulty between frames
 * finds either one ready.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ContentSys;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight
{
    public class EN : ENBase
    {
        float xAmend;
        float yAmend;
        public Ctrl.Ctrl ctrl;
        public Ctrl.Ctrl_L ctrlL;
        public float EnyItv = 0.018f;

        float amendX = 5 * Res.W;

        public EN(int _EnyNum, float _xAmend, float _yAmend)
            : base(_EnyNum)
        {
            this.xAmend = _xAmend;
            this.yAmend = _yAmend;
        }

        public void Init(float _nextLmt, Vector2 _amend)
        {
            BaseInit();
            NextLmt = _nextLmt;

            ctrl = new Ctrl.Ctrl();
            ctrl.Init(0, EBrkType.爆3_Toraiki_1_2, Spd.G2B2_Easy_270, -1, _amend);

            ctrlL = new Ctrl.Ctrl_L();
            ctrlL.Init(0, EBrkType.爆3_Toraiki_1_2, Spd.G2B2_Easy_270, -1, _amend);

            ENBase_不处理IsMiss();
        }
        public void Draw(string _s)
        {
            if (Cfg.eDifficulty == EDifficulty._1N || Cfg.eDifficulty == EDifficulty._2H)
            {
                // Position and HP-zero state come from ctrl_EnyP1.init.p1 and are read before the
                // controller's Draw runs.
                BaseDraw(ctrl.ctrl_EnyP1.init.p1.IsHp0, ctrl.ctrl_EnyP1.init.p1.RealPos, _s);
                ctrl.Draw();
            }
            else
            {
                BaseDraw(ctrlL.ctrl_EnyP1.init.p1.IsHp0, ctrlL.ctrl_EnyP1.init.p1.RealPos, _s);
                ctrlL.Draw();
            }
        }
    }
}
