/*
 * Draws the bullet-time bomb: a large magic circle at the screen centre and a small one on the
 * player turn in opposite directions at 0.5 per unit of TElps. The time-freeze sound plays once
 * per activation. Init resets both angles and re-arms the sound.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._01_Braver.Bomb
{
    public class _2_BulletTime
    {
        private float ro1, ro2;
        private const float roSpdPrm = 0.5f;

        public void Init()
        {
            ro1 = 0f;
            ro2 = 0f;
            isPlaySE = false;
        }

        /// <summary>
        /// The scales are taken from Res.W once, when the object is created.
        /// </summary>
        private float scale1 = 1.4f * AldeRen.Res.W;
        private float scale2 = 0.17f * AldeRen.Res.W;
        private bool isPlaySE;
        public void Draw()
        {
            ro1 += AldeRen.MovTimeHlp.TElps * roSpdPrm;
            Game1.Ctt.cMagic.Draw_Magic2_03(AldeRen.Res.ScrCenter, Game1.sbBltA, ro1, c6, scale1);

            ro2 -= AldeRen.MovTimeHlp.TElps * roSpdPrm;
            Game1.Ctt.cMagic.Draw_Magic2_03(Game1.Braver.PReal, Game1.sbBltA, ro2, c0, scale2);

            // isPlaySE limits the sound to the first Draw after Init.
            if (!isPlaySE)
            {
                isPlaySE = true;
                Game1.SE.PlaySE_TimeFreeze();
            }
        }

        private Color c0 = new Color(200, 200, 200, 150);

        private Color c1 = new Color(255, 50, 50, 160);
        private Color c2 = new Color(50, 255, 50, 160);
        private Color c3 = new Color(50, 50, 255, 160);
        private Color c4 = new Color(255, 255, 50, 160);
        private Color c5 = new Color(50, 255, 255, 160);

        private Color c6 = new Color(255, 50, 255, 80);
    }
}
