/*
 * Fades a full-screen white sprite in. Each draw raises one value from 0 by MovTimeHlp.TElps times
 * 93, clamps it to 0–255 and writes it to all four channels. Once past 255, the value is held
 * there and isOver stops later drawing. Call init first.
 */
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using Microsoft.Xna.Framework;

using ContentSys;

namespace RalriNix._00_Hlp
{
    public class 黑白_透明转白_Base
    {
        const float scale = 50;//全屏是因为白色屏幕是一条线

        public bool isOver = false;

        PicM_OnePic t { get { return Game1.Ctt.c.White; } }

        Color c;
        float cAPrm;
        const float cAPrmDe = 93;

        public 黑白_透明转白_Base()
        {

        }

        public void init()
        {
            isOver = false;

            c = new Color(0, 0, 0, 0);//黑

            cAPrm = 0;
        }

        public void draw(SpriteBatch _sb)
        {
            if (isOver) return;

            // About 255 / 93 ≈ 2.74 units of summed TElps reach the top.
            if (cAPrm <= 255) cAPrm += MovTimeHlp.TElps * cAPrmDe;
            else
            {
                cAPrm = 255;
                isOver = true;
            }

            byte a = (byte)MathHelper.Clamp(cAPrm, 0, 255);
            c.R = a;
            c.G = a;
            c.B = a;
            c.A = a;

            _sb.Draw(t._01Texture, Res.ScrCenter, t._02Rec, c, 0, t._03Center, scale, SpriteEffects.None, 0);
        }
    }
}
