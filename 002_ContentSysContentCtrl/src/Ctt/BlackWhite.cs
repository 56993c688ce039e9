/*
 * Loads a black and a white background texture through the content manager and draws either one
 * centered on a given point at five times the resolution scale. The constructor fills both picture
 * records, so both draw methods can be called as soon as the object exists.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ContentSys.ContentCtrl.Ctt
{
	public class BlackWhite : BaseContentMgr
	{
		public PicM_OnePic picBlack;
		public PicM_OnePic picWhite;

		public BlackWhite ( string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr )
			: base ( _Prefix1, _ResScale_V2, _cttMgr )
		{
			InitBlack();
			InitWhite();
		}

		void InitBlack()
		{
			picBlack = new PicM_OnePic();
			picBlack._01Texture = cttMgr.Load<Texture2D> ( Prefix1 + "TEX_BG/Black" );

			picBlack._02Rec = new Rectangle ( 0, 0, picBlack._01Texture.Width, picBlack._01Texture.Height );
			// The origin is half the texture size, so _p marks the sprite's middle; a 64x32
			// texture, for example, gets origin (32, 16).
			picBlack._03Center = new Vector2 ( picBlack._01Texture.Width / 2f, picBlack._01Texture.Height / 2f );
			// The scale is applied per axis: a ResScale_V2 of (0.5, 0.75) yields (2.5, 3.75).
			picBlack._04Scale = 5f * ResScale_V2;
		}

		void InitWhite()
		{
			picWhite = new PicM_OnePic();
			picWhite._01Texture = cttMgr.Load<Texture2D> ( Prefix1 + "TEX_BG/White" );

			picWhite._02Rec = new Rectangle ( 0, 0, picWhite._01Texture.Width, picWhite._01Texture.Height );
			picWhite._03Center = new Vector2 ( picWhite._01Texture.Width / 2f, picWhite._01Texture.Height / 2f );
			picWhite._04Scale = 5f * ResScale_V2;
		}

		public void Draw_Black ( Vector2 _p, SpriteBatch _sb )
		{
			// A Color.White tint leaves the texture's colors unchanged. Rotation and layer depth
			// are both 0.
			_sb.Draw ( picBlack._01Texture, _p, picBlack._02Rec, Color.White, 0.0f , picBlack._03Center, picBlack._04Scale, SpriteEffects.None, 0.0f );
		}
		public void Draw_White ( Vector2 _p, SpriteBatch _sb )
		{
			_sb.Draw ( picWhite._01Texture, _p, picWhite._02Rec, Color.White, 0.0f , picWhite._03Center, picWhite._04Scale, SpriteEffects.None, 0.0f );
		}
	}
}
