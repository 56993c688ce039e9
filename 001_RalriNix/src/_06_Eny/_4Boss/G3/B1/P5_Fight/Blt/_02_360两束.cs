/*
 * Animates two emitters that circle a centre point and, once each finishes its first lap, streams
 * of up to 400 diamond bullets per emitter that fly straight outward from where the emitter stood
 * at launch. Init must run after construction and before Draw, because the storm flag arrays and
 * the laser array are allocated only there. Draw is the per-frame entry: it refreshes IsLast and
 * IsOver, moves and draws each emitter through DrawA, then launches and advances bullets through
 * DrawBlt1. Bullet slots use X == 9999 to mean "not launched yet", and IsOver is decided by the
 * last bullet of the second emitter leaving the screen.
 */
using AldeRen;
using System;
using Microsoft.Xna.Framework;
using C = RalriNix._043_FA.Ptc._2;
using RalriNix._00_Hlp.Effect2D.Ptc;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Blt
{
    public class _02_360两束
    {
        private float roTemp = 0;
        private Rectangle recTemp = new Rectangle( 9999, 9999, 2, 2 );

        /// <summary>
        /// Orbit radius scale: an emitter's offset from the centre is its c3600 table entry
        /// multiplied by this vector.
        /// </summary>
        private static Vector2 ARPrm = 85 * Res.V2;
        /// <summary>
        /// Set by chkIsLast once the final bullet of emitter 1 has a position; only Init clears it.
        /// </summary>
        public bool IsLast;
        public bool IsOver;

        /// <summary>
        /// Direction offset, as an index into the c0360 tables, used by DrawBlt2 in place of
        /// DrawBlt1's fixed 60; Init sets it to B2Min.
        /// </summary>
        private float B2Param;
        private const float B2Min = 70;
        private const float B2Max = 175;

        #region [ 成员 ]

        /// <summary>
        /// Launch spacing: bullet s launches once bullet 0 of the same emitter has travelled s *
        /// 7.7, so bullet 10 waits until fBR[i,0] reaches 77.
        /// </summary>
        const float BItv = 7.7f;

        C.FACtrlPtcType2[] ptcCtrl;
        /// <summary>
        /// Orbit phase of each emitter as an index into the 3600-entry c3600 tables; divided by 10,
        /// it is also the base launch direction of the emitter's bullets.
        /// </summary>
        float[] fAArray;
        public Vector2[] APos;
        public bool[] IsStorm3;
        Vector2[] APosTemp;
        const int ACount = 2;
        /// <summary>
        /// Emitter i may start only when emitter 0's phase reaches 1800 * i, so emitter 1 starts
        /// halfway through emitter 0's 0-3600 range.
        /// </summary>
        const int ARoPrm = 1800;
        const int ASpd = 1000;
        float[] fABltRo1;
        float[] fABltRo2;
        float[] fABltRoSpdPrm1;
        float[] fABltRoSpdPrm2;
        const int BSpd = 200;
        Vector2 BPosTemp;
        bool[] isACanDraw;
        bool[] isBeginDrawBlt;
        /// <summary>
        /// The highest active bullet index per emitter, used as the loop bound in the frame where
        /// IsOver turns true.
        /// </summary>
        int[] BCount_AfterBossOver;
        /// <summary>
        /// Distance travelled by each bullet, indexed [emitter, bullet]; fBR[i,0] also acts as the
        /// clock that decides which later bullets have launched.
        /// </summary>
        float[,] fBR;
        int[,] BRo1;
        int[,] BRo2;

        /// <summary>
        /// Launch origin of each bullet; X == 9999 means the slot has not launched, and DrawBlt1
        /// captures the origin and direction on its next call.
        /// </summary>
        Vector2[,] BPos1;
        /// <summary>
        /// Current drawn position of each bullet, read by chkIsLast and chkIsOver; X stays 9999
        /// until the bullet is first drawn.
        /// </summary>
        public Vector2[,] RealPos1;
        /// <summary>
        /// While true for a slot, that bullet is neither drawn nor collided, but its distance keeps
        /// growing; this class only reads the flag.
        /// </summary>
        public bool[,] IsStorm1;

        Vector2[,] BPos2;
        public Vector2[,] RealPos2;
        public bool[,] IsStorm2;

        float tempX;
        float tempY;
        Ptc2D_Laser[] APtc2D;
        private static int BCount = 400;
        
        #endregion


        /// <summary>
        /// Allocates every array except the storm flags and APtc2D, which Init allocates, and gives
        /// both emitters rotation speeds of 140 and 240.
        /// </summary>
        public _02_360两束()
        {
            fABltRo1 = new float[ ACount ];
            fABltRo2 = new float[ ACount ];
            fABltRoSpdPrm1 = new float[ ACount ];
            fABltRoSpdPrm2 = new float[ ACount ];

            BPosTemp = new Vector2();
            BCount_AfterBossOver = new int[ 2 ];
            fAArray = new float[ 2 ];
            APos = new Vector2[ 2 ];
            APosTemp = new Vector2[ 2 ];

            ptcCtrl = new C.FACtrlPtcType2[ 2 ];
            for ( int i = 0; i < 2; i++ )
            {
                ptcCtrl[ i ] = new C.FACtrlPtcType2();
                fABltRoSpdPrm1[ i ] = 140;
                fABltRoSpdPrm2[ i ] = 240;
            }
            
            isACanDraw = new bool[ 2 ];
            isBeginDrawBlt = new bool[ 2 ];

            fBR = new float[ 2 , BCount ];

            BRo1 = new int[ 2 , BCount ];
            BRo2 = new int[ 2 , BCount ];
            BPos1 = new Vector2[ 2 , BCount ];
            RealPos1 = new Vector2[ 2 , BCount ];
            BPos2 = new Vector2[ 2 , BCount ];
            RealPos2 = new Vector2[ 2 , BCount ];
        }

        /// <summary>
        /// Resets the pattern to its start. Only X of each position gets the 9999 sentinel, and
        /// every check in this class reads only X. Emitter 0 is marked drawable at once, while
        /// emitter 1 waits for the phase gate in Draw. Each call replaces the storm flag arrays
        /// with new ones.
        /// </summary>
        public void Init()
        {
            IsLast = false;
            IsOver = false;

            B2Param = B2Min;

            for ( int i = 0; i < 2; i++ )
            {
                fABltRo1[ i ] = 0;
                fABltRo2[ i ] = 0;
                BCount_AfterBossOver[ i ] = 0;
                fAArray[ i ] = 0;
                APos[ i ] = Vector2.Zero;
                ptcCtrl[ i ].Init();
                isACanDraw[ i ] = false;
                isBeginDrawBlt[ i ] = false;
                for ( int j = 0; j < BCount; j++ )
                {
                    fBR[ i , j ] = 0;
                    BRo1[ i , j ] = 0;
                    BRo2[ i , j ] = 0;
                    BPos1[ i , j ].X = 9999;
                    RealPos1[ i , j ].X = 9999;
                    BPos2[ i , j ].X = 9999;
                    RealPos2[ i , j ].X = 9999;
                }
            }
            isACanDraw[ 0 ] = true;

            roTemp = 0;
            APtc2D = new Ptc2D_Laser[ 2 ];
            IsStorm1 = new bool[ 2 , BCount ];
            IsStorm2 = new bool[ 2 , BCount ];
            IsStorm3 = new bool[ 2 ];
        }

        /// <summary>
        /// Per-frame update and render around _enyPos. While _isHp0 is true the emitters are
        /// neither moved nor drawn and bullet distances stop growing, but launched bullets are
        /// still drawn where they are.
        /// </summary>
        public void Draw( Vector2 _enyPos , bool _isHp0 )
        {
            if ( IsOver ) return;
            chkIsLast();
            chkIsOver();
            for ( int i = 0; i < 2; i++ )
            {
                if ( isACanDraw[ i ] )
                {
                    if ( !IsStorm3[ i ] )
                    {
                        if ( !_isHp0 ) DrawA( _enyPos , i );
                    }
                }
                else if ( !isACanDraw[ i ] )
                {
                    // Emitter 1 is enabled here once emitter 0's phase reaches 1800; for emitter 0
                    // the bound is 0, which any phase meets.
                    if ( fAArray[ 0 ] >= ARoPrm * i )
                    {
                        isACanDraw[ i ] = true;
                    }
                }

                /* ---------------------- B ---------------------- */
                if ( isBeginDrawBlt[ i ] )
                {
                    // Draw returns at its top when IsOver is already set, so the else branch runs
                    // only in the call where chkIsOver has just set it.
                    if ( !IsOver )
                    {
                        for ( int s = 0; s < BCount; s++ )
                        {
                            // Bullet 0 passes at once because its bound is 0 and fBR starts at 0.
                            if ( fBR[ i , 0 ] >= s * BItv )
                            {
                                // Reassigned on every active s in ascending order, so it ends as
                                // the highest active index.
                                BCount_AfterBossOver[ i ] = s;
                                if ( !_isHp0 )
                                {
                                    fBR[ i , s ] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt( Game1.Braver.Bomb.IsBegin , Cfg.eBombType ) * (float)BSpd;
                                }
                                if ( !IsStorm1[ i , s ] ) DrawBlt1( i , s );
                            }
                        }
                    }
                    else
                    {
                        for ( int j = 0; j < BCount_AfterBossOver[ i ]; j++ )
                        {
                            if ( fBR[ i , 0 ] >= j * BItv )
                            {
                                if ( !_isHp0 )
                                {
                                    fBR[ i , j ] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt( Game1.Braver.Bomb.IsBegin , Cfg.eBombType ) * (float)BSpd;
                                }
                                if ( !IsStorm1[ i , j ] ) DrawBlt1( i , j );
                            }
                        }
                    }
                    
                }
            }

        }


        #region [ DrawA() ]
        /// <summary>
        /// Steps emitter i along its orbit, draws it with a collision box, and when the phase
        /// reaches 3600 wraps it to 0 and starts that emitter's bullet stream.
        /// </summary>
        private void DrawA( Vector2 _enyPos , int i )
        {
            if ( !IsOver )
            {
                fABltRo1[ i ] += fABltRoSpdPrm1[ i ] * Cfg.ItvPlus;
                if ( fABltRo1[ i ] >= 360 )
                {
                    fABltRo1[ i ] = 0;
                }
                fABltRo2[ i ] += fABltRoSpdPrm2[ i ] * Cfg.ItvPlus;
                if ( fABltRo2[ i ] >= 360 )
                {
                    fABltRo2[ i ] = 0;
                }
                // The phase is truncated to int for the table read, so a phase of 1234.9 reads
                // entry 1234.
                APos[ i ].X = Cir.c3600.x[ (int)fAArray[ i ] ] * ARPrm.X + 0 + _enyPos.X;
                APos[ i ].Y = Cir.c3600.y[ (int)fAArray[ i ] ] * ARPrm.Y + 0 + _enyPos.Y;
                DarkBlt( (int)fAArray[ i ] , APos[ i ] );
                // Advances 1000 table entries per unit of MovTimeHlp.TElps; the wrap below keeps
                // the index under 3600 for the next table read.
                fAArray[ i ] += (MovTimeHlp.TElps)*ASpd;
                if ( fAArray[ i ] >= 3600 )
                {
                    fAArray[ i ] = 0;
                    isBeginDrawBlt[ i ] = true;
                }
                ptcCtrl[ i ].Draw( APos[ i ] );
            }
            else
            {
                // After IsOver, the emitter flies toward the boss as a Ptc2D_Laser and keeps its
                // dark sprite and collision box until it arrives.
                if ( !MoveBossTo240_90( i ) )
                {
                    DarkBlt( i , APtc2D[ i ].Pos[ 0 ] );
                }
            }
            if ( !isACanDraw[ i ] )
            {
                if ( fAArray[ 0 ] >= ARoPrm * i )
                {
                    isACanDraw[ i ] = true;
                }
            }
        }
        #endregion

        #region [ MoveBossTo240_90() ]
        /// <summary>
        /// On the first call for an emitter, creates a laser particle at the emitter, aimed by
        /// atan(dx/dy) toward Game1.BossPtc.PBoss; if dy is 0 and dx is not, the float division
        /// gives infinity and Atan returns plus or minus pi/2. Each later call moves the particle
        /// by TElps * 18 and returns false, until its X is within 5 of FBossPosX; then it returns
        /// true without moving. Move is used when the boss has the smaller Y and Move2 otherwise,
        /// because atan alone cannot tell the two halves apart.
        /// </summary>
        private bool MoveBossTo240_90( int _ANum )
        {
            if ( APtc2D[ _ANum ] == null )
            {
                tempX = Game1.BossPtc.PBoss.X - APos[ _ANum ].X;
                tempY = Game1.BossPtc.PBoss.Y - APos[ _ANum ].Y;
                roTemp = (float)Math.Atan( tempX / tempY );
                APtc2D[ _ANum ] = new Ptc2D_Laser(
                            APos[ _ANum ].X , 
                            APos[ _ANum ].Y , 
                            roTemp , 
                            1 );
            }
            if ( 
                APtc2D[ _ANum ].Pos[ 0 ].X + 5 < Game1.BossPtc.FBossPosX || 
                APtc2D[ _ANum ].Pos[ 0 ].X - 5 > Game1.BossPtc.FBossPosX )
            {
                if ( Game1.BossPtc.PBoss.Y - APos[ _ANum ].Y < 0 )
                {
                    APtc2D[ _ANum ].Move( MovTimeHlp.TElps * 18 );
                }
                else
                {
                    APtc2D[ _ANum ].Move2( MovTimeHlp.TElps * 18 );
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion

        #region [ DrawBlt() ]
        /// <summary>
        /// Draws the dark particle at _p and registers a 4x4 collision box there with Game1.coll.
        /// </summary>
        private void DarkBlt( int _grpNum , Vector2 _p )
        {
            Game1.Ctt.c.DrawDarkPtc(
                Game1.sbBltA ,
                _p ,
                1 ,
                Color.White );
            Game1.coll._04x04_ForBraver( _p );
        }
        private void  菱形红( Vector2 _p , float _ro )
        {
            Game1.Ctt.c.draw菱形红(
                _p ,
                _ro ,
                Game1.sbBltNM );
            Game1.coll._04x04_ForBraver( _p );
        }

        private void 绿色小圆( Vector2 _p )
        {
            Game1.Ctt.Blt1.Draw_Sub3(
                _p ,
                1 ,
                Game1.sbBltNM );
            Game1.coll._04x04_ForBraver( _p );
        }

        /// <summary>
        /// Follows the same pattern as the helpers above, but with a 6x6 collision box.
        /// </summary>
        private void 红色大圆( Vector2 _p )
        {
            Game1.Ctt.Blt2.DrawT2_Red(
                _p ,
                0 ,
                0 ,
                Game1.sbBltNM );
            Game1.coll._06x06_ForBraver( _p );
        }

        /// <summary>
        /// On a slot's first call, captures the direction as phase / 10 + 60 and the origin as the
        /// emitter's current position; later calls only advance along that fixed line. Draw runs
        /// DrawA before the bullets of the same emitter, so the origin is this frame's emitter
        /// position.
        /// </summary>
        private void DrawBlt1( int _ANum , int _BNum )
        {
            if ( BPos1[ _ANum , _BNum ].X == 9999 )
            {
                BRo1[ _ANum , _BNum ] = (int)fAArray[ _ANum ] / 10 + 60;
                if ( BRo1[ _ANum , _BNum ] >= 360 )
                {
                    // Integer modulo 360: a phase of 3500 gives 350 + 60 = 410, which reduces to
                    // 50. The phase stays below 3600, so the sum is at most 419.
                    BRo1[ _ANum , _BNum ] = BRo1[ _ANum , _BNum ] - BRo1[ _ANum , _BNum ] / 360 * 360;
                }
                BPos1[ _ANum , _BNum ] = APos[ _ANum ];
            }
            // The offset grows linearly with fBR along the table's direction vector, scaled by
            // Cfg.ItvPlus * 100.
            BPosTemp = BPos1[ _ANum , _BNum ] + Cir.c0360.cir[ BRo1[ _ANum , _BNum ] ] * fBR[ _ANum , _BNum ]*Cfg.ItvPlus*100;
            RealPos1[ _ANum , _BNum ] = BPosTemp;
            // The sprite rotation is the negated sum of the ro table entries for the launch angle
            // and for 90.
            roTemp = -( Cir.c0360.ro[ BRo1[ _ANum ,_BNum] ] + Cir.c0360.ro[ 90 ] );
            Game1.Ctt.c.draw菱形紫(
                RealPos1[ _ANum , _BNum ] ,
                roTemp ,
                Game1.sbBltA );
            Game1.coll._04x04_ForBraver( RealPos1[ _ANum , _BNum ] );
        }
        /// <summary>
        /// Works like DrawBlt1 for the second bullet set, with B2Param in place of 60; at B2Param
        /// 70, phase 3590 gives 359 + 70 = 429, which reduces to 69.
        /// </summary>
        private void DrawBlt2( int _ANum , int _BNum )
        {
            if ( BPos2[ _ANum , _BNum ].X == 9999 )
            {
                BRo2[ _ANum , _BNum ] = (int)fAArray[ _ANum ] / 10 + (int)B2Param;
                if ( BRo2[ _ANum , _BNum ] >= 360 )
                {
                    BRo2[ _ANum , _BNum ] = BRo2[ _ANum , _BNum ] - BRo2[ _ANum , _BNum ] / 360 * 360;
                }
                BPos2[ _ANum , _BNum ] = APos[ _ANum ];
            }
            BPosTemp = BPos2[ _ANum , _BNum ] + Cir.c0360.cir[ BRo2[ _ANum , _BNum ] ] * fBR[ _ANum , _BNum ] * Cfg.ItvPlus*100;
            RealPos2[ _ANum , _BNum ] = BPosTemp;
            roTemp = -( Cir.c0360.ro[ BRo2[ _ANum ,_BNum] ] + Cir.c0360.ro[ 90 ] );
            Game1.Ctt.c.draw菱形紫(
                RealPos2[ _ANum , _BNum ] ,
                roTemp ,
                Game1.sbBltA );
            Game1.coll._04x04_ForBraver( RealPos2[ _ANum , _BNum ] );
        }

        #endregion

        #region [ isLast - isOver ]
        /// <summary>
        /// Latches IsLast once the last bullet of emitter 1 has been drawn at least once.
        /// </summary>
        private void chkIsLast()
        {
            if ( !IsLast )
            {
                if ( RealPos1[ 1 , BCount - 1 ].X != 9999 )
                {
                    IsLast = true;
                }
            }
        }
        /// <summary>
        /// Latches IsOver once that same bullet has a position that IsOutScr.Chk300 reports as off
        /// screen.
        /// </summary>
        private void chkIsOver()
        {
            if ( !IsOver )
            {
                if ( RealPos1[ 1 , BCount - 1 ].X != 9999 )
                {
                    if (IsOutScr.Chk300(RealPos1[ 1 , BCount-1 ]) )
                    {
                        IsOver = true;
                    }
                }
            }
        }
        #endregion

    }
}
