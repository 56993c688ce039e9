/*
 * Hosts one Magic1 effect as a drawable component. The constructor builds and initialises the
 * effect, and Init reruns BaseInit and then the effect's Init. Draw renders it in one additive,
 * immediate sprite batch when both isDraw and Cfg.IsShowPlay_Bg allow. The four public methods
 * pass scale and colour requests straight through to the effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using RalriNix;
using AldeRen;

namespace RalriNix._09_BG._1Comp.G4._30_Magic大法阵
{
    public class Ctrl : BaseCtrl
    {
        Magic1 c1;

        public Ctrl(Game _g)
            : base(_g)
        {
            c1 = new Magic1();
            c1.Init();
        }

        public void Init()
        {
            BaseInit();

            c1.Init();
        }

        #region 绘图

        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;

            sb.Begin(SpriteSortMode.Immediate, BlendState.Additive, SamplerState.AnisotropicClamp, null, null);
            c1.Draw(sb);
            sb.End();
        }

        #endregion

        public void IncreaseScale1()
        {
            c1.IncreaseScale1();
        }

        public void IncreaseScale2()
        {
            c1.IncreaseScale2();
        }

        public void IncreaseColor1()
        {
            c1.IncreaseColor1();
        }

        public void IncreaseColor2()
        {
            c1.IncreaseColor2();
        }
    }
}
