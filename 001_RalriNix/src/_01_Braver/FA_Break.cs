/*
 * Plays the Braver's break sequence after a hit: the Braver blinks, an explosion and shock wave
 * play at its position, and a break sound plays once. After continuedTime, the collided status is
 * cleared if lives remain. Update must run each frame to move the Braver with the touch and
 * advance the timers and animations. Draw renders the current blink state and the effects, and
 * Init rewinds everything for the next hit.
 */
namespace RalriNix._01_Braver
{
    using RalriNix._00_Hlp;
    using AldeRen;
    using Microsoft.Xna.Framework;

    public class FA_Break
    {
        /// <summary>
        /// Time built up since the break began, in MovTimeHlp.TElps units, and compared with
        /// continuedTime.
        /// </summary>
        public float fPShowTime = 0f;
        /// <summary>
        /// Visibility flips each time flashPrm reaches this value. Over a continuedTime of 2 that
        /// gives about 40 flips.
        /// </summary>
        private float flashContinuedTime = 0.05f;
        private float flashPrm = 0f;
        public float continuedTime = 2f;
        public bool IsPlaySound;
        public bool isVisible = false;

        /// <summary>
        /// 9999 in both coordinates means the break position has not been recorded yet. Update
        /// records it only once per Init.
        /// </summary>
        private float collPosX = 9999f;
        private float collPosY = 9999f;

        public void Init()
        {
            fPShowTime = 0f;

            collPosX = 9999f;
            collPosY = 9999f;

            Game1.Ctt.c.anime1图所有帧.stctFAExplA_rb_10F_xp.CrtFrm = 0;
            Game1.Ctt.c.anime1图所有帧.stctFAWave01_bw_xp.CrtFrm = 0;

            flashPrm = 0f;

            IsPlaySound = false;
        }

        public void Draw()
        {
            // The Braver is drawn only on the visible half of the blink, through its own Draw,
            // which also checks its IsDraw.
            if (isVisible)
                Game1.Braver.Draw(Game1.sbNM);


            if (Game1.Ctt.c.anime1图所有帧.stctFAExplA_rb_10F_xp.CrtFrm < Game1.Ctt.c.anime1图所有帧.stctFAExplA_rb_10F_xp.FrmCount - 1)
            {
                // While the explosion has frames left, both effects are drawn three times over
                // each other at the Braver's current position.
                for (int i = 0; i < 3; i++)
                {
                    Game1.Ctt.c.Braver爆炸(Game1.sbBltA, Game1.Braver.PReal);
                    Game1.Ctt.c.Braver冲击波(Game1.sbBltA, Game1.Braver.PReal);
                }
            }

            // IsPlaySound is cleared only by Init, so the break sound plays once per Init.
            if(!this.IsPlaySound)
            {
                this.IsPlaySound = true;
                Game1.SE.PlaySE_BraverBrk();
            }
        }


        public void Update(Vector2 _touchPosThisFrm)
        {
            if (collPosX == 9999 && collPosY == 9999)
            {
                collPosX = Game1.Braver.PReal.X;
                collPosY = Game1.Braver.PReal.Y;

                Game1.Ctt.c.anime1图所有帧.stctFAExplA_rb_10F_xp.CrtFrm = 0;
                Game1.Ctt.c.anime1图所有帧.stctFAWave01_bw_xp.CrtFrm = 0;
            }

            // The Braver keeps following the touch during the break.
            Game1.Braver.PReal = _touchPosThisFrm;

            fPShowTime += MovTimeHlp.TElps;
            flashPrm += MovTimeHlp.TElps;
            if (flashPrm >= flashContinuedTime)
            {
                flashPrm = 0f;
                isVisible = !isVisible;
            }

            if (Game1.Ctt.c.anime1图所有帧.stctFAExplA_rb_10F_xp.CrtFrm < Game1.Ctt.c.anime1图所有帧.stctFAExplA_rb_10F_xp.FrmCount - 1)
            {
                // Both effects advance by TElps * 1500 and stop once the explosion reaches its
                // last frame.
                Game1.Ctt.c.anime1图所有帧.stctFAExplA_rb_10F_xp.Update(MovTimeHlp.TElps * 1500);
                Game1.Ctt.c.anime1图所有帧.stctFAWave01_bw_xp.Update(MovTimeHlp.TElps * 1500);
            }

            // With lives left, the collided flag is cleared and the timer and explosion are
            // rewound. collPos stays set, so it is recorded again only after Init.
            if (fPShowTime >= continuedTime && Cfg.LifeCount != 0)
            {
                Cfg.IsStatus_BraverCollided = false;
                fPShowTime = 0;
                Game1.Ctt.c.anime1图所有帧.stctFAExplA_rb_10F_xp.CrtFrm = 0;
            }
            else if (fPShowTime >= continuedTime && !(Cfg.LifeCount > 0))
            {
            }
        }
    }
}
