/*
 * Spawns six rings of 32 shots at the enemy position, one ring after another, and moves each point
 * of a ring by its entry in Cir.c0032.cir. A fixed time after a ring spawns, each of its points
 * also launches a Ptp.PtpOneTime shot toward one point captured from Game1.Braver.PReal. Blt owns
 * the positions, paths and per-shot clear flags. Ctrl drives Blt each frame and, on zero hp or
 * during a bomb's defense field, clears shots near a center into the storm lists, awarding one gem
 * per shot. The pattern ends when either zero-hp counter reaches its limit or, while the enemy is
 * alive, on the result of an off-screen check of the last slot.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._1B._Circle._17_32大圆环带动32个ptp_1N
{
    public class Blt
    {
        private float fTimes;
        /// <summary>
        /// Ring positions by group and point; X 9999 marks a group that has not spawned.
        /// </summary>
        public Vector2 [ , ] listPos;

      const  float bltRoPrm_Min = 35;
      const  float bltRoPrm_Max = 45;

        public Ptp.PtpOneTime [ , ] listPtpMov;

        /// <summary>
        /// Clear flags for ring points (IsStorm1) and path shots (IsStorm2); a flagged shot is no
        /// longer moved, drawn, collided or cleared again. Both arrays are allocated in Init, so
        /// Init must run before Draw.
        /// </summary>
        public bool [ , ] IsStorm1;
        public bool [ , ] IsStorm2;

        /// <summary>
        /// Per-group time since spawn, counted until it passes fTimeGrpLmt.
        /// </summary>
        float [] fTimeGrp;

        public bool [ ] isPlaySE;

        public int GrpNum = 6;
        public int BltNum = 32;
        float Itv = 0.03f;
        /// <summary>
        /// Captured once per Init and shared by every group as the target of all path shots.
        /// </summary>
        Vector2 braverPos = new Vector2( 9999 , 9999 );
        float fTimeGrpLmt = 0.2f;

        public Blt( )
        {
            this.listPos = new Vector2 [ GrpNum , BltNum ];
            this.listPtpMov = new Ptp.PtpOneTime [ GrpNum , BltNum ];

            for ( int i = 0; i < GrpNum; i++ ) for ( int j = 0; j < BltNum; j++ ) this.listPos [ i , j ] = new Vector2( 9999 , 9999 );

            this.isPlaySE = new bool [ GrpNum ];
        }

        public void Init( float _itv )
        {
            this.fTimes = 0;
            this.Itv = _itv;
            // Only X of each sentinel is reset, and every sentinel check in this class tests X
            // alone.
            this.braverPos.X = 9999; this.braverPos.Y = 9999;
            this.IsStorm1 = new bool [ this.GrpNum , this.BltNum ];
            this.IsStorm2 = new bool [ this.GrpNum , this.BltNum ];

            this.fTimeGrp = new float [ this.GrpNum ];

            for ( int i = 0; i < GrpNum; i++ )
            {
                this.isPlaySE [ i ] = false;

                for ( int j = 0; j < BltNum; j++ )
                {
                    this.listPos [ i , j ].X = 9999;

                    this.listPtpMov [ i , j ] = null;
                }
            }
        }

        public void Draw( Vector2 _enyPos , bool _isHp0 )
        {
            if ( !_isHp0 ) this.fTimes += Cfg.ItvPlus / Res.W;

            // Group i starts once fTimes passes i * Itv; with the 0.1 that Ctrl passes, group 5
            // starts after 0.5. The thresholds grow with i, so the first group that is not yet due
            // ends the loop.
            for ( int i = 0; i < GrpNum; i++ )
                if ( this.fTimes > i * this.Itv )
                {
                    this.PlaySE( i );

                    // The first active frame only places all 32 points on the enemy; movement
                    // starts on the next frame.
                    if ( this.listPos [ i , 0 ].X == 9999 )
                    {
                        for ( int j = 0; j < BltNum; j++ ) this.listPos [ i , j ] = _enyPos;
                    }
                    else
                    {
                        for ( int j = 0; j < BltNum; j++ )
                            if ( !IsStorm1 [ i , j ] )
                            {
                                this.listPos [ i , j ] += Cir.c0032.cir [ j ] * Cfg.ItvPlus * Spd.B380;
                                Game1.Ctt.c.drawpicModel( Game1.sbBltA , this.listPos [ i , j ] , Game1.Ctt.Blt2.T4_Red [ 0 ] , 0 );
                                Game1.coll._04x04_ForBraver( this.listPos [ i , j ] );
                            }


                        // fTimeGrp also advances on zero-hp frames, so a spawned group still
                        // reaches the path stage after fTimes has stopped.
                        if ( this.fTimeGrp [ i ] < this.fTimeGrpLmt )
                        {
                            this.fTimeGrp [ i ] += Cfg.ItvPlus / Res.W;
                        }
                        else
                        {
                            // Group 0 spawns first, all timers advance alike, and the loop handles
                            // group 0 first, so it captures braverPos before any other group
                            // builds its paths.
                            if ( i == 0 && this.braverPos.X == 9999 ) this.braverPos = Game1.Braver.PReal;

                            // All 32 paths are built in one frame from the ring's current
                            // positions; the ring points keep moving as well, so each slot can
                            // show two shots.
                            if ( this.listPtpMov[i,0] == null )
                                for ( int j = 0; j < this.listPtpMov.GetLength(1); j++ )
                                    this.listPtpMov [ i , j ] = new Ptp.PtpOneTime( this.listPos [ i , j ] , this.braverPos );

                            for ( int j = 0; j < this.listPtpMov.GetLength(1); j++ )
                                if ( !this.IsStorm2 [ i , j ] )
                                {
                                    this.listPtpMov [ i , j ].Update_always( Spd.B320 , Cfg.ItvPlus );
                                    Game1.Ctt.cShot.DrawSmall红( this.listPtpMov [ i , j ].RealPos , Game1.sbBltA );
                                    Game1.coll._04x04_ForBraver( this.listPtpMov [ i , j ].RealPos );
                                }
                        }
                    }
                }
                else break;
        }

        void PlaySE( int i )
        {
            // isPlaySE makes the sound play once per group until Init clears it.
            if ( !this.isPlaySE [ i ] )
            {
                this.isPlaySE [ i ] = true;

                Game1.SE.PlaySE_EnyShot1( 0.5f );
            }
        }
    }




    public class Ctrl : BltBase, IBlt
    {
        Blt blt = new Blt();

        public Ctrl( )
        {
        }

        public void Init( )
        {
            this.BaseInit();
            // 0.1 is the spawn spacing between groups.
            this.blt.Init( 0.1f );
        }

        public void Draw( Vector2 _enyPos , bool _isHp0 )
        {
            if ( this.IsOver ) return;

            if ( _isHp0 )
            {
                // On the first zero-hp frame, every shot within Game1.Storm_Small of the enemy is
                // cleared into storm.StormPos, which breakFA then shares; later frames only draw
                // storm and breakFA until the storm counter reaches its limit.
                if ( !this.storm.IsLoadPos )
                {
                    this.Draw_Hp0_StormColl( _enyPos , Game1.Storm_Small , this.storm.StormPos );
                    this.breakFA.ListPos = this.storm.StormPos;
                    this.storm.IsLoadPos = true;
                }
                else
                {
                    if ( this.isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt )
                    {
                        this.storm.Draw();
                        this.breakFA.Draw();
                    }
                }

                // Both counters grow by MovTimeHlp.TElps only while below their limits, and either
                // one reaching its limit ends the pattern further down.
                if ( this.isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt )
                    this.isHp0_BltDeadCount += MovTimeHlp.TElps;

                if ( this.isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt )
                    this.isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else
            {
                //最后死亡的最后出屏
                this.Draw_NoHp0_IsLastOutScreen();
            }

            // The bomb field clears shots around Game1.Braver.PReal into storm.BombPos whether or
            // not the enemy is at zero hp.
            if ( MovTimeHlp.IsBeginDefenseField( Game1.Braver.Bomb.IsBegin , Cfg.eBombType ) )
                this.Draw_Hp0_StormColl( Game1.Braver.PReal , Game1.Storm_Small , this.storm.BombPos );

            //子弹移动.
            if ( this.isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt ) this.blt.Draw( _enyPos , _isHp0 );

            // Shots keep moving through the zero-hp phase until the shot counter reaches its
            // limit, and either counter at its limit sets IsOver.
            if ( this.isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt ) this.IsOver = true;
            if ( this.isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt ) this.IsOver = true;
        }












        void Draw_Hp0_StormColl( Vector2 _pos , float _dist , List<Vector2> _listP )
        {
            if ( this.blt == null ) return;
            if ( this.blt.listPos == null ) return;

            //1. 打中灵弹.
            for ( int i = 0; i < this.blt.GrpNum; i++ )
                for ( int j = 0; j < this.blt.BltNum; j++ )
                {
                    // The ring point and the path shot of a slot are tested separately, so one
                    // slot can yield two gems; slots whose paths are not built yet are passed over
                    // by the null check below.
                    if ( this.blt.listPos[ i , j ].X != 9999 && !this.blt.IsStorm1[ i , j ] )
                    {
                        distX = MathHelper.Distance( this.blt.listPos [ i , j ].X , _pos.X );
                        distY = MathHelper.Distance( this.blt.listPos [ i , j ].Y , _pos.Y );
                        if ( IsOutScr.IsInStorm( distX , distY , _dist ) )
                        {
                            _listP.Add( this.blt.listPos [ i , j ] );
                            this.blt.IsStorm1[ i , j ] = true;
                            Game1.score.AddGem( 1 );
                        }
                    }

                    if ( blt.listPtpMov[ i , j ] == null ) continue;

                    if ( this.blt.listPtpMov[ i , j ].RealPos.X != 9999 && !this.blt.IsStorm2[ i , j ] )
                    {
                        distX = MathHelper.Distance( this.blt.listPtpMov [ i , j ].RealPos.X , _pos.X );
                        distY = MathHelper.Distance( this.blt.listPtpMov [ i , j ].RealPos.Y , _pos.Y );
                        if ( IsOutScr.IsInStorm( distX , distY , _dist ) )
                        {
                            _listP.Add( this.blt.listPtpMov [ i , j ].RealPos );
                            this.blt.IsStorm2 [ i , j ] = true;
                            Game1.score.AddGem( 1 );
                        }
                    }
                }
        }








        void Draw_NoHp0_IsLastOutScreen( )
        {
            if ( this.blt == null ) return; if ( this.blt.listPos == null ) return;

            // Reads the last point of the last group to spawn; its result replaces IsOver on every
            // frame while the enemy is alive.
            this.V2Temp = this.blt.listPos [ this.blt.listPos.GetLength(0)-1,this.blt.listPos.GetLength(1)-1 ];
            this.IsOver = ChkLastOutScreen.Chk200( this.V2Temp );
        }
    }
}
