/*
 * Drives one boss bullet pattern made of grpCount pairs of BossBltMov1_1 and BossBltMov1_2 movers.
 * The constructor allocates the pairs, Init fills them and Draw advances them each frame. While
 * the enemy lives, Draw only draws the bullets. Once _isHp0 is true, the first such frame gathers
 * every unflagged bullet within Game1.Storm_Big of the enemy into storm.StormPos, and later frames
 * play storm and breakFA while two elapsed-time counters climb to their limits. Separately, a
 * starting bomb defense field gathers bullets near the player into storm.BombPos, and IsOver
 * latches true when either counter reaches its limit.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt1;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl
{
  /// <summary>
  /// P1?
  /// </summary>
  public class P1_Blt1 : BltBase, IBlt
  {
    /// <summary>
    /// ?1
    /// </summary>
    BossBltMov1_1[] blt1_1;
    /// <summary>
    /// ?2
    /// </summary>
    BossBltMov1_2[] blt1_2;
    /// <summary>
    /// ??
    /// </summary>
    public const float fSoundDelayLmt = 0.2f;
    /// <summary>
    /// ????
    /// </summary>
    int grpCount = 12;
    /// <summary>
    /// ???
    /// </summary>
    public float fSoundDelay = 0.15f;
    /// <summary>
    /// Vector2
    /// </summary>
    Vector2 v2Temp1 = Vector2.Zero;
    /// <summary>
    /// Vector2
    /// </summary>
    Vector2 v2Temp2 = Vector2.Zero;

    /// <summary>
    /// P1?
    /// </summary>
    /// <param name="_grpCount">??</param>
    public P1_Blt1( int _grpCount )
    {
      // The argument replaces the field initializer of 12, so both arrays are sized by the
      // caller's count. Their elements stay null until Init creates them, so Init must run before
      // Draw.
      grpCount = _grpCount;
      blt1_1 = new BossBltMov1_1[ grpCount ];
      blt1_2 = new BossBltMov1_2[ grpCount ];
    }//cls construct

    #region IBlt?

    /// <summary>
    /// ???
    /// </summary>
    public void Init()
    {
      // BaseInit runs before the movers are rebuilt; storm, breakFA, the two counters and IsOver
      // used by Draw are inherited from BltBase, not declared here.
      BaseInit();

      // Init overwrites the 0.15 initializer, so after any Init fSoundDelay is 0.025.
      fSoundDelay = 0.025f;
      // Each call builds fresh mover objects for every group, so calling Init again discards the
      // previous movers along with all their state, including any IsStorm flags already set.
      for( int i = 0; i < grpCount; i++ )
      {
        blt1_1[ i ] = new BossBltMov1_1();
        blt1_1[ i ].Init();

        blt1_2[ i ] = new BossBltMov1_2();
        blt1_2[ i ].Init();
      }//for

    }//mth

    /// <summary>
    /// ??
    /// </summary>
    /// <param name="_enyPos">???</param>
    /// <param name="_isHp0">??HP?0</param>
    public void Draw( Vector2 _enyPos, bool _isHp0 )
    {
      // Once either counter has reached its limit the pattern is finished, and nothing more is
      // drawn or collected.
      if( IsOver ) return;

      #region HP?0 or ?0
      if( _isHp0 )
      {
        //??P???
        if( !storm.IsLoadPos )
        {
          // This scan runs once per defeat: the gathered list becomes breakFA's positions, and
          // IsLoadPos stops the scan from repeating on later frames.
          Draw_Hp0_StormColl( _enyPos, Game1.Storm_Big, storm.StormPos );
          breakFA.ListPos = storm.StormPos;
          storm.IsLoadPos = true;
        }
        else
        {
          if( isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt )
          {
            // Storm and break effects play only until the storm counter reaches its limit.
            storm.Draw();
            breakFA.Draw();
          }//if
        }//if

        //???
        if( isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt )
        {
          // Both counters add the frame's elapsed time and stop growing at their limits. One caps
          // how long the bullets keep drawing, the other how long the storm effects play.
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

      //??
      if( isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt ) Draw_Blt( _enyPos, _isHp0 );

      #region ??
      // Either counter reaching its limit ends the pattern; neither counter advances outside the
      // _isHp0 branch, so this only fires during the defeat sequence.
      if( isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt ) IsOver = true;
      if( isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt ) IsOver = true;
      #endregion

    }//mth

    #endregion

    /// <summary>
    /// ??1~2
    /// </summary>
    /// <param name="_pos">???</param>
    /// <param name="_isHp0">??HP?0</param>
    private void Draw_Blt( Vector2 _pos, bool _isHp0 )
    {
      // Every mover is drawn from the same point, 16 Res.W to the right of the given position; for
      // example _pos (200, 100) with Res.W 1.5 gives (224, 100).
      v2Temp1.X = _pos.X + ( 16 * Res.W );
      v2Temp1.Y = _pos.Y;

      //??
      blt1_1[ 0 ].Draw( v2Temp1, _isHp0 );
      // Group 0 is always drawn, so Draw expects grpCount of at least one.
      blt1_2[ 0 ].Draw( v2Temp1, _isHp0 );

      //??
      for( int c = 0; c < grpCount - 1; c++ )
        if( blt1_1[ c ].IsLastSend )
        {
          // Group c+1 starts only after group c's BossBltMov1_1 reports IsLastSend, so the groups
          // fire in a chain. Both movers of the next group are gated by that first mover's flag
          // alone.
          blt1_1[ c + 1 ].Draw( v2Temp1, _isHp0 );
          blt1_2[ c + 1 ].Draw( v2Temp1, _isHp0 );
        }//for
      
    }//mth

    /// <summary>
    /// ??? 1~2
    /// </summary>
    /// <param name="_pos">?</param>
    /// <param name="_listP">List</param>
    /// <param name="_dist">????</param>
    private void Draw_Hp0_StormColl( Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP )
    {
      if( blt1_1 == null ) return;
      if( blt1_2 == null ) return;

      // Both movers of every group are tested against the same centre and radius and append to the
      // same list.
      for( int i = 0; i < grpCount; i++ )
      {
        Draw_Hp0_StormColl_1( i, _pos, _listP, _dist );
        Draw_Hp0_StormColl_2( i, _pos, _listP, _dist );
      }//for

    }//mth

    /// <summary>
    /// ??? 1
    /// </summary>
    /// <param name="i">??</param>
    /// <param name="_pos">?</param>
    /// <param name="_listP">List</param>
    /// <param name="_dist">????</param>
    private void Draw_Hp0_StormColl_1( int i, Vector2 _pos, System.Collections.Generic.List<Vector2> _listP, float _dist )
    {
      if( blt1_1[ i ] != null )
        if( blt1_1[ i ].v2Pos0 != null )
          for( int j = 0; j < blt1_1[ i ].v2Pos0.Length; j++ )
          {
            _ = blt1_1[ i ].v2Pos0[ j ];
            // Only v2Pos0[j].X is tested against 9999f, and when it matches, slot j is skipped in
            // all ten position arrays. So v2Pos1 through v2Pos9 and IsStorm0 through IsStorm9 are
            // read at the same index and must be at least as long as v2Pos0.
            if( blt1_1[ i ].v2Pos0[ j ].X == 9999f ) continue;

            // MathHelper.Distance gives the absolute difference on each axis, and IsInStorm judges
            // the two gaps against _dist; for a bullet at (100, 50) and _pos (120, 80) it receives
            // 20 and 30.
            distX = MathHelper.Distance( blt1_1[ i ].v2Pos0[ j ].X, _pos.X );
            distY = MathHelper.Distance( blt1_1[ i ].v2Pos0[ j ].Y, _pos.Y );
            // Setting the IsStorm flag lets each bullet slot join a list at most once. A slot
            // already gathered by a bomb field is not gathered again on defeat, and the reverse
            // also holds.
            if( !blt1_1[ i ].IsStorm0[ j ] && IsOutScr.IsInStorm( distX, distY, _dist ) )
            {
              _listP.Add( blt1_1[ i ].v2Pos0[ j ] );
              blt1_1[ i ].IsStorm0[ j ] = true;
            }

            distX = MathHelper.Distance( blt1_1[ i ].v2Pos1[ j ].X, _pos.X );
            distY = MathHelper.Distance( blt1_1[ i ].v2Pos1[ j ].Y, _pos.Y );
            if( !blt1_1[ i ].IsStorm1[ j ] && IsOutScr.IsInStorm( distX, distY, _dist ) )
            {
              _listP.Add( blt1_1[ i ].v2Pos1[ j ] );
              blt1_1[ i ].IsStorm1[ j ] = true;
            }

            distX = MathHelper.Distance( blt1_1[ i ].v2Pos2[ j ].X, _pos.X );
            distY = MathHelper.Distance( blt1_1[ i ].v2Pos2[ j ].Y, _pos.Y );
            if( !blt1_1[ i ].IsStorm2[ j ] && IsOutScr.IsInStorm( distX, distY, _dist ) )
            {
              _listP.Add( blt1_1[ i ].v2Pos2[ j ] );
              blt1_1[ i ].IsStorm2[ j ] = true;
            }

            distX = MathHelper.Distance( blt1_1[ i ].v2Pos3[ j ].X, _pos.X );
            distY = MathHelper.Distance( blt1_1[ i ].v2Pos3[ j ].Y, _pos.Y );
            if( !blt1_1[ i ].IsStorm3[ j ] && IsOutScr.IsInStorm( distX, distY, _dist ) )
            {
              _listP.Add( blt1_1[ i ].v2Pos3[ j ] );
              blt1_1[ i ].IsStorm3[ j ] = true;
            }

            distX = MathHelper.Distance( blt1_1[ i ].v2Pos4[ j ].X, _pos.X );
            distY = MathHelper.Distance( blt1_1[ i ].v2Pos4[ j ].Y, _pos.Y );
            if( !blt1_1[ i ].IsStorm4[ j ] && IsOutScr.IsInStorm( distX, distY, _dist ) )
            {
              _listP.Add( blt1_1[ i ].v2Pos4[ j ] );
              blt1_1[ i ].IsStorm4[ j ] = true;
            }

            distX = MathHelper.Distance( blt1_1[ i ].v2Pos5[ j ].X, _pos.X );
            distY = MathHelper.Distance( blt1_1[ i ].v2Pos5[ j ].Y, _pos.Y );
            if( !blt1_1[ i ].IsStorm5[ j ] && IsOutScr.IsInStorm( distX, distY, _dist ) )
            {
              _listP.Add( blt1_1[ i ].v2Pos5[ j ] );
              blt1_1[ i ].IsStorm5[ j ] = true;
            }

            distX = MathHelper.Distance( blt1_1[ i ].v2Pos6[ j ].X, _pos.X );
            distY = MathHelper.Distance( blt1_1[ i ].v2Pos6[ j ].Y, _pos.Y );
            if( !blt1_1[ i ].IsStorm6[ j ] && IsOutScr.IsInStorm( distX, distY, _dist ) )
            {
              _listP.Add( blt1_1[ i ].v2Pos6[ j ] );
              blt1_1[ i ].IsStorm6[ j ] = true;
            }

            distX = MathHelper.Distance( blt1_1[ i ].v2Pos7[ j ].X, _pos.X );
            distY = MathHelper.Distance( blt1_1[ i ].v2Pos7[ j ].Y, _pos.Y );
            if( !blt1_1[ i ].IsStorm7[ j ] && IsOutScr.IsInStorm( distX, distY, _dist ) )
            {
              _listP.Add( blt1_1[ i ].v2Pos7[ j ] );
              blt1_1[ i ].IsStorm7[ j ] = true;
            }

            distX = MathHelper.Distance( blt1_1[ i ].v2Pos8[ j ].X, _pos.X );
            distY = MathHelper.Distance( blt1_1[ i ].v2Pos8[ j ].Y, _pos.Y );
            if( !blt1_1[ i ].IsStorm8[ j ] && IsOutScr.IsInStorm( distX, distY, _dist ) )
            {
              _listP.Add( blt1_1[ i ].v2Pos8[ j ] );
              blt1_1[ i ].IsStorm8[ j ] = true;
            }

            distX = MathHelper.Distance( blt1_1[ i ].v2Pos9[ j ].X, _pos.X );
            distY = MathHelper.Distance( blt1_1[ i ].v2Pos9[ j ].Y, _pos.Y );
            if( !blt1_1[ i ].IsStorm9[ j ] && IsOutScr.IsInStorm( distX, distY, _dist ) )
            {
              _listP.Add( blt1_1[ i ].v2Pos9[ j ] );
              blt1_1[ i ].IsStorm9[ j ] = true;
            }

          }//for

    }//mth

    /// <summary>
    /// ??? 2
    /// </summary>
    /// <param name="i">??</param>
    /// <param name="_pos">?</param>
    /// <param name="_listP">List</param>
    /// <param name="_dist">????</param>
    private void Draw_Hp0_StormColl_2( int i, Vector2 _pos, System.Collections.Generic.List<Vector2> _listP, float _dist )
    {
      // Pos2 and IsStorm are indexed with the same [j, k], so they are expected to share a shape;
      // cells whose X is 9999f are skipped.
      if( blt1_2[ i ] == null ) return;
      if( blt1_2[ i ].Pos2 == null ) return;

      for( int j = 0; j < blt1_2[ i ].Pos2.GetLength( 0 ); j++ )
        for( int k = 0; k < blt1_2[ i ].Pos2.GetLength( 1 ); k++ )
        {
          _ = blt1_2[ i ].Pos2[ j, k ];
          if( blt1_2[ i ].Pos2[ j, k ].X == 9999f ) continue;

          distX = MathHelper.Distance( blt1_2[ i ].Pos2[ j, k ].X, _pos.X );
          distY = MathHelper.Distance( blt1_2[ i ].Pos2[ j, k ].Y, _pos.Y );
          if( !blt1_2[ i ].IsStorm[ j, k ] && IsOutScr.IsInStorm( distX, distY, _dist ) )
          {
            _listP.Add( blt1_2[ i ].Pos2[ j, k ] );
            blt1_2[ i ].IsStorm[ j, k ] = true;
          }
        }//for

    }//mth

    private void Draw_NoHp0_IsLastOutScreen()
    {

    }//mth

  }//cls
}//ns
