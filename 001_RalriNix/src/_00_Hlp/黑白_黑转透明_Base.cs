/*
 * Fades a black-tinted White texture, scaled by 50 at the screen centre, from opaque to clear.
 * init resets it, and each draw call both steps and draws it, lowering alpha only on calls where
 * ott_Begin.Update(Cfg.ItvPlus) returns true.
 */
using ContentSys;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using AldeRen;

namespace RalriNix._00_Hlp
{
    public class 黑白_黑转透明_Base
    {
        public bool isOver = false;
        /// <summary>
        /// Becomes true once the first fade step has taken alpha below 255.
        /// </summary>
        public bool isBegin { get { return cAPrm < CAPrmBegin; } }

        private PicM_OnePic t { get { return Game1.Ctt.c.White; } }

        private const float CAPrmBegin = 255, scale = 50;

		private Color c;
        private float cAPrm;
        private const float cAPrmDe = 93;

        private OTT ott_Begin = new OTT(0.3F);
        
        public void init()
        {
            this.ott_Begin.Init();

            isOver = false;

            c = new Color(0, 0, 0, 255);
            cAPrm = CAPrmBegin;
        }

        public void draw(SpriteBatch _sb)
        {
            if (isOver) return;

            if (this.ott_Begin.Update(Cfg.ItvPlus))
            {
                // The last step can take alpha below zero before the clamp, so the value is kept
                // at or above zero for the byte cast.
                if (cAPrm >= 0)
                {
                    // At 93 alpha per unit of MovTimeHlp.TElps, a full fade from 255 takes about
                    // 2.74 units.
                    cAPrm -= MovTimeHlp.TElps * cAPrmDe;
                }
                else
                {
                    cAPrm = 0;
                    isOver = true;
                }
            }

            // The overlay is drawn on every call, even before fading starts, so it stays solid
            // black in the meantime.
            c.A = (byte)MathHelper.Max(cAPrm, 0);
            _sb.Draw(t._01Texture, Res.ScrCenter, t._02Rec, c, 0, t._03Center, scale, SpriteEffects.None, 0);
        }
    }
}
