/*
 * Wraps one particle controller from _043_FA.Ptc._3羽 and forwards Init, Draw and IsOver to it. The
 * parameterless Draw places it at Game1.Braver.PReal on Game1.sbBltNM, the overload at any given
 * position and batch, and both pass true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace RalriNix
{
    namespace _10_Play.G1.Wave._00_过场
    {
        public class Ctrl
        {
            public _043_FA.Ptc._3羽.Ctrl ctrl1 = new _043_FA.Ptc._3羽.Ctrl();

            public bool IsOver
            {
                get
                {
                    return this.ctrl1.IsOver;
                }
            }

            public void Init()
            {
                this.ctrl1.Init();
            }
            public void Draw()
            {
                this.ctrl1.Draw(Game1.Braver.PReal, Game1.sbBltNM, true);
            }
            public void Draw(Vector2 _p, SpriteBatch _sb)
            {
                this.ctrl1.Draw(_p, _sb, true);
            }
        }
    }
}
