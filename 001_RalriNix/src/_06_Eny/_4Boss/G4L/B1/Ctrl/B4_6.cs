/*
 * Steps a boss bullet pattern each frame by drawing its bullet object and deciding when it
 * finishes. On HP zero, bullets near the given point are collected once into storm.StormPos,
 * handed to breakFA and scored one gem apiece, after which two inherited timers end the storm and
 * the bullets. Before HP zero, the last small bullet decides the end. Init must run first.
 */
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._4Boss.G4L.B1.Blt;



namespace RalriNix._06_Eny._4Boss.G4L.B1.Ctrl {
    public class B4_6 : BltBase, IBlt {

/// <summary>
/// Source of P, P_Small1, P_Small2 and their per-entry flags.
/// </summary>
RalriNix._06_Eny._4Boss.G4L.B1.Blt.B4_6 blt;

        public B4_6( int _count ) {
            // The count goes straight to the bullet object's constructor.
            blt = new RalriNix._06_Eny._4Boss.G4L.B1.Blt.B4_6( _count );

        }//B4_6


        public void Init() {
            BaseInit();
            blt.Init();

        }//BInit



        /// <summary>
        /// Indices of the last P_Small1 cell, reused across frames.
        /// </summary>
        int tmpI;
        int tmpJ;
        public void Draw(  Vector2 _p,   bool _isHp0 ) {
            // Ends all work, including bomb gathering, once the pattern is over.
            if( IsOver ) return;


            if( _isHp0 ) {
                if( !storm.IsLoadPos ) {
                    Draw_Hp0_StormColl(  _p,  Game1.Storm_Big,    storm.StormPos );
                    // Runs once per HP zero; breakFA receives the same list the storm was filled
                    // into.
                    breakFA.ListPos=   storm.StormPos;
                    storm.IsLoadPos= true;
                } else {
                    // The effects stop drawing once the storm timer reaches its limit, which also
                    // sets IsOver.
                    if( isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt ) {
                        storm.Draw();
                        breakFA.Draw();
                    }//if
                }



                // Timers only advance on HP-zero frames.
                if( isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt )  isHp0_BltDeadCount  +=  AldeRen.MovTimeHlp.TElps;
                if( isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt )  isHp0_StormDeadCount  +=  AldeRen.MovTimeHlp.TElps;
            } else {
                Draw_NoHp0_IsLastOutScreen();
            }//if-else


            // Bomb gathering happens on HP-zero and normal frames alike, into storm.BombPos.
            if(   AldeRen.MovTimeHlp.IsBeginDefenseField(   Game1.Braver.Bomb.IsBegin,    Cfg.eBombType ) )
                Draw_Hp0_StormColl(  Game1.Braver.PReal,  Game1.Storm_Small,   storm.BombPos );


			if( isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt ) 		blt.Draw(  _p,  _isHp0 );
            // Either timer at its limit ends the pattern.
            if( isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt ) IsOver= true;
            if( isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt ) IsOver= true;

        }//BDraw


        /// <summary>
        /// Only unflagged bullets whose X is not 9999 and that IsInStorm accepts are added to
        /// _listP, flagged and scored, so repeated calls never count a bullet twice.
        /// </summary>
        void Draw_Hp0_StormColl(  Vector2 _p,  float _dist,   System.Collections.Generic.List<Vector2>  _listP  ) {
            if( blt.P == null )  return;
            if( blt.P_Small1 == null )  return;
            if( blt.P_Small2 == null )  return;


            {//P Lines
                for( int i=0;  i < blt.P.Length;  i ++ ) {
                    if( blt.P[i]  ==  null )  continue;
                    if( blt.P[i].X  ==  9999 )  continue;


                    // Axis distances from _p; for example (100,50) against (130,90) gives 30 and
                    // 40.
                    distX=  MathHelper.Distance(  blt.P[i].X,  _p.X );
                    distY=  MathHelper.Distance(  blt.P[i].Y,  _p.Y );


                    if( !blt.P_Storm[i]  &&  AldeRen.IsOutScr.IsInStorm(  distX,  distY,   _dist ) ) {

                        _listP.Add(   blt.P[i]  );
                        blt.P_Storm[i]=  true;
                        Game1.score.AddGem( 1 );

                    }
                }//for i
            }//P Lines


            {//P_Small Lines
                for( int i=0;  i < blt.P_Small1.GetLength(0);  i ++ ) {
                for( int j=0;  j < blt.P_Small1.GetLength(1);  j ++ ) {
                    // P_Small1 cells are skipped only when X is 9999, never for null.
                    if( blt.P_Small1[i,j].X  !=  9999 ) {


                    distX=  MathHelper.Distance(   blt.P_Small1[i,j].X,  _p.X );
                    distY=  MathHelper.Distance(   blt.P_Small1[i,j].Y,  _p.Y  );


                    if( !blt.p_Small1_Storm[i,j]  &&  AldeRen.IsOutScr.IsInStorm(  distX,  distY,   _dist ) ) {
                    _listP.Add(   blt.P_Small1[i,j]  );
                    blt.p_Small1_Storm[i,j]=  true;
                    Game1.score.AddGem( 1 );
                    }

                    }


                    //////////////////////////////
                    if( blt.P_Small2[i,j]  ==  null )  continue;
                    if( blt.P_Small2[i,j].X  ==  9999 )  continue;


                    distX=  MathHelper.Distance(   blt.P_Small2[i,j].X,  _p.X );
                    distY=  MathHelper.Distance(   blt.P_Small2[i,j].Y,  _p.Y  );


                    // P_Small2 entries follow the same gather, flag and gem steps as P_Small1.
                    if( !blt.p_Small2_Storm[i,j]  &&  AldeRen.IsOutScr.IsInStorm(  distX,  distY,   _dist ) ) {
                    _listP.Add(   blt.P_Small2[i,j]  );
                    blt.p_Small2_Storm[i,j]=  true;
                    Game1.score.AddGem( 1 );
                    }

                }//for j
                }//for i
            }//P_Small Lines


        }//Draw_Hp0_StormColl


        void Draw_NoHp0_IsLastOutScreen() {
            if( blt.P == null )  return;
            if( blt.P_Small1 == null )  return;


            // For a 3 by 5 P_Small1 these give [2,4].
            tmpI=  blt.P_Small1.GetLength( 0 ) - 1;
            tmpJ=  blt.P_Small1.GetLength( 1 ) - 1;


            if( blt.P_Small1[tmpI,tmpJ]  !=  null ) {
                if( blt.P_Small1[tmpI,tmpJ].X  !=  9999 ) {

                    IsLastSend=   ( blt.P_Small1[tmpI,tmpJ].X  !=  9999 );
                    // Set from Chk300 for the last cell on every frame the cell's X is not 9999.
                    IsOver=  AldeRen.ChkLastOutScreen.Chk300(  blt.P_Small1[tmpI,tmpJ] );

                }
            }//if( blt.P_Small1[tmpI,tmpJ]  !=  null )

        }//Draw_NoHp0_IsLastOutScreen


    }//Class
}//Ns
