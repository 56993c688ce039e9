/*
 * Draws a background made of two cloud models inside one sprite batch. Nothing is drawn unless
 * both an instance flag and a global config switch allow it. The constructor builds and
 * initializes each model once, and Init resets the base state before re-initializing them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace RalriNix._09_BG._1Comp.G2.Grp3.漩涡云
{
    public class Ctrl : BaseCtrl
    {
        漩涡云_内 model_N;
        漩涡云_外 model_W;
        粒子螺旋 螺旋;
        //===========================|构造
        public Ctrl(Game game)
            : base(game)
        {
            model_N = new 漩涡云_内();
            model_N.Init();
            model_W = new 漩涡云_外();
            model_W.Init();
            //螺旋
            螺旋 = new 粒子螺旋();
            螺旋.Init();
        }
        //===========================|初始化
        public void Init()
        {
            BaseInit();

            model_N.Init();
            model_W.Init();
            //螺旋
            螺旋.Init();
        }
        //===========================|
        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;
            // Deferred mode keeps the call order, so model_W is drawn over model_N.
            sb.Begin(SpriteSortMode.Deferred, null, null, null, null, null);

            model_N.Draw(sb);
            model_W.Draw(sb);
            sb.End();
        }
    }
}
