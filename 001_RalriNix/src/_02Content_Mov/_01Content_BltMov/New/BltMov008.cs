/*
 * Fires three chained bursts of two small red bullets from the enemy toward the player. Each
 * group's first bullet latches the enemy position and the player position, so both bullets of a
 * group fly the same line. A group's clock starts only once the previous group's last bullet
 * exists. When the enemy reaches zero HP or leaves the screen the clocks freeze, so no new bullets
 * start, but bullets already made keep being drawn.
 */
using Microsoft.Xna.Framework;




namespace RalriNix._02Content_Mov._01Content_BltMov.New
{
	public class BltMov008
	{
		internal void Init( float _bltRatio )
		{
			isOver = false;
			// spd is scaled in place, so it holds the product of every ratio passed to Init since
			// construction.
			spd *= _bltRatio;

			fTimesGrp0 = 0;
			fTimesGrp1 = 0;
			fTimesGrp2 = 0;

            bltGrp0 = new _04_PtpHlp_Blt.BltMov002_001Way[ 2 ];
            bltGrp1 = new _04_PtpHlp_Blt.BltMov002_001Way[ 2 ];
            bltGrp2 = new _04_PtpHlp_Blt.BltMov002_001Way[ 2 ];

			// 9999 marks a start or end point that has not been latched yet.
			bgPosGrp0 = new Vector2( 9999,9999 );
			bgPosGrp1 = new Vector2( 9999,9999 );
			bgPosGrp2 = new Vector2( 9999,9999 );
			bgPosGrp3 = new Vector2( 9999,9999 );
			bgPosGrp4 = new Vector2( 9999,9999 );
			bgPosGrp5 = new Vector2( 9999,9999 );

			endPosGrp0 = new Vector2( 9999,9999 );
			endPosGrp1 = new Vector2( 9999,9999 );
			endPosGrp2 = new Vector2( 9999,9999 );
			endPosGrp3 = new Vector2( 9999,9999 );
			endPosGrp4 = new Vector2( 9999,9999 );
			endPosGrp5 = new Vector2( 9999,9999 );
		}
		private bool isOver;
		internal void Draw( Vector2 _pos,  bool _isHp0, bool _isEnyOutScreen )
		{
			if ( _isHp0 ) isOver = true;
			if ( _isEnyOutScreen ) isOver = true;
			if ( isOver == false ) fTimesGrp0 += AldeRen.MovTimeHlp.TElps;
			// Bullet c of group 0 starts once fTimesGrp0 passes c·0.06: bullet 0 on the first
			// frame with the clock above 0, bullet 1 after 0.06. If isOver is set before the clock
			// moves, it stays at 0 and nothing fires.
			for( int c = 0; c < bltGrp0.Length; c ++ ) if ( fTimesGrp0 > c * IntervalGrp ) Draw_Grp0( c, _pos, _isHp0 );

			if ( bltGrp0[ bltGrp0.Length - 1 ] != null )
			{
				if ( isOver == false ) fTimesGrp1 += AldeRen.MovTimeHlp.TElps;
				// Groups 1 and 2 add IntervalBig, so their bullets start at 0.3 and 0.36 on their
				// own clocks.
				for( int c = 0; c < bltGrp1.Length; c ++ ) if ( fTimesGrp1 > ( c * IntervalGrp ) + IntervalBig ) Draw_Grp1( c, _pos, _isHp0 );
			}
			if ( bltGrp1[ bltGrp1.Length - 1 ] != null )
			{
				if ( isOver == false ) fTimesGrp2 += AldeRen.MovTimeHlp.TElps;
				for( int c = 0; c < bltGrp2.Length; c ++ ) if ( fTimesGrp2 > ( c * IntervalGrp ) + IntervalBig ) Draw_Grp2( c, _pos, _isHp0 );
			}
		}
		internal void Draw( Vector2 _pos )
		{
		}


		private void Draw_Grp0( int _count, Vector2 _enyPos,  bool _isHp0 )
		{
			// The call that creates a bullet does not draw it; drawing starts on the following
			// call.
			if ( bltGrp0[ _count ] == null )
			{
				// Only bullet 0 latches the target and origin. Bullet 1 reuses them, so it starts
				// from the enemy's earlier position even if the enemy has moved since.
				if ( _count == 0 && endPosGrp0.X == 9999 && endPosGrp0.Y == 9999 ) endPosGrp0 = Game1.Braver.PReal;
				if ( _count == 0 && bgPosGrp0.X == 9999 && bgPosGrp0.Y == 9999 ) bgPosGrp0 = _enyPos;
				
				bltGrp0[ _count ] = new _04_PtpHlp_Blt.BltMov002_001Way( bgPosGrp0, endPosGrp0, spd );
			}
			else
			{
				bltGrp0[ _count ].Draw( Game1.Ctt.cShot.Pic_BltSmallRed );
			}
		}
		private void Draw_Grp1( int _count, Vector2 _enyPos,  bool _isHp0 )
		{
			if ( bltGrp1[ _count ] == null )
			{
				if ( _count == 0 && endPosGrp1.X == 9999 && endPosGrp1.Y == 9999 ) endPosGrp1 = Game1.Braver.PReal;
				if ( _count == 0 && bgPosGrp1.X == 9999 && bgPosGrp1.Y == 9999 ) bgPosGrp1 = _enyPos;

				bltGrp1[ _count ] = new _04_PtpHlp_Blt.BltMov002_001Way( bgPosGrp1, endPosGrp1, spd );
			}
			else
			{
				bltGrp1[ _count ].Draw( Game1.Ctt.cShot.Pic_BltSmallRed );
			}
		}
		private void Draw_Grp2( int _count, Vector2 _enyPos, bool _isHp0 )
		{
			if ( bltGrp2[ _count ] == null )
			{
				if ( _count == 0 && endPosGrp2.X == 9999 && endPosGrp2.Y == 9999 ) endPosGrp2 = Game1.Braver.PReal;
				if ( _count == 0 && bgPosGrp2.X == 9999 && bgPosGrp2.Y == 9999 ) bgPosGrp2 = _enyPos;

				bltGrp2[ _count ] = new _04_PtpHlp_Blt.BltMov002_001Way( bgPosGrp2, endPosGrp2, spd );
			}
			else
			{
				bltGrp2[ _count ].Draw( Game1.Ctt.cShot.Pic_BltSmallRed );
			}
		}



		private float fTimesGrp0;
		private float fTimesGrp1;
		private float fTimesGrp2;

		private const float IntervalGrp = 0.06f;
		private const float IntervalBig = 0.3f;

        private _04_PtpHlp_Blt.BltMov002_001Way[] bltGrp0;
        private _04_PtpHlp_Blt.BltMov002_001Way[] bltGrp1;
        private _04_PtpHlp_Blt.BltMov002_001Way[] bltGrp2;

		private Vector2 bgPosGrp0;
		private Vector2 bgPosGrp1;
		private Vector2 bgPosGrp2;
		private Vector2 bgPosGrp3;
		private Vector2 bgPosGrp4;
		private Vector2 bgPosGrp5;

		private Vector2 endPosGrp0;
		private Vector2 endPosGrp1;
		private Vector2 endPosGrp2;
		private Vector2 endPosGrp3;
		private Vector2 endPosGrp4;
		private Vector2 endPosGrp5;


		private float spd = 200 * AldeRen.Res.W;
	}
}
