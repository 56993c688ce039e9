/*
 * Loads and draws twelve images: two from TEX_Button and ten from TEX_Background, each wrapped in
 * a PicM_OnePic. The constructor only stores the path prefix and the resolution scale. Init loads
 * every texture through the inherited content manager, so Init must run before any Draw method, or
 * the fields are still null. Each loader fills in the texture, a full-size source rectangle, an
 * origin and a scale built from ResScale_V2. The Draw methods center the image on the given point
 * and use that stored scale, several of them multiplied by a caller factor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using AldeRen;
namespace ContentSys.ContentCtrl.Ctt
{
    public class Title : BaseContentMgr
    {
        /// <summary>
        /// Both buttons use a top-left origin of (0, 0), unlike the centered images below, so any
        /// position used with this origin marks their top-left corner.
        /// </summary>
        public PicM_OnePic BtnPlay; /* 开始按钮 */
        public PicM_OnePic BtnClose;/* 关闭按钮 */

        /// <summary>
        /// The three colorings of the lettering share the same setup (centered origin, scale of
        /// ResScale_V2), so drawn at the same position and factor they center on the same point.
        /// </summary>
        public PicM_OnePic 标题字_TearsOfLuna_方正剪纸_白;
        public PicM_OnePic 标题字_TearsOfLuna_方正剪纸_黑;
        public PicM_OnePic 标题字_TearsOfLuna_方正剪纸_黄;
        public PicM_OnePic 标题字_Normal_白;
        public PicM_OnePic 标题字_Hard_白;
        public PicM_OnePic 标题字_Lunatic_白;
        /// <summary>
        /// 月, 之 and 泪 are loaded as separate images by Init_标题2, and each has its own Draw method
        /// taking a position, a scale factor and a tint.
        /// </summary>
        public PicM_OnePic 月;
        public PicM_OnePic 之;
        public PicM_OnePic 泪;
        public PicM_OnePic 魔王魂Cast1;
        /// <summary>
        /// The constructor loads nothing; it sets Prefix1 and ResScale_V2 from the arguments and
        /// leaves all twelve image fields null until Init runs.
        /// </summary>
        public Title(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr): base(_Prefix1,_ResScale_V2,_cttMgr)
        {
            Prefix1 = _Prefix1;
            ResScale_V2 = _ResScale_V2;
        }
        /// <summary>
        /// Runs the four loaders, which each read only Prefix1, ResScale_V2 and cttMgr, so their
        /// order does not matter as long as all of them finish before drawing.
        /// </summary>
        public void Init()
        {
            // Calling Init again builds new PicM_OnePic objects; ContentManager.Load returns its
            // cached asset for a name that is already loaded.
            Init_Button();
            Init_标题1();
            Init_标题2();
            Init_魔王魂Cast1();
            return;
        }
        private void Init_Button()
        {
            BtnPlay = new PicM_OnePic();
            // Each load path is Prefix1 followed by a fixed relative path, so Prefix1 must supply
            // any folder separator.
            BtnPlay._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Button/Play");
            BtnPlay._02Rec = new Rectangle(0, 0, BtnPlay._01Texture.Width, BtnPlay._01Texture.Height);
            BtnPlay._03Center = new Vector2(0, 0);
            // The buttons keep ResScale_V2 itself as their scale, with no extra factor.
            BtnPlay._04Scale = ResScale_V2;

            BtnClose = new PicM_OnePic();
            BtnClose._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Button/Close");
            BtnClose._02Rec = new Rectangle(0, 0, BtnClose._01Texture.Width, BtnClose._01Texture.Height);
            BtnClose._03Center = new Vector2(0, 0);
            BtnClose._04Scale = ResScale_V2;
            return;
        }
        private void Init_魔王魂Cast1()
        {
            魔王魂Cast1 = new PicM_OnePic();
            魔王魂Cast1._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Background/mowanghunCast1");
            魔王魂Cast1._02Rec = new Rectangle(0, 0, 魔王魂Cast1._01Texture.Width, 魔王魂Cast1._01Texture.Height);
            // Width / 2 is integer division, so an odd width puts the origin half a pixel left of
            // the true center; a width of 101 gives 50.
            魔王魂Cast1._03Center = new Vector2(魔王魂Cast1._01Texture.Width / 2, 魔王魂Cast1._01Texture.Height / 2);
            魔王魂Cast1._04Scale = ResScale_V2;
            return;
        }
        private void Init_标题1()
        {
            {
                标题字_TearsOfLuna_方正剪纸_白 = new PicM_OnePic();
                标题字_TearsOfLuna_方正剪纸_白._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Background/biaotizi_TearsOfLuna_fangzhengjianzhi_bai");
                标题字_TearsOfLuna_方正剪纸_白._02Rec = new Rectangle(0, 0, 标题字_TearsOfLuna_方正剪纸_白._01Texture.Width, 标题字_TearsOfLuna_方正剪纸_白._01Texture.Height);
                // All the lettering and character images are centered the same way, so a Draw
                // position marks the middle of the image, not its corner.
                标题字_TearsOfLuna_方正剪纸_白._03Center = new Vector2(标题字_TearsOfLuna_方正剪纸_白._01Texture.Width / 2, 标题字_TearsOfLuna_方正剪纸_白._01Texture.Height / 2);
                标题字_TearsOfLuna_方正剪纸_白._04Scale = ResScale_V2;

                标题字_TearsOfLuna_方正剪纸_黑 = new PicM_OnePic();
                标题字_TearsOfLuna_方正剪纸_黑._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Background/biaotizi_TearsOfLuna_fangzhengjianzhi_hei");
                标题字_TearsOfLuna_方正剪纸_黑._02Rec = new Rectangle(0, 0, 标题字_TearsOfLuna_方正剪纸_黑._01Texture.Width, 标题字_TearsOfLuna_方正剪纸_黑._01Texture.Height);
                标题字_TearsOfLuna_方正剪纸_黑._03Center = new Vector2(标题字_TearsOfLuna_方正剪纸_黑._01Texture.Width / 2, 标题字_TearsOfLuna_方正剪纸_黑._01Texture.Height / 2);
                标题字_TearsOfLuna_方正剪纸_黑._04Scale = ResScale_V2;

                标题字_TearsOfLuna_方正剪纸_黄 = new PicM_OnePic();
                标题字_TearsOfLuna_方正剪纸_黄._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Background/biaotizi_TearsOfLuna_fangzhengjianzhi_huang");
                标题字_TearsOfLuna_方正剪纸_黄._02Rec = new Rectangle(0, 0, 标题字_TearsOfLuna_方正剪纸_黄._01Texture.Width, 标题字_TearsOfLuna_方正剪纸_黄._01Texture.Height);
                标题字_TearsOfLuna_方正剪纸_黄._03Center = new Vector2(标题字_TearsOfLuna_方正剪纸_黄._01Texture.Width / 2, 标题字_TearsOfLuna_方正剪纸_黄._01Texture.Height / 2);
                标题字_TearsOfLuna_方正剪纸_黄._04Scale = ResScale_V2;

                标题字_Normal_白 = new PicM_OnePic();
                标题字_Normal_白._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Background/biaotizi_Normal_bai");
                标题字_Normal_白._02Rec = new Rectangle(0, 0, 标题字_Normal_白._01Texture.Width, 标题字_Normal_白._01Texture.Height);
                标题字_Normal_白._03Center = new Vector2(标题字_Normal_白._01Texture.Width / 2, 标题字_Normal_白._01Texture.Height / 2);
                // The difficulty labels are stored at half the resolution scale, so a ResScale_V2
                // of (2, 2) gives (1, 1).
                标题字_Normal_白._04Scale = 0.5f * ResScale_V2;

                标题字_Hard_白 = new PicM_OnePic();
                标题字_Hard_白._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Background/biaotizi_Hard_bai");
                标题字_Hard_白._02Rec = new Rectangle(0, 0, 标题字_Hard_白._01Texture.Width, 标题字_Hard_白._01Texture.Height);
                标题字_Hard_白._03Center = new Vector2(标题字_Hard_白._01Texture.Width / 2, 标题字_Hard_白._01Texture.Height / 2);
                标题字_Hard_白._04Scale = 0.5f * ResScale_V2;

                标题字_Lunatic_白 = new PicM_OnePic();
                标题字_Lunatic_白._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Background/biaotizi_Lunatic_bai");
                标题字_Lunatic_白._02Rec = new Rectangle(0, 0, 标题字_Lunatic_白._01Texture.Width, 标题字_Lunatic_白._01Texture.Height);
                标题字_Lunatic_白._03Center = new Vector2(标题字_Lunatic_白._01Texture.Width / 2, 标题字_Lunatic_白._01Texture.Height / 2);
                标题字_Lunatic_白._04Scale = 0.5f * ResScale_V2;

            }
            return;
        }
        private void Init_标题2()
        {
            {
                // These three single-character images use the full ResScale_V2, with no factor.
                月 = new PicM_OnePic();
                月._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Background/yue");
                月._02Rec = new Rectangle(0, 0, 月._01Texture.Width, 月._01Texture.Height);
                月._03Center = new Vector2(月._01Texture.Width / 2, 月._01Texture.Height / 2);
                月._04Scale = ResScale_V2;

                之 = new PicM_OnePic();
                之._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Background/zhi");
                之._02Rec = new Rectangle(0, 0, 之._01Texture.Width, 之._01Texture.Height);
                之._03Center = new Vector2(之._01Texture.Width / 2, 之._01Texture.Height / 2);
                之._04Scale = ResScale_V2;

                泪 = new PicM_OnePic();
                泪._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Background/lei");
                泪._02Rec = new Rectangle(0, 0, 泪._01Texture.Width, 泪._01Texture.Height);
                泪._03Center = new Vector2(泪._01Texture.Width / 2, 泪._01Texture.Height / 2);
                泪._04Scale = ResScale_V2;
            }
            return;
        }
        /// <summary>
        /// Draws the yellow lettering centered on _p at its stored scale, with no tint, no rotation
        /// and layer depth 0.
        /// </summary>
        public void Draw_标题字_月之泪_黄(SpriteBatch _sb, Vector2 _p)
        {
            _sb.Draw(
                标题字_TearsOfLuna_方正剪纸_黄._01Texture, _p,
                标题字_TearsOfLuna_方正剪纸_黄._02Rec, Color.White,
                0,
                标题字_TearsOfLuna_方正剪纸_黄._03Center, 标题字_TearsOfLuna_方正剪纸_黄._04Scale,
                SpriteEffects.None, 0);
            return;
        }
        /// <summary>
        /// The caller factor multiplies the stored Vector2 scale, so a ResScale_V2 of (1.5, 1.5)
        /// with _scale 2 gives (3, 3); with _scale 1 this matches the overload above.
        /// </summary>
        public void Draw_标题字_月之泪_黄(SpriteBatch _sb, Vector2 _p, float _scale)
        {
            _sb.Draw(
                标题字_TearsOfLuna_方正剪纸_黄._01Texture, _p,
                标题字_TearsOfLuna_方正剪纸_黄._02Rec, Color.White,
                0,
                标题字_TearsOfLuna_方正剪纸_黄._03Center, 标题字_TearsOfLuna_方正剪纸_黄._04Scale * _scale,
                SpriteEffects.None, 0);
            return;
        }
        /// <summary>
        /// Draws at the stored half scale with no caller factor; _c multiplies the texture's
        /// colors, and Color.White leaves them unchanged.
        /// </summary>
        public void Draw_标题字_Normal_白(SpriteBatch _sb, Vector2 _p, Color _c)
        {
            _sb.Draw(
                标题字_Normal_白._01Texture, _p,
                标题字_Normal_白._02Rec, _c,
                0,
                标题字_Normal_白._03Center, 标题字_Normal_白._04Scale,
                SpriteEffects.None, 0);
            return;
        }
        /// <summary>
        /// Works the same as the Normal label, using the Hard texture at its stored half scale.
        /// </summary>
        public void Draw_标题字_Hard_白(SpriteBatch _sb, Vector2 _p, Color _c)
        {
            _sb.Draw(
                标题字_Hard_白._01Texture, _p,
                标题字_Hard_白._02Rec, _c,
                0,
                标题字_Hard_白._03Center, 标题字_Hard_白._04Scale,
                SpriteEffects.None, 0);
            return;
        }
        /// <summary>
        /// Works the same as the Normal label, using the Lunatic texture.
        /// </summary>
        public void Draw_标题字_Lunatic_白(SpriteBatch _sb, Vector2 _p, Color _c)
        {
            _sb.Draw(
                标题字_Lunatic_白._01Texture, _p,
                标题字_Lunatic_白._02Rec, _c,
                0,
                标题字_Lunatic_白._03Center, 标题字_Lunatic_白._04Scale,
                SpriteEffects.None, 0);
            return;
        }
        /// <summary>
        /// The white lettering has only this scaled form, so pass 1 to draw it at its stored size.
        /// </summary>
        public void Draw_标题字_月之泪_白(SpriteBatch _sb, Vector2 _p, float _scale)
        {
            _sb.Draw(
                标题字_TearsOfLuna_方正剪纸_白._01Texture, _p,
                标题字_TearsOfLuna_方正剪纸_白._02Rec, Color.White,
                0,
                标题字_TearsOfLuna_方正剪纸_白._03Center, 标题字_TearsOfLuna_方正剪纸_白._04Scale * _scale,
                SpriteEffects.None, 0);
            return;
        }
        /// <summary>
        /// _scale multiplies the stored scale and _c tints the image, so each of the three
        /// characters can be given its own size and tint on every call.
        /// </summary>
        public void Draw_月(SpriteBatch _sb, Vector2 _p, float _scale, Color _c)
        {
            _sb.Draw(
                月._01Texture, _p,
                月._02Rec, _c,
                0,
                月._03Center, 月._04Scale * _scale,
                SpriteEffects.None, 0);
            return;
        }
        /// <summary>
        /// Works the same as Draw_月, using the 之 image.
        /// </summary>
        public void Draw_之(SpriteBatch _sb, Vector2 _p, float _scale, Color _c)
        {
            _sb.Draw(
                之._01Texture, _p,
                之._02Rec, _c,
                0,
                之._03Center, 之._04Scale * _scale,
                SpriteEffects.None, 0);
            return;
        }
        /// <summary>
        /// Works the same as Draw_月, using the 泪 image.
        /// </summary>
        public void Draw_泪(SpriteBatch _sb, Vector2 _p, float _scale, Color _c)
        {
            _sb.Draw(
                泪._01Texture, _p,
                泪._02Rec, _c,
                0,
                泪._03Center, 泪._04Scale * _scale,
                SpriteEffects.None, 0);
            return;
        }
        /// <summary>
        /// Draws the background picture centered on _p with no tint, at its stored scale times
        /// _scale.
        /// </summary>
        public void Draw_魔王魂Cast1(SpriteBatch _sb, Vector2 _p, float _scale)
        {
            _sb.Draw(
                魔王魂Cast1._01Texture, _p,
                魔王魂Cast1._02Rec, Color.White,
                0,
                魔王魂Cast1._03Center, 魔王魂Cast1._04Scale * _scale,
                SpriteEffects.None, 0);
            return;
        }
    }
}
