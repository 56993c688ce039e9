/*
 * Loads 24 numbered frames from the Braver2 character folder into three frame sets of eight:
 * 01–08, 09–16 and 17–24. All three sets get the same per-axis scale. Each block creates its set,
 * appends its frames in file-number order, sets _04Scale and then calls BuildOthers. The class has
 * no draw method of its own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ContentSys.ContentCtrl.Ctt
{
	/// <summary>
	/// Frame files are split by number alone, so moving a frame to another set means editing the
	/// paths in that set's block.
	/// </summary>
	public class Braver2 : BaseContentMgr
	{
		public PicM_PicsFrms PicN;
		public PicM_PicsFrms PicL;
		public PicM_PicsFrms PicR;
		/// <summary>
		/// This base scale is shared by all three sets, so changing it resizes every set. Each set
		/// keeps 0.205 of the width but 0.17 of the height; with ResScale_V2 (2, 1) the final scale
		/// is (0.41, 0.17).
		/// </summary>
		Vector2 scale = new Vector2(0.205f, 0.17f);

		/// <summary>
		/// Each block sets its scale and calls BuildOthers only after its eight frames are added,
		/// so anything BuildOthers derives from them sees the final values. ContentManager.Load
		/// throws when an asset is missing, so one absent file fails the whole constructor.
		/// </summary>
		public Braver2 ( string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr )
			: base ( _Prefix1, _ResScale_V2, _cttMgr )
		{
			{
				// Frames 01 to 08 are added in order; the order of the Add calls is the frame
				// order in the set.
				PicN = new PicM_PicsFrms ();

				//  pics
				PicN._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/01" ) );
				PicN._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/02" ) );
				PicN._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/03" ) );
				PicN._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/04" ) );
				PicN._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/05" ) );
				PicN._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/06" ) );
				PicN._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/07" ) );
				PicN._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/08" ) );

				//  others
				PicN._04Scale = scale * ResScale_V2;

				//	Build
				PicN.BuildOthers ();
			}

			{
				// This set holds frames 09 to 16 and is built the same way as PicN.
				PicL = new PicM_PicsFrms ();

				//  pics
				PicL._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/09" ) );
				PicL._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/10" ) );
				PicL._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/11" ) );
				PicL._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/12" ) );
				PicL._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/13" ) );
				PicL._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/14" ) );
				PicL._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/15" ) );
				PicL._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/16" ) );
				
				//  others
				PicL._04Scale = scale * ResScale_V2;

				//	Build
				PicL.BuildOthers ();
			}

			{
				//  Right Run
				PicR = new PicM_PicsFrms ();

				//  pics
				PicR._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/17" ) );
				// Together with the line above, frames 17 to 24 continue straight on from PicL's
				// last frame, 16.
				PicR._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/18" ) );
				PicR._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/19" ) );
				PicR._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/20" ) );
				PicR._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/21" ) );
				PicR._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/22" ) );
				PicR._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/23" ) );
				PicR._01Texture.Add ( _cttMgr.Load<Texture2D> ( Prefix1 + "TEX_Character/Braver2/24" ) );

				//  others
				PicR._04Scale = scale * ResScale_V2;

				//	Build
				PicR.BuildOthers ();
			}

		}
	}
}
