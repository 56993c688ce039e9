/*
 * Loads four small textures from TEX_Effect2D under Prefix1 and draws any of them centered on a
 * point through a SpriteBatch. The constructor does all the loading, so every field is set once it
 * returns and the Draw methods can be used right away. Each texture gets three Draw overloads: a
 * float scale with no tint, a Vector2 scale with no tint, and a float scale with a caller tint.
 * All of them draw the whole texture with no rotation or flip at layer depth 0, and like any
 * SpriteBatch.Draw they must run between Begin and End.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using AldeRen;
namespace ContentSys.ContentCtrl.Ctt
{
    public class Ptc:BaseContentMgr
    {
        /// <summary>
        /// Each of these four holds one texture, a source rectangle covering the whole image, a
        /// center origin and a scale of 1 times ResScale_V2, all filled in by the constructor.
        /// </summary>
        public PicM_OnePic r;
        public PicM_OnePic g;
        public PicM_OnePic b;
        public PicM_OnePic black;
        public Ptc(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr): base(_Prefix1,_ResScale_V2,_cttMgr)
        {
            // Each load path is Prefix1 followed by a fixed relative path, so Prefix1 must supply
            // any trailing folder separator itself.
            r = new PicM_OnePic();
            r._01Texture = _cttMgr.Load<Texture2D>(Prefix1+"TEX_Effect2D/Ptc_Red");
            // The source rectangle spans the full texture, so every Draw shows the complete image.
            r._02Rec = new Rectangle(0, 0, r._01Texture.Width, r._01Texture.Height);
            // Width / 2 is integer division before the conversion to float, so a 15-pixel-wide
            // texture gets an origin x of 7 here, while b and black divide by 2f and would get
            // 7.5.
            r._03Center = new Vector2(r._01Texture.Width / 2, r._01Texture.Height / 2); r._04Scale = 1f * ResScale_V2;

            g = new PicM_OnePic();
            g._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_Effect2D/Ptc_Green");
            g._02Rec = new Rectangle(0, 0, g._01Texture.Width, g._01Texture.Height);
            g._03Center = new Vector2(g._01Texture.Width / 2, g._01Texture.Height / 2); g._04Scale = 1f * ResScale_V2;

            b = new PicM_OnePic();
            b._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_Effect2D/Ptc_Blue");
            b._02Rec = new Rectangle(0, 0, b._01Texture.Width, b._01Texture.Height);
            b._03Center = new Vector2(b._01Texture.Width / 2f, b._01Texture.Height / 2f); 
            b._04Scale = 1f * ResScale_V2;

            black = new PicM_OnePic();
            black._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_Effect2D/Ptc_Black");
            black._02Rec = new Rectangle(0, 0, black._01Texture.Width, black._01Texture.Height);
            black._03Center = new Vector2(black._01Texture.Width / 2f, black._01Texture.Height / 2f);
            black._04Scale = 1f * ResScale_V2;
        }
        /// <summary>
        /// Draws the red texture with its center on _p at _scale as given; Color.White keeps the
        /// texture's own colors, and rotation, flip and layer depth are all left at zero.
        /// </summary>
        public void DrawR(Vector2 _p, float _scale, SpriteBatch _sb)
        {
            /* 红色点 */
            _sb.Draw(
                r._01Texture, _p,
                r._02Rec, Color.White,
                0,
                r._03Center, _scale,
                SpriteEffects.None, 0);
        }
        /// <summary>
        /// A Vector2 scale lets x and y stretch separately, so (2, 1) doubles only the width, still
        /// around the center origin.
        /// </summary>
        public void DrawR(Vector2 _p, Vector2 _scale, SpriteBatch _sb)
        {
            /* 红色点 */
            _sb.Draw(
                r._01Texture, _p,
                r._02Rec, Color.White,
                0,
                r._03Center, _scale,
                SpriteEffects.None, 0);
        }
        /// <summary>
        /// _c multiplies each texel's color, so Color.White gives the same result as the first
        /// overload, and a lower alpha in _c lowers the drawn alpha.
        /// </summary>
        public void DrawR(Vector2 _p, float _scale, SpriteBatch _sb, Color _c)
        {
            /* 红色点 */
            _sb.Draw(
                r._01Texture, _p,
                r._02Rec, _c,
                0,
                r._03Center, _scale,
                SpriteEffects.None, 0);
        }

        /// <summary>
        /// Works the same as the DrawR overloads, using the green texture.
        /// </summary>
        public void DrawG(Vector2 _p, float _scale, SpriteBatch _sb)
        {
            /* 绿色点 */
            _sb.Draw(
                g._01Texture, _p,
                g._02Rec, Color.White,
                0,
                g._03Center, _scale,
                SpriteEffects.None, 0);
        }
        public void DrawG(Vector2 _p, Vector2 _scale, SpriteBatch _sb)
        {
            /* 绿色点 */
            _sb.Draw(
                g._01Texture, _p,
                g._02Rec, Color.White,
                0,
                g._03Center, _scale,
                SpriteEffects.None, 0);
        }
        public void DrawG(Vector2 _p, float _scale, SpriteBatch _sb, Color _c)
        {
            /* 绿色点 */
            _sb.Draw(
                g._01Texture, _p,
                g._02Rec, _c,
                0,
                g._03Center, _scale,
                SpriteEffects.None, 0);
        }
        /// <summary>
        /// Works the same with the blue texture, whose origin keeps the half pixel on odd sizes
        /// because of the 2f division.
        /// </summary>
        public void DrawB(Vector2 _p, float _scale, SpriteBatch _sb)
        {
            /* 蓝色点 */
            _sb.Draw(
            b._01Texture, _p,
            b._02Rec, Color.White,
            0,
            b._03Center, _scale,
            SpriteEffects.None, 0);
        }
        public void DrawB(Vector2 _p, Vector2 _scale, SpriteBatch _sb)
        {
            /* 蓝色点 */
            _sb.Draw(
            b._01Texture, _p,
            b._02Rec, Color.White,
            0,
            b._03Center, _scale,
            SpriteEffects.None, 0);
        }
        public void DrawB(Vector2 _p, float _scale, SpriteBatch _sb, Color _c)
        {
            /* 蓝色点 */
            _sb.Draw(
            b._01Texture, _p,
            b._02Rec, _c,
            0,
            b._03Center, _scale,
            SpriteEffects.None, 0);
        }
        /// <summary>
        /// Works the same with the black texture, which is also centered with a 2f division.
        /// </summary>
        public void DrawBlack(Vector2 _p, float _scale, SpriteBatch _sb)
        {
            /* black色点 */
            _sb.Draw(
            black._01Texture, _p,
            black._02Rec, Color.White,
            0,
            black._03Center, _scale,
            SpriteEffects.None, 0);
        }
        public void DrawBlack(Vector2 _p, Vector2 _scale, SpriteBatch _sb)
        {
            /* black色点 */
            _sb.Draw(
            black._01Texture, _p,
            black._02Rec, Color.White,
            0,
            black._03Center, _scale,
            SpriteEffects.None, 0);
        }
        public void DrawBlack(Vector2 _p, float _scale, SpriteBatch _sb, Color _c)
        {
            /* black色点 */
            _sb.Draw(
            black._01Texture, _p,
            black._02Rec, _c,
            0,
            black._03Center, _scale,
            SpriteEffects.None, 0);
        }
    }
}
