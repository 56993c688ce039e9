/*
 * Draws a swirling cloud background from an inner and an outer ring model, both built in the
 * constructor and reset together by Init. StartDecreaseAlpha starts both fades once, guarded by
 * the inner model's flag alone. Draw runs only when isDraw and both config switches are set, and
 * draws inner before outer, so in immediate mode the outer ring lands on top.
 */
namespace RalriNix._09_BG._1Comp.G2.Bg88_漩涡云
{
    /// <summary>
    /// 2015年11月26日15:40:45
    /// </summary>
    public class Ctrl : BaseCtrl
    {
        漩涡云_内 model_N;
        漩涡云_外 model_W;

        public void StartDecreaseAlpha()
        {
            if (!model_N.IsStartDecrease)
            {
                model_N.IsStartDecrease = true;
                model_W.IsStartDecrease = true;
            }
        }

        public Ctrl(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
            model_N = new 漩涡云_内();
            model_N.Init();
            model_W = new 漩涡云_外();
            model_W.Init();
        }
        public void Init()
        {
            BaseInit();
            model_N.Init();
            model_W.Init();
        }
        public override void Draw(Microsoft.Xna.Framework.GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;
            if (!Cfg.IsShowPlay_Bg_G2_漩涡云) return;
            sb.Begin(Microsoft.Xna.Framework.Graphics.SpriteSortMode.Immediate,
                Microsoft.Xna.Framework.Graphics.BlendState.AlphaBlend);
            model_N.Draw(sb);
            model_W.Draw(sb);
            sb.End();
        }
    }
}
