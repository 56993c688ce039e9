/*
 * Runs a boss bullet pattern of four BltMov012_1 emitters, placed at fixed offsets around the
 * enemy and drawn together every frame. Draw follows the same lifecycle as the other controllers.
 * Bullets are drawn until the bullet counter expires, a defeat gathers nearby bullets into
 * storm.StormPos once and then plays storm and breakFA, and a starting bomb defense field gathers
 * bullets near the player into storm.BombPos. While the enemy lives, the pattern ends as soon as
 * ChkLastOutScreen.Chk500 judges blt1's last bullet off screen.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt2;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl
{
  /// <summary>
  /// P1?
  /// </summary>
  public class P1_Blt2 : BltBase, IBlt
  {
    /// <summary>
    /// 12~23:???1
    /// </summary>
    BltMov012_1 blt1 = new BltMov012_1();
    /// <summary>
    /// 12~23:???1
    /// </summary>
    BltMov012_1 blt2 = new BltMov012_1();
    /// <summary>
    /// 12~23:???1
    /// </summary>
    BltMov012_1 blt3 = new BltMov012_1();
    /// <summary>
    /// 12~23:???1
    /// </summary>
    BltMov012_1 blt4 = new BltMov012_1();

    /// <summary>
    /// ????1
    /// </summary>
    public Vector2 pos1 = new Vector2();
    /// <summary>
    /// ????2
    /// </summary>
    public Vector2 pos2 = new Vector2();
    /// <summary>
    /// ????3
    /// </summary>
    public Vector2 pos3 = new Vector2();
    /// <summary>
    /// ????4
    /// </summary>
    public Vector2 pos4 = new Vector2();

    /// <summary>
    /// P1?
    /// </summary>
    public P1_Blt2()
    {
    }//cls construct

    #region IBlt?

    /// <summary>
    /// ???
    /// </summary>
    public void Init()
    {
      // Each emitter is reset in place: the objects are created once by the field initializers and
      // reused across Init calls.
      BaseInit();
      blt1.Init();
      blt2.Init();
      blt3.Init();
      blt4.Init();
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
          // The defeat scan runs a single time; IsLoadPos blocks repeats, and the list it fills is
          // handed to breakFA.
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
          // Both counters grow by the frame's elapsed time only while below their limits, and only
          // once the enemy is defeated.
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

      //???
      if( MovTimeHlp.IsBeginDefenseField( Game1.Braver.Bomb.IsBegin, Cfg.eBombType ) )
        Draw_Hp0_StormColl( Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos );

      // The emitters are positioned and drawn only while the bullet counter is under its limit, so
      // after a defeat they keep moving until that counter expires.
      if( isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt )
      {
        // Offsets scale by Res.W horizontally and Res.H vertically. With the enemy at (400, 300)
        // and both scales 1, the emitters sit at (357, 246), (474, 246), (365, 305) and (474,
        // 305).
        pos1.X = _enyPos.X - ( 43 * Res.W );
        pos1.Y = _enyPos.Y - ( 54 * Res.H );

        pos2.X = _enyPos.X + ( 74 * Res.W );
        pos2.Y = _enyPos.Y - ( 54 * Res.H );

        pos3.X = _enyPos.X - ( 35 * Res.W );
        pos3.Y = _enyPos.Y + (  5 * Res.H );

        pos4.X = _enyPos.X + ( 74 * Res.W );
        pos4.Y = _enyPos.Y + (  5 * Res.H );

        //??
        blt1.Draw_Boss( pos1, _isHp0 );
        blt2.Draw_Boss( pos2, _isHp0 );
        blt3.Draw_Boss( pos3, _isHp0 );
        blt4.Draw_Boss( pos4, _isHp0 );
      }

      #region ??
      // Either counter at its limit finishes the pattern, and the early return at the top then
      // skips all later frames.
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
      // Only blt1 is null-checked, and blt1.BNum bounds the loop for all four emitters, so every
      // emitter's RealPos1 is expected to hold at least BNum entries.
      if( blt1 == null ) return;
      if( blt1.RealPos1 == null ) return;

      for( int i = 0; i < blt1.BNum; i++ )
      {
        _ = blt1.RealPos1[ i ];
        // An index whose RealPos1 X is 9999f is skipped for that emitter entirely, including its
        // RealPos2 and RealPos3 entries.
        if( blt1.RealPos1[ i ].X != 9999f ) Draw_Hp0_StormColl_Sub( blt1, _pos, i, _listP, _dist );

        _ = blt2.RealPos1[ i ];
        if( blt2.RealPos1[ i ].X != 9999f ) Draw_Hp0_StormColl_Sub( blt2, _pos, i, _listP, _dist );

        _ = blt3.RealPos1[ i ];
        if( blt3.RealPos1[ i ].X != 9999f ) Draw_Hp0_StormColl_Sub( blt3, _pos, i, _listP, _dist );

        _ = blt4.RealPos1[ i ];
        if( blt4.RealPos1[ i ].X != 9999f ) Draw_Hp0_StormColl_Sub( blt4, _pos, i, _listP, _dist );
      }//for

    }//mth

    /// <summary>
    /// ???
    /// </summary>
    /// <param name="_blt">?</param>
    /// <param name="_enyPos">??</param>
    /// <param name="i">?</param>
    /// <param name="_listP">?List</param>
    /// <param name="_dist">?</param>
    private void Draw_Hp0_StormColl_Sub( BltMov012_1 _blt, Vector2 _enyPos, int i, System.Collections.Generic.List<Vector2> _listP, float _dist )
    {
      distX = MathHelper.Distance( _blt.RealPos1[ i ].X, _enyPos.X );
      distY = MathHelper.Distance( _blt.RealPos1[ i ].Y, _enyPos.Y );
      // Each of the three positions at index i has its own IsStorm flag, so any one bullet is
      // added to a list at most once across the defeat and bomb scans.
      if( !_blt.IsStorm1[ i ] && IsOutScr.IsInStorm( distX, distY, _dist ) )
      {
        _listP.Add( _blt.RealPos1[ i ] );
        _blt.IsStorm1[ i ] = true;
      }

      distX = MathHelper.Distance( _blt.RealPos2[ i ].X, _enyPos.X );
      distY = MathHelper.Distance( _blt.RealPos2[ i ].Y, _enyPos.Y );
      if( !_blt.IsStorm2[ i ] && IsOutScr.IsInStorm( distX, distY, _dist ) )
      {
        _listP.Add( _blt.RealPos2[ i ] );
        _blt.IsStorm2[ i ] = true;
      }

      distX = MathHelper.Distance( _blt.RealPos3[ i ].X, _enyPos.X );
      distY = MathHelper.Distance( _blt.RealPos3[ i ].Y, _enyPos.Y );
      if( !_blt.IsStorm3[ i ] && IsOutScr.IsInStorm( distX, distY, _dist ) )
      {
        _listP.Add( _blt.RealPos3[ i ] );
        _blt.IsStorm3[ i ] = true;
      }
    }//mth

    /// <summary>
    /// ?HP?0
    /// </summary>
    private void Draw_NoHp0_IsLastOutScreen()
    {
      // Only the final RealPos1 entry of blt1 is examined. Chk500's result is assigned straight to
      // IsOver, so the pattern ends the frame that bullet is reported off screen.
      V2Temp = blt1.RealPos1[ blt1.RealPos1.Length - 1 ];
      IsOver = ChkLastOutScreen.Chk500( V2Temp );
    }//mth

  }//cls
}//ns
