/*
 * Wraps a Blt.P2_Blt02_1.Blt1_LToRs bullet set, arranged as an array of groups that each hold an
 * array m of bullets, in the BltBase lifecycle. Draw passes the enemy position through while the
 * bullet counter runs. It collects nearby bullets into storm.StormPos once on defeat and into
 * storm.BombPos when a bomb defense field starts, and latches IsOver when either counter reaches
 * its limit. While the enemy lives, the last bullet of the last group is checked with IsLastChk.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P2_Blt02_1
{
  /// <summary>
  /// P2,?,1,?
  /// </summary>
  public class Blt1_LToRs : BltBase, IBlt
  {
    /// <summary>
    /// sam:P2,?,1
    /// </summary>
    public Blt.P2_Blt02_1.Blt1_LToRs blt;
    /// <summary>
    /// int:for temp
    /// </summary>
    int tmpX;
    /// <summary>
    /// int:for temp
    /// </summary>
    int tmpY;

    /// <summary>
    /// P2,?,1
    /// </summary>
    /// <param name="_spdX">X???</param>
    /// <param name="_spdY">X???</param>
    public Blt1_LToRs( float _spdX, float _spdY )
    {
      // Both speeds are passed straight to the wrapped bullet set.
      blt = new Blt.P2_Blt02_1.Blt1_LToRs( _spdX, _spdY );
    }//cls construct

    #region IBlt?
    /// <summary>
    /// ???
    /// </summary>
    public void Init()
    {
      BaseInit();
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
    private void Draw_Hp0_StormColl( Vector2 _pos, float _dist, List<Vector2> _listP )
    {
      if( blt == null ) return;
      if( blt.list == null ) return;

      // Every bullet of every group is scanned, and each group's m is measured separately, so
      // group sizes may differ.
      for( int i = 0; i < blt.list.Length; i++ )
        for( int j = 0; j < blt.list[ i ].m.Length; j++ )
          if( blt.list[ i ].m[ j ].p.X != 9999f )
          {
            distX = MathHelper.Distance( blt.list[ i ].m[ j ].p.X, _pos.X );
            distY = MathHelper.Distance( blt.list[ i ].m[ j ].p.Y, _pos.Y );
            // The IsStorm flag lets each bullet enter the defeat or bomb list at most once.
            if( !blt.list[ i ].m[ j ].IsStorm && IsOutScr.IsInStorm( distX, distY, _dist ) )
            {
              _listP.Add( blt.list[ i ].m[ j ].p );
              blt.list[ i ].m[ j ].IsStorm = true;
            }
          }

    }//mth

    /// <summary>
    /// ?HP?0
    /// </summary>
    private void Draw_NoHp0_IsLastOutScreen()
    {
      if( blt == null ) return;
      if( blt.list == null ) return;

      // The last group and its last bullet are chosen: with three groups and five bullets in the
      // last, that is list[2].m[4]. The check waits while that bullet is null or its X is 9999f.
      tmpX = blt.list.Length - 1;
      tmpY = blt.list[ tmpX ].m.Length - 1;
      if( blt.list[ tmpX ].m[ tmpY ] == null ) return;
      if( blt.list[ tmpX ].m[ tmpY ].p.X == 9999f ) return;

      IsLastChk( blt.list[ tmpX ].m[ tmpY ].p );
    }//mth
  }//cls
}//ns
