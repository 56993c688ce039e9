/*
 * Fades a full-screen white sprite out. On each draw where ott_Begin.Update returns true, one
 * value starting at 255 drops by MovTimeHlp.TElps times 93 and is written to all four colour
 * channels. Call init first. Once the value falls below zero, the next draw holds it at 0 and sets
 * isOver, which stops later drawing.
 */
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using Microsoft.Xna.Framework;


using ContentSys;

namespace RalriNix._00_Hlp
{
    public class 黑白_白转透明_Base
    {
        const float scale = 50;//全屏是因为白色屏幕是一条线

        public bool isOver = false;

        OTT ott_Begin = new OTT(0.3f);

        Color c;
        float cAPrm;
        const float CAPrmBegin = 255;
        const float cAPrmDe = 93;

        public 黑白_白转透明_Base()
        {

        }

        public void init()
        {
            ott_Begin.Init();

            isOver = false;

            c = new Color(255, 255, 255, 255);//白

            cAPrm = CAPrmBegin;
        }

        public void draw(SpriteBatch _sb)
        {
            if (isOver) return;

            if (ott_Begin.Update(Cfg.ItvPlus) == false) return;

            if (cAPrm >= 0) cAPrm -= MovTimeHlp.TElps * cAPrmDe;
            else
            {
                cAPrm = 0;
                isOver = true;
            }

            c.R = (byte)MathHelper.Max(cAPrm, 0);
            c.G = (byte)MathHelper.Max(cAPrm, 0);
            c.B = (byte)MathHelper.Max(cAPrm, 0);
            c.A = (byte)MathHelper.Max(cAPrm, 0);

            Game1.Ctt.c.Draw_White(_sb, scale, c);
        }
    }
}
