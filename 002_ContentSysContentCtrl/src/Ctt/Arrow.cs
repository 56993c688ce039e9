using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace ContentSys.ContentCtrl.Ctt
{
	/// <summary>
	/// The direction arrow of the menus and of the cover fire, one picture centred on its draw
	/// position (the same texture as Ctt2D's direction indicator of the magic circle).
	/// </summary>
	public class 箭头 : BaseContentMgr
	{
		public PicM_OnePic Pic;

		public 箭头 ( string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr )
			: base ( _Prefix1, _ResScale_V2, _cttMgr )
		{
			Pic = new PicM_OnePic();
			Pic._01Texture = _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Magic_Gear/20100811202917435" );
			Pic._02Rec = new Rectangle ( 0, 0, Pic._01Texture.Width, Pic._01Texture.Height );
			Pic._03Center = new Vector2 ( Pic._01Texture.Width / 2f, Pic._01Texture.Height / 2f );
			Pic._04Scale = 0.28f * ResScale_V2;
		}

		/// <summary>
		/// _ro in radians; _scale multiplies the base scale.
		/// </summary>
		public void Draw ( SpriteBatch _sb, Vector2 _p, float _ro, float _scale )
		{
			_sb.Draw ( Pic._01Texture, _p, Pic._02Rec, Color.White, _ro, Pic._03Center, Pic._04Scale * _scale, SpriteEffects.None, 0.0f );
		}
		public void Draw ( SpriteBatch _sb, Vector2 _p, float _ro, Vector2 _scale )
		{
			_sb.Draw ( Pic._01Texture, _p, Pic._02Rec, Color.White, _ro, Pic._03Center, Pic._04Scale * _scale, SpriteEffects.None, 0.0f );
		}
	}
}
