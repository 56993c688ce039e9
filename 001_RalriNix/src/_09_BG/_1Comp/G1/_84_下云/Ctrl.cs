/*
 * Draws one cloud layer by wrapping a _3D地图控制_云1 instance. The control's base drawing runs first,
 * then the cloud object draws inside its own default SpriteBatch Begin/End pair. Draw exits early
 * when the control is hidden or background display is off.
 */
using System.Linq.Expressions;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using AldeRen;
using RalriNix._09_BG;
using RalriNix._09_BG._1Comp;

namespace RalriNix._09_BG._1Comp.G1._84_下云
{
    public class Ctrl : BaseCtrl
    {
        private _3D地图控制_云1 m;
        public Ctrl(Game game)
            : base(game)
        {
            m = new _3D地图控制_云1();
            m.Init();
        }

        public void Init()
        {
            BaseInit();
            // Re-running m.Init after the one in the constructor restarts the cloud layer when
            // this control is reused.
            m.Init();
        }

        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;


            base.Draw(_t);

            sb.Begin();
            m.Draw(sb);
            sb.End();
        }
    }


}
