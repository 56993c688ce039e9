/*
 * Loads one Braver4 texture and cuts a single 22x69 region from it. It draws that region with one
 * of two tints, which differ only in alpha and are chosen by a y value from the caller.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ContentSys.ContentCtrl.Ctt
{
	public class Braver4 : BaseContentMgr
	{
		Texture2D tex;
		public PicM_OnePic BraverBlt;
		public Vector2 v2CenterBraverBlt2 = new Vector2(44.5f, 17);
		Color cBraverBlt1 = new Color(255, 255, 255, 10);
		Color cBraverBlt2 = new Color(255, 255, 255, 36);

		public Braver4 ( string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr)
			: base ( _Prefix1, _ResScale_V2, _cttMgr )
		{
			tex = _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver4" );
			BraverBlt = new PicM_OnePic();
			BraverBlt._01Texture = tex;
			BraverBlt._02Rec = new Rectangle ( 189, 1, 22, 69 );
			// The origin is half the source rectangle: 22/2 = 11 and 69/2 = 34.5. So _p is the
			// region's center, and the 2x scale grows the sprite around it.
			BraverBlt._03Center = new Vector2 ( 11, 34.5f );
			BraverBlt._04Scale = 2.00f * ResScale_V2;
		}

		public void DrawBraverBlt ( SpriteBatch _sb, Vector2 _p, float _y )
		{
			// Values under 61 pick cBraverBlt1 (alpha 10); 61 and above pick cBraverBlt2 (alpha
			// 36). For example, _y = 60.9 gives alpha 10.
			if ( _y < 61 )
			{
				_sb.Draw ( BraverBlt._01Texture, _p, BraverBlt._02Rec, cBraverBlt1, 0.0f , BraverBlt._03Center, BraverBlt._04Scale, SpriteEffects.None, 0.0f );
			}
			else 
			{
				_sb.Draw ( BraverBlt._01Texture, _p, BraverBlt._02Rec, cBraverBlt2, 0.0f , BraverBlt._03Center, BraverBlt._04Scale, SpriteEffects.None, 0.0f );
			}
		}
	}

}
