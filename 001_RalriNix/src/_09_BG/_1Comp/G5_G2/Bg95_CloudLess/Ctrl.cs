/*
 * Owns the falling cloud field and the diagonal cloud bands and sets up both at construction. Each
 * frame it draws them in one Begin/End batch, bands after field, unless isDraw or
 * Cfg.IsShowPlay_Bg is false.
 */
namespace RalriNix._09_BG._1Comp.G5_G2.Bg95_CloudLess
{
    public class Ctrl : BaseCtrl
    {
        Bg2_CloudLess m = new Bg2_CloudLess();
        左下右上云 m1 = new 左下右上云();

        public Ctrl(Microsoft.Xna.Framework.Game game) : base(game)
        {
            m.Init(45, 70, 0.9f, 1.3f);
            m1.Init();
        }

        public void Init()
        {
            BaseInit();
        }

        public override void Draw(Microsoft.Xna.Framework.GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;
            base.Draw(_t);

            sb.Begin();

            m.Draw(sb, Game1.Braver.PReal);

            m1.Draw(sb);

            sb.End();
        }
    }
}
