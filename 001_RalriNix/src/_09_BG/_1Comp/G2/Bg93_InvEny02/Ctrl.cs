/*
 * Draws one inner Ctrl1.Ctrl at a boss position that callers supply through SetBossPos, inside its
 * own SpriteBatch Begin/End pair. Init resets the base state, clears the over flag and
 * re-initialises the inner control with fixed arguments. After SetOver2, nothing is drawn until
 * Init runs again.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G2.Bg93_InvEny02
{
    public class Ctrl : BaseCtrl
    {
        bool isOver;
        Vector2 BossPos;
        public void SetOver2() { isOver = true; }
        public void SetBossPos(Vector2 _p) { BossPos = _p; }

        public Ctrl1.Ctrl ctrl = new Ctrl1.Ctrl();

        public float EnyItv = 0.014F;

        public Ctrl(Game game)
            : base(game)
        {
        }

        public void Init(float _nextLmt)
        {
            BaseInit();
            isOver = false;
            ctrl.Init(1, EBrkType.s1, Spd.E0200, Vector2.Zero);
        }

        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (isOver) return;
            if (!Cfg.IsShowPlay_Bg) return;
            
            base.Draw(_t);

            sb.Begin();
            ctrl.Draw(sb, BossPos);

            sb.End();
        }
    }
}
