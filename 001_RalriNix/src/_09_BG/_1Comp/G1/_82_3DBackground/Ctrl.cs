/*
 * Wraps a 3D scrolling background in a BaseCtrl component. The constructor loads it with the
 * graphics device, a content asset and -1.3f. Update advances it and Draw renders it, and both do
 * nothing while isDraw is false.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AldeRen;

namespace RalriNix._09_BG._1Comp.G1._82_3DBackground
{
    public class Ctrl : BaseCtrl
    {
        _3D地图控制_3DBg scrollBack3D;

        public Ctrl(Game game) :
          base(game)
        {
            scrollBack3D = new _3D地图控制_3DBg();
            scrollBack3D.Load(GraphicsDevice, Game1.Ctt.c.G1_3DBg, -1.3f);
        }
        public void Init()
        {
            base.BaseInit();
        }
        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;

            base.Draw(_t);

            scrollBack3D.Draw(Game1.Device);
        }

        public override void Update(GameTime _t)
        {
            if (!isDraw) return ;
            if (scrollBack3D == null) return;
            base.Update(_t);
            // The step is 0.007 times MovTimeHlp.TElps, so a TElps of 2 gives 0.014.
            scrollBack3D.Update(Game1.Device, 0.007f * MovTimeHlp.TElps);
        }
    }
}
