/*
 * Loads seven magic-effect textures into a list behind a leading null slot and draws them by fixed
 * list index. Each entry is a full-texture picture centered on its midpoint. The draw methods
 * differ in which of rotation, tint, origin and scale the caller supplies and which come from the
 * stored values. The constructor's load order fixes which texture each draw method reaches, so the
 * two must change together.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ContentSys.ContentCtrl.Ctt
{
	public class Magic: BaseContentMgr
	{
		/// <summary>
		/// Index 0 is null. Indices 1 to 7 hold, in order, TEX_Magic/08, 12, 01, 27481859,
		/// 27599954, 44455162 and 44455162_2.
		/// </summary>
		List<PicM_OnePic> list;

		public Magic ( string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr ) : base ( _Prefix1, _ResScale_V2, _cttMgr )
		{
			list = new List<PicM_OnePic>();

			// This placeholder makes the first loaded texture land at index 1. Removing it would
			// move every draw method onto the wrong texture and make index 7 out of range.
			list.Add( null );
			{
				PicM_OnePic b = new PicM_OnePic();
				b._01Texture = _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Magic/08" );
				b._02Rec = new Rectangle ( 0, 0, b._01Texture.Width, b._01Texture.Height );
				b._03Center = new Vector2 ( b._01Texture.Width / 2f, b._01Texture.Height / 2f );
				// Only the two Draw_Magic2_02 overloads without a scale parameter read this stored
				// scale; every other draw method uses the caller's scale.
				b._04Scale = 1 * ResScale_V2;

				list.Add( b );
			}
			{
				PicM_OnePic b = new PicM_OnePic();
				b._01Texture = _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Magic/12" );
				b._02Rec = new Rectangle ( 0, 0, b._01Texture.Width, b._01Texture.Height );
				b._03Center = new Vector2 ( b._01Texture.Width / 2f, b._01Texture.Height / 2f );
				b._04Scale = 1 * ResScale_V2;

				list.Add( b );
			}
			{
				PicM_OnePic b = new PicM_OnePic();
				b._01Texture = _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Magic/01" );
				b._02Rec = new Rectangle ( 0, 0, b._01Texture.Width, b._01Texture.Height );
				b._03Center = new Vector2 ( b._01Texture.Width / 2f, b._01Texture.Height / 2f );
				b._04Scale = 1 * ResScale_V2;

				list.Add( b );
			}
			{
				PicM_OnePic b = new PicM_OnePic();
				b._01Texture = _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Magic/27481859" );
				b._02Rec = new Rectangle ( 0, 0, b._01Texture.Width, b._01Texture.Height );
				b._03Center = new Vector2 ( b._01Texture.Width / 2f, b._01Texture.Height / 2f );
				b._04Scale = 1 * ResScale_V2;

				list.Add( b );
			}
			{
				PicM_OnePic b = new PicM_OnePic();
				b._01Texture = _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Magic/27599954" );
				b._02Rec = new Rectangle ( 0, 0, b._01Texture.Width, b._01Texture.Height );
				b._03Center = new Vector2 ( b._01Texture.Width / 2f, b._01Texture.Height / 2f );
				b._04Scale = 1 * ResScale_V2;

				list.Add( b );
			}
			{
				PicM_OnePic b = new PicM_OnePic();
				b._01Texture = _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Magic/44455162" );
				b._02Rec = new Rectangle ( 0, 0, b._01Texture.Width, b._01Texture.Height );
				b._03Center = new Vector2 ( b._01Texture.Width / 2f, b._01Texture.Height / 2f );
				b._04Scale = 1 * ResScale_V2;

				list.Add( b );
			}
			{
				PicM_OnePic b = new PicM_OnePic();
				b._01Texture = _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Magic/44455162_2" );
				b._02Rec = new Rectangle ( 0, 0, b._01Texture.Width, b._01Texture.Height );
				b._03Center = new Vector2 ( b._01Texture.Width / 2f, b._01Texture.Height / 2f );
				b._04Scale = 1 * ResScale_V2;

				list.Add( b );
			}
			
		}
		/// <summary>
		/// Draws list[1], loaded from TEX_Magic/08, with no rotation, a white tint and the stored
		/// center and scale.
		/// </summary>
		public void Draw_Magic2_02( Vector2 _p, SpriteBatch _sb )
		{
			_sb.Draw ( list[ 1 ]._01Texture, _p, list[1]._02Rec, Color.White, 0.0f , list[1]._03Center, list[1]._04Scale, SpriteEffects.None, 0.0f );
		}
		/// <summary>
		/// Here _og is the rotation in radians, applied about the stored center.
		/// </summary>
		public void Draw_Magic2_02( Vector2 _p, SpriteBatch _sb, float _og )
		{
			_sb.Draw ( list[ 1 ]._01Texture, _p, list[1]._02Rec, Color.White, _og , list[1]._03Center, list[1]._04Scale, SpriteEffects.None, 0.0f );
		}
		/// <summary>
		/// The caller's tint and uniform scale replace the stored ones. For example, _scale 0.5
		/// halves the sprite on both axes regardless of ResScale_V2.
		/// </summary>
		public void Draw_Magic2_02( Vector2 _p, SpriteBatch _sb, float _og, Color _c, float _scale )
		{
			_sb.Draw ( list[ 1 ]._01Texture, _p, list[1]._02Rec, _c, _og, list[1]._03Center, _scale, SpriteEffects.None, 0.0f );
		}
		/// <summary>
		/// Here _og is the origin in source-rectangle pixels, not an angle, and rotation is fixed
		/// at 0. Passing the texture midpoint reproduces the stored center.
		/// </summary>
		public void Draw_Magic2_02( Vector2 _p, SpriteBatch _sb, Vector2 _og, Color _c, Vector2 _scale )
		{
			_sb.Draw ( list[ 1 ]._01Texture, _p, list[1]._02Rec, _c, 0, _og, _scale, SpriteEffects.None, 0.0f );
		}

		/// <summary>
		/// Draws list[2], loaded from TEX_Magic/12, with the caller's rotation, tint and uniform
		/// scale.
		/// </summary>
		public void Draw_Magic2_03( Vector2 _p, SpriteBatch _sb, float _og, Color _c, float _scale )
		{
			_sb.Draw ( list[ 2 ]._01Texture, _p, list[2]._02Rec, _c, _og, list[2]._03Center, _scale, SpriteEffects.None, 0.0f );
		}

		/// <summary>
		/// list[3] is TEX_Magic/01. The Vector2 scale allows a different stretch per axis, such as
		/// (2, 0.5).
		/// </summary>
		public void Draw_Magic3_01( Vector2 _p, SpriteBatch _sb, Color _c, float _ro, Vector2 _scale )
		{
			_sb.Draw ( list[ 3 ]._01Texture, _p, list[3]._02Rec, _c, _ro, list[3]._03Center, _scale, SpriteEffects.None, 0.0f );
		}

		/// <summary>
		/// This method and the three below draw indices 4 to 7, in the order the constructor loaded
		/// their textures, each with the caller's tint, rotation and per-axis scale.
		/// </summary>
		public void Draw_Magic4_27481859( Vector2 _p, SpriteBatch _sb, Color _c, float _ro, Vector2 _scale )
		{
			_sb.Draw ( list[ 4 ]._01Texture, _p, list[4]._02Rec, _c, _ro, list[4]._03Center, _scale, SpriteEffects.None, 0.0f );
		}
		public void Draw_Magic4_27599954( Vector2 _p, SpriteBatch _sb, Color _c, float _ro, Vector2 _scale )
		{
			_sb.Draw ( list[ 5 ]._01Texture, _p, list[5]._02Rec, _c, _ro, list[5]._03Center, _scale, SpriteEffects.None, 0.0f );
		}
		public void Draw_Magic4_44455162( Vector2 _p, SpriteBatch _sb, Color _c, float _ro, Vector2 _scale )
		{
			_sb.Draw ( list[ 6 ]._01Texture, _p, list[6]._02Rec, _c, _ro, list[6]._03Center, _scale, SpriteEffects.None, 0.0f );
		}
		public void Draw_Magic4_44455162_2( Vector2 _p, SpriteBatch _sb, Color _c, float _ro, Vector2 _scale )
		{
			_sb.Draw ( list[ 7 ]._01Texture, _p, list[7]._02Rec, _c, _ro, list[7]._03Center, _scale, SpriteEffects.None, 0.0f );
		}
	}
}
