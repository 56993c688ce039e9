/*
 * Loads one bullet sprite sheet and cuts four 12x12 source rectangles from its row at y = 10, each
 * with a centre point. Its draw calls then centre one of those cut-outs on a given position. The
 * constructor must finish before any draw call, because every draw reads Blt1 and the rectangles
 * set there. Each pair of draw overloads differs only in scale: one uses ResScale_V2 as it is, the
 * other multiplies it by a caller factor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace ContentSys.ContentCtrl.Ctt.Bullet
{
    public class Bullet1 : BaseContentMgr
    {
        public Texture2D Blt1;
        public Microsoft.Xna.Framework.Rectangle recSmallBlt2;
        public Microsoft.Xna.Framework.Vector2 v2CenterSmallBlt2;
        public Microsoft.Xna.Framework.Rectangle recSmallBlt1;
        public Microsoft.Xna.Framework.Vector2 v2CenterSmallBlt1;
        public Microsoft.Xna.Framework.Rectangle recSmallBlt3;
        public Microsoft.Xna.Framework.Vector2 v2CenterSmallBlt3;
        public Microsoft.Xna.Framework.Rectangle recSmallBlt4;
        public Microsoft.Xna.Framework.Vector2 v2CenterSmallBlt4;

        public Bullet1(
            string _Prefix1, 
            Vector2 _ResScale_V2, 
            ContentManager _cttMgr) 
            : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            // Runs after the base constructor, so Prefix1 and ResScale_V2 are read here only after
            // it has finished; the asset path is Prefix1 followed by the sheet name.
            Blt1 = _cttMgr.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(Prefix1 + @"TEX_Bullet/BULLET1");
            recSmallBlt2 = new Microsoft.Xna.Framework.Rectangle(14, 10, 12, 12);
            // Integer division of the width 12 gives 6, so the centre is (6, 6); the width is used
            // for both axes, which gives the true centre here because every cut-out is square.
            v2CenterSmallBlt2 = new Vector2(recSmallBlt2.Width / 2, recSmallBlt2.Width / 2);
            recSmallBlt1 = new Microsoft.Xna.Framework.Rectangle(1, 10, 12, 12);
            v2CenterSmallBlt1 = new Vector2(recSmallBlt1.Width / 2, recSmallBlt1.Width / 2);
            recSmallBlt3 = new Microsoft.Xna.Framework.Rectangle(27, 10, 12, 12);
            v2CenterSmallBlt3 = new Vector2(recSmallBlt3.Width / 2, recSmallBlt3.Width / 2);
            recSmallBlt4 = new Microsoft.Xna.Framework.Rectangle(40, 10, 12, 12);
            v2CenterSmallBlt4 = new Vector2(recSmallBlt4.Width / 2, recSmallBlt4.Width / 2);
        }

        public void Draw_Sub1(
            Microsoft.Xna.Framework.Graphics.SpriteBatch _sb, Vector2 _pos)
        {
            // The origin is in source-rectangle pixels, so the 12x12 cut-out is centred on _pos;
            // v2CenterSmallBlt3 is (6, 6) like every centre here, so pairing it with recSmallBlt2
            // gives that same centred placement.
            _sb.Draw(Blt1, _pos, recSmallBlt2, Color.White, 0f, v2CenterSmallBlt3, ResScale_V2,
                Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }

        public void Draw_Sub1( Vector2 _pos, float _scale, 
        Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            // With _scale 2 and ResScale_V2 (1.5, 1.5), the cut-out is drawn at 3 times its size,
            // 36x36 pixels, still centred on _pos.
            _sb.Draw(Blt1, _pos, recSmallBlt2, Color.White, 0f, v2CenterSmallBlt3, _scale * ResScale_V2,
                Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }


        public void Draw_Sub2(
            Microsoft.Xna.Framework.Graphics.SpriteBatch _sb, Vector2 _pos)
        {
            // Draws the cut-out at x = 1, the leftmost of the four on the row.
            _sb.Draw(Blt1, _pos, recSmallBlt1, Color.White, 0f, v2CenterSmallBlt1, ResScale_V2,
                Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }

        public void Draw_Sub2(Vector2 _pos, float _scale, 
        Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            _sb.Draw(Blt1, _pos, recSmallBlt1, Color.White, 0f, v2CenterSmallBlt1, _scale * ResScale_V2,
                Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }

        public void Draw_Sub3(
            Microsoft.Xna.Framework.Graphics.SpriteBatch _sb, Vector2 _pos)
        {
            // Draws the cut-out at x = 27, between the x = 14 and x = 40 ones, with its own
            // matching centre.
            _sb.Draw(Blt1, _pos, recSmallBlt3, Color.White, 0f, v2CenterSmallBlt3, ResScale_V2,
                Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }

        public void Draw_Sub3(Vector2 _pos, float _scale, 
        Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            _sb.Draw(Blt1, _pos, recSmallBlt3, Color.White, 0f, v2CenterSmallBlt3, _scale * ResScale_V2,
                Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
        }
    }
}
