/*
 * Loads eight textures through the given ContentManager when constructed, and draws any one of
 * them centered on a point the caller chooses. The constructor passes its arguments to
 * BaseContentMgr and then runs L and R. These fill the four L and four R PicM_OnePic fields from
 * the L and R subfolders under the inherited Prefix1. Each Draw_ method hands one of those fields
 * to SpriteBatch.Draw, so it needs a finished constructor and a SpriteBatch between Begin and End.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ContentSys.ContentCtrl.Ctt.河流
{
    public class 梅 : BaseContentMgr
    {
        /// <summary>
        /// Each field holds one loaded texture, its full-image source rectangle, its center, a
        /// scale from ResScale_V2 and an origin. All eight stay null until L and R have run in the
        /// constructor.
        /// </summary>
        public PicM_OnePic Pic_L1, Pic_L2, Pic_L3, Pic_L4, Pic_R1, Pic_R2, Pic_R3, Pic_R4;
        /// <summary>
        /// The base constructor runs first with the same arguments, so L and R can build asset
        /// names from the inherited Prefix1 and read ResScale_V2. If any Load throws, for example
        /// on a missing asset, construction stops and no object is returned.
        /// </summary>
        public 梅(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr)
            : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            L(_cttMgr);
            R(_cttMgr);
        }

        /// <summary>
        /// Every field is filled in the same order: load the texture, then derive the rest from its
        /// size, so Load must come before the lines that read Width and Height. For a 1200 by 800
        /// texture, _02Rec is (0, 0, 1200, 800), and _03Center and _05Origin are (600, 400). A
        /// width of 1199 gives 599, because Width / 2 is integer division done before the Vector2
        /// gets it.
        /// </summary>
        private void L(ContentManager _cttMgr)
        {
            Pic_L1 = new PicM_OnePic();
            Pic_L1._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_mei/L/33634496_p25_master1200");
            Pic_L1._02Rec = new Rectangle(0, 0, Pic_L1._01Texture.Width, Pic_L1._01Texture.Height);
            Pic_L1._03Center = new Vector2(Pic_L1._01Texture.Width / 2, Pic_L1._01Texture.Height / 2);
            // Multiplying the Vector2 by 1f gives a per-axis scale equal to ResScale_V2, so (0.5,
            // 0.5) in gives (0.5, 0.5) here.
            Pic_L1._04Scale = 1f * ResScale_V2;
            Pic_L1._05Origin = new Vector2(Pic_L1._01Texture.Width / 2, Pic_L1._01Texture.Height / 2);

            Pic_L2 = new PicM_OnePic();
            Pic_L2._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_mei/L/33674556_p8_master1200");
            Pic_L2._02Rec = new Rectangle(0, 0, Pic_L2._01Texture.Width, Pic_L2._01Texture.Height);
            Pic_L2._03Center = new Vector2(Pic_L2._01Texture.Width / 2, Pic_L2._01Texture.Height / 2);
            Pic_L2._04Scale = 1f * ResScale_V2;
            Pic_L2._05Origin = new Vector2(Pic_L2._01Texture.Width / 2, Pic_L2._01Texture.Height / 2);

            Pic_L3 = new PicM_OnePic();
            Pic_L3._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_mei/L/33674556_p25_master1200");
            Pic_L3._02Rec = new Rectangle(0, 0, Pic_L3._01Texture.Width, Pic_L3._01Texture.Height);
            Pic_L3._03Center = new Vector2(Pic_L3._01Texture.Width / 2, Pic_L3._01Texture.Height / 2);
            Pic_L3._04Scale = 1f * ResScale_V2;
            Pic_L3._05Origin = new Vector2(Pic_L3._01Texture.Width / 2, Pic_L3._01Texture.Height / 2);

            Pic_L4 = new PicM_OnePic();
            Pic_L4._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_mei/L/33674556_p27_master1200");
            Pic_L4._02Rec = new Rectangle(0, 0, Pic_L4._01Texture.Width, Pic_L4._01Texture.Height);
            Pic_L4._03Center = new Vector2(Pic_L4._01Texture.Width / 2, Pic_L4._01Texture.Height / 2);
            Pic_L4._04Scale = 1f * ResScale_V2;
            Pic_L4._05Origin = new Vector2(Pic_L4._01Texture.Width / 2, Pic_L4._01Texture.Height / 2);
        }

        /// <summary>
        /// Same steps as L, applied to Pic_R1 to Pic_R4 from the R subfolder. ContentManager caches
        /// by full asset name, so the folder in the path, not only the file name, decides which
        /// texture each field gets.
        /// </summary>
        private void R(ContentManager _cttMgr)
        {
            Pic_R1 = new PicM_OnePic();
            Pic_R1._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_mei/R/33519443_p0_master1200");
            Pic_R1._02Rec = new Rectangle(0, 0, Pic_R1._01Texture.Width, Pic_R1._01Texture.Height);
            Pic_R1._03Center = new Vector2(Pic_R1._01Texture.Width / 2, Pic_R1._01Texture.Height / 2);
            Pic_R1._04Scale = 1f * ResScale_V2;
            Pic_R1._05Origin = new Vector2(Pic_R1._01Texture.Width / 2, Pic_R1._01Texture.Height / 2);

            Pic_R2 = new PicM_OnePic();
            Pic_R2._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_mei/R/33519443_p15_master1200");
            Pic_R2._02Rec = new Rectangle(0, 0, Pic_R2._01Texture.Width, Pic_R2._01Texture.Height);
            Pic_R2._03Center = new Vector2(Pic_R2._01Texture.Width / 2, Pic_R2._01Texture.Height / 2);
            Pic_R2._04Scale = 1f * ResScale_V2;
            Pic_R2._05Origin = new Vector2(Pic_R2._01Texture.Width / 2, Pic_R2._01Texture.Height / 2);

            Pic_R3 = new PicM_OnePic();
            Pic_R3._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_mei/R/33519443_p16_master1200");
            Pic_R3._02Rec = new Rectangle(0, 0, Pic_R3._01Texture.Width, Pic_R3._01Texture.Height);
            Pic_R3._03Center = new Vector2(Pic_R3._01Texture.Width / 2, Pic_R3._01Texture.Height / 2);
            Pic_R3._04Scale = 1f * ResScale_V2;
            Pic_R3._05Origin = new Vector2(Pic_R3._01Texture.Width / 2, Pic_R3._01Texture.Height / 2);

            Pic_R4 = new PicM_OnePic();
            Pic_R4._01Texture = _cttMgr.Load<Texture2D>(Prefix1 + "TEX_mei/R/33634496_p25_master1200");
            Pic_R4._02Rec = new Rectangle(0, 0, Pic_R4._01Texture.Width, Pic_R4._01Texture.Height);
            Pic_R4._03Center = new Vector2(Pic_R4._01Texture.Width / 2, Pic_R4._01Texture.Height / 2);
            Pic_R4._04Scale = 1f * ResScale_V2;
            Pic_R4._05Origin = new Vector2(Pic_R4._01Texture.Width / 2, Pic_R4._01Texture.Height / 2);
        }

        #region draw
        /// <summary>
        /// Draws the whole Pic_L1 texture with zero rotation, centered on _p, tinted by _c and
        /// scaled uniformly by _scale. The stored _04Scale is not applied, so the caller decides
        /// the size. Every other Draw_ method repeats this for its own field, with layer depth 0
        /// and SpriteEffects.None fixed.
        /// </summary>
        public void Draw_L1(Vector2 _p, float _scale, SpriteBatch _sb, Color _c)
        {
            _sb.Draw(Pic_L1._01Texture, _p, Pic_L1._02Rec, _c, 0, Pic_L1._03Center, _scale, SpriteEffects.None, 0);
        }
        public void Draw_L2(Vector2 _p, float _scale, SpriteBatch _sb, Color _c)
        {
            _sb.Draw(Pic_L2._01Texture, _p, Pic_L2._02Rec, _c, 0, Pic_L2._03Center, _scale, SpriteEffects.None, 0);
        }
        public void Draw_L3(Vector2 _p, float _scale, SpriteBatch _sb, Color _c)
        {
            _sb.Draw(Pic_L3._01Texture, _p, Pic_L3._02Rec, _c, 0, Pic_L3._03Center, _scale, SpriteEffects.None, 0);
        }
        public void Draw_L4(Vector2 _p, float _scale, SpriteBatch _sb, Color _c)
        {
            _sb.Draw(Pic_L4._01Texture, _p, Pic_L4._02Rec, _c, 0, Pic_L4._03Center, _scale, SpriteEffects.None, 0);
        }

        public void Draw_R1(Vector2 _p, float _scale, SpriteBatch _sb, Color _c)
        {
            _sb.Draw(Pic_R1._01Texture, _p, Pic_R1._02Rec, _c, 0, Pic_R1._03Center, _scale, SpriteEffects.None, 0);
        }
        public void Draw_R2(Vector2 _p, float _scale, SpriteBatch _sb, Color _c)
        {
            _sb.Draw(Pic_R2._01Texture, _p, Pic_R2._02Rec, _c, 0, Pic_R2._03Center, _scale, SpriteEffects.None, 0);
        }
        public void Draw_R3(Vector2 _p, float _scale, SpriteBatch _sb, Color _c)
        {
            _sb.Draw(Pic_R3._01Texture, _p, Pic_R3._02Rec, _c, 0, Pic_R3._03Center, _scale, SpriteEffects.None, 0);
        }
        /// <summary>
        /// This overload also rotates by _ro radians. Because the origin is the texture center, the
        /// image turns about _p rather than about its top-left corner.
        /// </summary>
        public void Draw_R3(Vector2 _p, float _scale, SpriteBatch _sb, Color _c, float _ro)
        {
            _sb.Draw(Pic_R3._01Texture, _p, Pic_R3._02Rec, _c, _ro, Pic_R3._03Center, _scale, SpriteEffects.None, 0);
        }
        public void Draw_R4(Vector2 _p, float _scale, SpriteBatch _sb, Color _c)
        {
            _sb.Draw(Pic_R4._01Texture, _p, Pic_R4._02Rec, _c, 0, Pic_R4._03Center, _scale, SpriteEffects.None, 0);
        }
        #endregion
    }
}
