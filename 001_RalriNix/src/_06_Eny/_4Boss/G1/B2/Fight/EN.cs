/*
 * A boss enemy that owns two controllers: Ctrl for difficulties _1N and _2H, and Ctrl_L for _3L.
 * The IsOver_* properties report whether the first entry of a bullet pattern, or the enemy part
 * p1, has finished, reading from the controller for the current Cfg.eDifficulty. IsOver1 combines
 * the first pattern with the enemy. Init rebuilds both controllers with the same settings, and
 * Draw hands drawing to ENBase.BaseDraw and to the controller chosen by difficulty.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight
{
    public class EN : ENBase
    {
        float xAmend, yAmend;

        public Ctrl.Ctrl ctrl;
        public Ctrl.Ctrl_L ctrlL;

        public bool IsOver1
        {
            get
            {
                // True only when the first bullet pattern and the enemy part have both finished.
                return IsOver_Blt1 && IsOver_Eny;
            }
        }
        public bool IsOver_Blt1
        {
            get
            {
                // _1N and _2H, and any value not listed, read from ctrl; only _3L reads from
                // ctrlL.
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return ctrl.init.blt1[0].IsOver;
                    case AldeRen.EDifficulty._2H: return ctrl.init.blt1[0].IsOver;
                    case AldeRen.EDifficulty._3L: return ctrlL.init.blt1[0].IsOver;
                    default: return ctrl.init.blt1[0].IsOver;
                }
            }
        }
        public bool IsOver_Blt2
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return ctrl.init.blt2[0].IsOver;
                    case AldeRen.EDifficulty._2H: return ctrl.init.blt2[0].IsOver;
                    case AldeRen.EDifficulty._3L: return ctrlL.init.blt2[0].IsOver;
                    default: return ctrl.init.blt2[0].IsOver;
                }
            }
        }
        public bool IsOver_Blt3
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return ctrl.init.blt3_1[0].IsOver;
                    case AldeRen.EDifficulty._2H: return ctrl.init.blt3_1[0].IsOver;
                    case AldeRen.EDifficulty._3L: return ctrlL.init.blt3_1[0].IsOver;
                    default: return ctrl.init.blt3_1[0].IsOver;
                }
            }
        }
        public bool IsOver_Blt4
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return ctrl.init.blt4[0].IsOver;
                    case AldeRen.EDifficulty._2H: return ctrl.init.blt4[0].IsOver;
                    case AldeRen.EDifficulty._3L: return ctrlL.init.blt4[0].IsOver;
                    default: return ctrl.init.blt4[0].IsOver;
                }
            }
        }
        public bool IsOver_Eny
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return ctrl.init.p1.IsOver;
                    case AldeRen.EDifficulty._2H: return ctrl.init.p1.IsOver;
                    case AldeRen.EDifficulty._3L: return ctrlL.init.p1.IsOver;
                    default: return ctrl.init.p1.IsOver;
                }
            }
        }

        public float EnyItv = 0.018f;
        float amendX = 5f * AldeRen.Res.W;

        /// <summary>
        /// Both controllers are created here, but Init replaces them, so Init must run before they
        /// are used.
        /// </summary>
        public EN(int _EnyNum, float _xAmend, float _yAmend)
            : base(_EnyNum)
        {
            ctrl = new Ctrl.Ctrl();
            ctrlL = new Ctrl.Ctrl_L();
            xAmend = _xAmend;
            yAmend = _yAmend;
        }

        public void Init(float _nextLmt, Vector2 _amend)
        {
            // Base state is reset before NextLmt and the controllers are set.
            base.BaseInit();

            NextLmt = _nextLmt;

            ctrl = new Ctrl.Ctrl();
            // Both controllers get the same start time, break type, speed, −1 parameter and
            // offset, whichever difficulty is active.
            ctrl.Init(0f, AldeRen.EBrkType.爆3_Toraiki_1_2, AldeRen.Spd.G1B2_Easy_470, -1f, _amend);
            ctrlL = new Ctrl.Ctrl_L();
            ctrlL.Init(0f, AldeRen.EBrkType.爆3_Toraiki_1_2, AldeRen.Spd.G1B2_Easy_470, -1f, _amend);
            base.ENBase_不处理IsMiss();
        }

        /// <summary>
        /// The hp-0 flag and position given to BaseDraw come from the same controller that is then
        /// drawn.
        /// </summary>
        public void Draw(string _s)
        {
            // Any difficulty other than _1N or _2H draws with ctrlL, while the IsOver_* properties
            // read ctrl for values they do not list.
            if (Cfg.eDifficulty == AldeRen.EDifficulty._1N || Cfg.eDifficulty == AldeRen.EDifficulty._2H)
            {
                base.BaseDraw(ctrl.init.p1.IsHp0, ctrl.init.p1.RealPos, _s);
                ctrl.Draw();
            }
            else
            {
                base.BaseDraw(ctrlL.init.p1.IsHp0, ctrlL.init.p1.RealPos, _s);
                ctrlL.Draw();
            }
        }
    }
}
