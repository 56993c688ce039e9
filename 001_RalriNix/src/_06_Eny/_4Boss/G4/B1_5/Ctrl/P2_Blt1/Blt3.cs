/*
 * Wraps a Blt.P2_Blt1.Blt3 bullet set made of one two-dimensional grid, Pos1, and two
 * three-dimensional grids, Pos2_L and Pos2_R, each paired with IsStorm flags indexed the same way.
 * Draw follows the BltBase lifecycle: bullets are drawn while the bullet counter runs, and a
 * defeat gathers nearby cells from all three grids into storm.StormPos once. A starting bomb
 * defense field gathers cells near the player into storm.BombPos, and IsOver latches when either
 * counter reaches its limit. While the enemy lives, the last cell of Pos1 goes to IsLastChk.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P2_Blt1
{
  /// <summary>
  /// P2,1,3
  /// </summary>
  public class Blt3 : BltBase, IBlt
  {
    /// <summary>
    /// Created once with the controller; Init resets it in place rather than replacing it.
    /// </summary>
    public Blt.P2_Blt1.Blt3 blt = new Blt.P2_Blt1.Blt3();

    /// <summary>
    /// ?0,1
    /// </summary>
    private int tmp1;
    /// <summary>
    /// ?0,1
    /// </summary>
    private int tmp2;

    /// <summary>
    /// P2,1,3
    /// </summary>
    public Blt3()
    {
    }//cls construct

    #region IBlt?

    /// <summary>
    /// ???
    /// </summary>
    public void Init()
    {
      // Base state is reset before the bullet set, matching the order used by the sibling
      // controllers.
      base.BaseInit();
      blt.Init();
    }//mth

    /// <summary>
    /// ??
    /// </summary>
    /// <param name="_enyPos">???</param>
    /// <param name="_isHp0">??HP?0</param>
    public void Draw( Vector2 _enyPos, bool _isHp0 )
    {
      if( IsOver ) return;

      #region HP?0 or ?0
      if( _isHp0 )
      {

        //??P???
        if( !storm.IsLoadPos )
        {
          // Runs on the first defeated frame only; IsLoadPos stops the scan from repeating, and
          // breakFA takes the gathered list.
          Draw_Hp0_StormColl( _enyPos, Game1.Storm_Big, storm.StormPos );
          breakFA.ListPos = storm.StormPos;
          storm.IsLoadPos = true;
        }
        else
        {
          if( isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt )
          {
            storm.Draw();
            breakFA.Draw();
          }//if
        }//if

        //???
        if( isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt )
        {
          isHp0_BltDeadCount += MovTimeHlp.TElps;
        }

        // The storm counter stops at its limit, which also ends the storm and break effects drawn
        // above.
        if( isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt )
        {
          isHp0_StormDeadCount += MovTimeHlp.TElps;
        }
      }
      else
      {
        Draw_NoHp0_IsLastOutScreen();
      }
      #endregion

      //??
      if( MovTimeHlp.IsBeginDefenseField( Game1.Braver.Bomb.IsBegin, Cfg.eBombType ) ) 
        Draw_Hp0_StormColl( Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos );

      //??
      if( isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt ) blt.Draw( _enyPos, _isHp0 );

      #region ??
      if( isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt ) IsOver = true;
      if( isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt ) IsOver = true;
      #endregion

    }//mth

    #endregion

    /// <summary>
    /// ???
    /// </summary>
    /// <param name="_pos">?</param>
    /// <param name="_listP">?List</param>
    /// <param name="_dist">?</param>
    private void Draw_Hp0_StormColl( Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP )
    {
      // Pos1 is scanned before the Pos2 grids, so within one call its cells are appended to the
      // list first.
      Draw_Hp0_StormColl1( _pos, _dist, _listP );
      Draw_Hp0_StormColl2( _pos, _dist, _listP );

    }//mth

    /// <summary>
    /// ???1
    /// </summary>
    /// <param name="_pos">?</param>
    /// <param name="_listP">?List</param>
    /// <param name="_dist">?</param>
    private void Draw_Hp0_StormColl1( Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP )
    {
      if( blt == null ) return;
      if( blt.Pos1 == null ) return;

      // Each live cell within range and not yet flagged is added to the storm list and flagged so
      // the bullet class can handle it.
      for( int i = 0; i < blt.Pos1.GetLength( 0 ); i++ )
        for( int j = 0; j < blt.Pos1.GetLength( 1 ); j++ )
        {
          _ = blt.Pos1[ i, j ];
          if( blt.Pos1[ i, j ].X == 9999f ) continue;

          distX = MathHelper.Distance( blt.Pos1[ i, j ].X, _pos.X );
          distY = MathHelper.Distance( blt.Pos1[ i, j ].Y, _pos.Y );
          if( !blt.IsStorm1[ i, j ] && IsOutScr.IsInStorm( distX, distY, _dist ) )
          {
            _listP.Add( blt.Pos1[ i, j ] );
            blt.IsStorm1[ i, j ] = true;
          }
        }//for

    }//mth

    /// <summary>
    /// ???2
    /// </summary>
    /// <param name="_pos">?</param>
    /// <param name="_listP">?List</param>
    /// <param name="_dist">?</param>
    private void Draw_Hp0_StormColl2( Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP )
    {
      if( blt == null ) return;
      if( blt.Pos2_L == null ) return;

      // Pos2_R and IsStormR are indexed with Pos2_L's bounds, so all four grids are expected to
      // share a shape.
      for( int i = 0; i < blt.Pos2_L.GetLength( 0 ); i++ )
        for( int j = 0; j < blt.Pos2_L.GetLength( 1 ); j++ )
          for( int k = 0; k < blt.Pos2_L.GetLength( 2 ); k++ )
          {
            _ = blt.Pos2_L[ i, j, k ];
            // The left and right cells at the same index are tested independently, each skipped
            // only when its own X is 9999f.
            if( blt.Pos2_L[ i, j, k ].X != 9999f )
            {
              distX = MathHelper.Distance( blt.Pos2_L[ i, j, k ].X, _pos.X );
              distY = MathHelper.Distance( blt.Pos2_L[ i, j, k ].Y, _pos.Y );
              // Setting the flag means the cell cannot be added again by a later defeat or bomb
              // scan.
              if( !blt.IsStormL[ i, j, k ] && IsOutScr.IsInStorm( distX, distY, _dist ) )
              {
                _listP.Add( blt.Pos2_L[ i, j, k ] );
                blt.IsStormL[ i, j, k ] = true;
              }
            }

            if( blt.Pos2_R[ i, j, k ].X != 9999f )
            {
              distX = MathHelper.Distance( blt.Pos2_R[ i, j, k ].X, _pos.X );
              distY = MathHelper.Distance( blt.Pos2_R[ i, j, k ].Y, _pos.Y );
              if( !blt.IsStormR[ i, j, k ] && IsOutScr.IsInStorm( distX, distY, _dist ) )
              {
                _listP.Add( blt.Pos2_R[ i, j, k ] );
                blt.IsStormR[ i, j, k ] = true;
              }
            }
          }//for

    }//mth

    /// <summary>
    /// ?HP?0
    /// </summary>
    private void Draw_NoHp0_IsLastOutScreen()
    {
      if( blt.Pos1 == null ) return;

      // The last row and column select the final cell; a 4 by 6 grid gives Pos1[3, 5].
      tmp1 = blt.Pos1.GetLength( 0 ) - 1;
      tmp2 = blt.Pos1.GetLength( 1 ) - 1;

      V2Temp = blt.Pos1[ tmp1, tmp2 ];
      _ = V2Temp;
      // The off-screen check runs only when that final cell's X is not 9999f.
      if( V2Temp.X != 9999f ) IsLastChk( V2Temp );

    }//mth

  }//cls
}//ns
