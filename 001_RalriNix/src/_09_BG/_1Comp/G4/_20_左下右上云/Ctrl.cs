/*
 * Hosts the rising cloud layer as a drawable component. The constructor builds the layer, and Init
 * reruns BaseInit and rebuilds every cloud. Draw renders the layer in one additive, immediate
 * batch when both isDraw and Cfg.IsShowPlay_Bg allow, and the colour methods pass fades through to
 * it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using RalriNix;
using AldeRen;

namespace RalriNix._09_BG._1Comp.G4._20_左下右上云
{
    public class Ctrl : BaseCtrl
    {
        左下右上云 bg;

        public Ctrl(Game _g)
            : base(_g)
        {
            this.bg = new 左下右上云();
            this.bg.Init();
        }

        public void Init()
        {
            BaseInit();

            this.bg.Init();
        }

        #region 绘图

        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;

            base.Draw(_t);

            sb.Begin(SpriteSortMode.Immediate, BlendState.Additive, SamplerState.AnisotropicClamp, null, null);
            bg.Draw(sb);
            sb.End();
        }

        #endregion

        public void DecreaseColor()
        {
            bg.DecreaseColor();
        }

        public void IncreaseColor()
        {
            bg.IncreaseColor();
        }
    }
}
