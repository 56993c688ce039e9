/*
 * Loads three gem textures, each centered on its own midpoint with its own scale, and offers a
 * draw helper for each. Gem1 and Gem3 draw unrotated and have two overloads that differ only in
 * argument order. Gem2 takes a rotation angle from the caller.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ContentSys.ContentCtrl.Ctt
{
	public class Gem : BaseContentMgr
	{
		public PicM_OnePic Pic_Gem1;
		public PicM_OnePic Pic_Gem2;
		public PicM_OnePic Pic_Gem3;

		public Gem ( string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr )
			: base ( _Prefix1, _ResScale_V2, _cttMgr )
		{
			{
				Pic_Gem1 = new PicM_OnePic();
				Pic_Gem1._01Texture = _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Gem/Gem1" );

				// The source rectangle covers the whole texture and the origin sits at its
				// midpoint, so the drawn position is the gem's center.
				Pic_Gem1._02Rec = new Rectangle ( 0, 0, Pic_Gem1._01Texture.Width, Pic_Gem1._01Texture.Height );
				Pic_Gem1._03Center = new Vector2 ( Pic_Gem1._01Texture.Width / 2f, Pic_Gem1._01Texture.Height / 2f );
				// Gem1 is drawn smaller than the others: with ResScale_V2 (1, 1) it is (0.7, 0.7),
				// against (1, 1) for Gem2 and Gem3.
				Pic_Gem1._04Scale = 0.7f * ResScale_V2;
			}
			{
				Pic_Gem2 = new PicM_OnePic();
				Pic_Gem2._01Texture = _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Gem/Gem2" );

				Pic_Gem2._02Rec = new Rectangle ( 0, 0, Pic_Gem2._01Texture.Width, Pic_Gem2._01Texture.Height );
				Pic_Gem2._03Center = new Vector2 ( Pic_Gem2._01Texture.Width / 2f, Pic_Gem2._01Texture.Height / 2f );
				Pic_Gem2._04Scale = 1 * ResScale_V2;
			}
			{
				Pic_Gem3 = new PicM_OnePic();
				Pic_Gem3._01Texture = _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Gem/Gem3" );

				Pic_Gem3._02Rec = new Rectangle ( 0, 0, Pic_Gem3._01Texture.Width, Pic_Gem3._01Texture.Height );
				Pic_Gem3._03Center = new Vector2 ( Pic_Gem3._01Texture.Width / 2f, Pic_Gem3._01Texture.Height / 2f );
				Pic_Gem3._04Scale = 1 * ResScale_V2;
			}
		}

		public void DrawGem1 ( SpriteBatch _sb, Vector2 _pos )
		{
			_sb.Draw ( Pic_Gem1._01Texture, _pos, Pic_Gem1._02Rec, Color.White, 0.0f , Pic_Gem1._03Center, Pic_Gem1._04Scale, SpriteEffects.None, 0.0f );
		}
		/// <summary>
		/// This gives the same result as the overload above; only the parameter order differs, so
		/// either call form works.
		/// </summary>
		public void DrawGem1 ( Vector2 _pos, SpriteBatch _sb )
		{
			_sb.Draw ( Pic_Gem1._01Texture, _pos, Pic_Gem1._02Rec, Color.White, 0.0f , Pic_Gem1._03Center, Pic_Gem1._04Scale, SpriteEffects.None, 0.0f );
		}

		public void DrawGem2 ( SpriteBatch _sb, Vector2 _p, float _ro )
		{
			// _ro is in radians and turns the gem about its center, because the origin is the
			// texture midpoint.
			_sb.Draw ( Pic_Gem2._01Texture, _p, Pic_Gem2._02Rec, Color.White, _ro, Pic_Gem2._03Center, Pic_Gem2._04Scale, SpriteEffects.None, 0.0f );
		}

		public void DrawGem3 ( SpriteBatch _sb, Vector2 _pos )
		{
			_sb.Draw ( Pic_Gem3._01Texture, _pos, Pic_Gem3._02Rec, Color.White, 0.0f , Pic_Gem3._03Center, Pic_Gem3._04Scale, SpriteEffects.None, 0.0f );
		}
		/// <summary>
		/// This overload differs from the one above only in argument order.
		/// </summary>
		public void DrawGem3 ( Vector2 _pos, SpriteBatch _sb )
		{
			_sb.Draw ( Pic_Gem3._01Texture, _pos, Pic_Gem3._02Rec, Color.White, 0.0f , Pic_Gem3._03Center, Pic_Gem3._04Scale, SpriteEffects.None, 0.0f );
		}
	}

}
