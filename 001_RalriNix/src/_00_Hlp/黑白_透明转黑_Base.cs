using ContentSys;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using AldeRen;

namespace RalriNix._00_Hlp
{
    /// <summary>
    /// Fades a full-screen overlay from transparent to black; call init before the first Draw and
    /// again to restart.
    /// </summary>
    public class 黑白_透明转黑_Base
    {
        public bool isOver = false;

        private PicM_OnePic t { get { return Game1.Ctt.c.White; } }

        private const float scale = 50;

        private Color c;
        private float cAPrm;
        public float cAPrmDe = 93;

        public void init()
        {
            isOver = false;

            c = new Color(0, 0, 0, 0);
            cAPrm = 0;
        }

        public void Draw(SpriteBatch _sb, float _spdRatio)
        {
            if (isOver) return;

            // Alpha may pass 255 for one frame before it is clamped; the value is capped at 255
            // before the byte cast for that frame.
            if (cAPrm <= 255)
            {
                // Rate is cAPrmDe alpha units per unit of Cfg.ItvPlus, scaled by _spdRatio; at 93
                // with ratio 1, full black takes about 2.74 units.
                cAPrm += Cfg.ItvPlus * cAPrmDe * _spdRatio;
            }
            else
            {
                cAPrm = 255;
                isOver = true;
            }

            c.A = (byte)MathHelper.Min(cAPrm, 255);
            _sb.Draw(t._01Texture, Res.ScrCenter, t._02Rec, c, 0, t._03Center, scale, SpriteEffects.None, 0);
        }
    }
}
