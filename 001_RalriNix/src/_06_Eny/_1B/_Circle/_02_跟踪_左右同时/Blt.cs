/*
 * Fires three pairs of trailing shots, one BltL and one BltR per pair, and switches the pairs on
 * one after another as Blt.Draw accumulates time. Each BltL moves a head point through phases kept
 * in status: two drift phases driven by Ptp.PtpEachTime.Update, then a Ptp.PtpOneTime path built
 * from the head position and a point read from Game1.Braver. Every frame it pushes its previous
 * head position into a ten-entry history. It then draws every other entry at a shrinking scale as
 * a tail and registers a collision at each drawn point. Init resets all six parts and their
 * sentinel values so that an instance can be reused.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._1B._Circle._02_跟踪_左右同时
{
    public class Blt
    {
        public bool IsLast;
        public bool IsOver;
        /// <summary>
        /// Time accumulated from Cfg.ItvPlus / Res.W on frames where the enemy is not at zero hp;
        /// it gates when each pair starts.
        /// </summary>
        private float fTimes;
        const float itv = 0.25f;

        public BltL bltL1;
        public BltL bltL2;
        public BltL bltL3;
        public BltR bltR1;
        public BltR bltR2;
        public BltR bltR3;

        public Blt( )
        {
            this.bltL1 = new BltL( );
            this.bltL2 = new BltL( );
            this.bltL3 = new BltL( );
            this.bltR1 = new BltR( );
            this.bltR2 = new BltR( );
            this.bltR3 = new BltR( );
        }

        public void Init( )
        {
            this.IsLast = false;
            this.IsOver = false;

            this.fTimes = 0;
            this.bltL1.Init( );
            this.bltL2.Init( );
            this.bltL3.Init( );
            this.bltR1.Init( );
            this.bltR2.Init( );
            this.bltR3.Init( );
        }

        public void Draw( Vector2 _enyPos , bool _isHp0 )
        {
            // Time stops advancing once _isHp0 is true, so pairs not yet started never start,
            // while pairs already started keep being drawn.
            if ( !_isHp0 ) this.fTimes += Cfg.ItvPlus / Res.W;

            // With itv 0.25 the first pair starts on the first counted frame, the second once
            // fTimes passes 0.25 and the third once it passes 0.5; if _isHp0 is already true on
            // the first call, fTimes stays 0 and nothing is drawn.
            if(this.fTimes>0f)
            {
                this.bltL1.Draw( _enyPos , _isHp0 );
                this.bltR1.Draw( _enyPos , _isHp0 );
            }

            if ( this.fTimes > itv )
            {
                this.bltL2.Draw( _enyPos , _isHp0 );
                this.bltR2.Draw( _enyPos , _isHp0 );
            }

            if ( this.fTimes > 0.5f )
            {
                this.bltL3.Draw( _enyPos , _isHp0 );
                this.bltR3.Draw( _enyPos , _isHp0 );
            }
        }

        void chkIsLast( )
        {
          
        }

        void chkIsOver( )
        {
            
        }
    }

    public class BltL
    {
        const float spd2 = 650;
        public bool IsLast;
        public bool IsOver;
        float spd = 400;
        /// <summary>
        /// Phase of the head: 0 and 1 move posBg, 2 follows ptp; it only moves forward, and it is
        /// forced to 2 on zero hp.
        /// </summary>
        int status = 0;
        float status_time = 0;
        const float status_timeLmt1 = 0.8f;
        const float status_timeLmt2 = 1.6f;
        float itv;
        const float itvLmt = 0.015f;

        private Vector2 posBg;
       
        public Microsoft.Xna.Framework.Vector2 Pos;

        /// <summary>
        /// Ten past head positions, newest at index 0; X 9999 marks an entry that is not set, and
        /// IsStorm2 holds one flag per entry that shifts along with it.
        /// </summary>
        public List<Vector2> ListPosOther= new List<Vector2> ( );
        public List<bool> IsStorm2 = new List<bool>();

        Ptp.PtpOneTime ptp;
        public bool IsStorm;
        float [] scales;

        public BltL( )
        {
            this.ListPosOther.Clear();
            for ( int i = 0; i < 10; i++ ) { this.ListPosOther.Add( new Vector2() ); this.IsStorm2.Add( false ); }

            // Scale per history index; DrawBlt reads only the even indices, giving 1, 0.85, 0.8,
            // 0.75 and 0.6 from newest to oldest.
            this.scales = new float [ 10 ];
            this.scales [ 0 ] = 1;
            this.scales [ 1 ] = 0.9f;
            this.scales [ 2 ] = 0.85f;
            this.scales [ 3 ] = 0.85f;
            this.scales [ 4 ] = status_timeLmt1;
            this.scales [ 5 ] = status_timeLmt1;
            this.scales [ 6 ] = 0.75f;
            this.scales [ 7 ] = 0.75f;
            this.scales [ 8 ] = 0.6f;
            this.scales [ 9 ] = 0.6f;

            this.posBg = new Vector2( );
            this.posBg = Vector2.Zero;
        }

        public void Init( )
        {
            this.IsLast = false;
            this.IsOver = false;

            this.status = 0; this.status_time = 0;

            // Setting every entry and posBg.X to 9999 makes Blt尾Pos收集 refill the history and makes
            // Draw take the enemy position on the next frames.
            for ( int i = 0; i < ListPosOther.Count; i++ ) { this.ListPosOther [ i ] = new Vector2(9999,9999); this.IsStorm2 [ i ] = false; }
            this.itv = 0;
            this.ptp = null;
            this.posBg.X = 9999;

            this.Pos = new Vector2(9999,9999);

            this.IsStorm = false;
        }

        public void Draw( Vector2 _enyPos , bool _isHp0 )
        {
            if ( this.IsOver ) return;

            chkIsLast();
            chkIsOver();
            chkIsBegin发散();

            if ( !_isHp0 )
            {
                if ( this.status == 0 )
                {
                    this.status_time += Cfg.ItvPlus / Res.W;

                    // Status moves from 0 to 1 only while status_time is between 0.8 and 1.6, and
                    // from 1 to 2 once it passes 1.6; neither step happens on zero-hp frames.
                    if ( this.status_time > status_timeLmt1 && this.status_time < status_timeLmt2 )
                        this.status = 1;

                }
                else if ( this.status == 1 )
                {
                    this.status_time += Cfg.ItvPlus / Res.W;

                    if ( this.status_time > status_timeLmt2 )
                    {
                        this.status = 2;
                    }
                }
            }

            this.itv += Cfg.ItvPlus / Res.W;
            // The previous head position is pushed before this frame's move. On the first frame
            // after Init, posBg still has X 9999, so the whole history fills with X 9999 and none
            // of it is drawn; on the next frame posBg holds the enemy position and the history is
            // refilled with it.
            if ( this.status < 2 )
                this.Blt尾Pos收集( this.posBg );
            else
            {
                // In phase 2 nothing is recorded until ptp exists, which is from the frame after
                // it is built, and only while its RealPos.X is not 9999.
                if ( ptp != null )
                    if ( ptp.RealPos.X != 9999 )
                        this.Blt尾Pos收集( this.ptp.RealPos );
            }

            if ( this.posBg.X == 9999 ) this.posBg = _enyPos;

            // Zero hp skips straight to phase 2, so the head leaves on its path from wherever
            // posBg is.
            if ( _isHp0 ) this.status = 2;

            //1阶段
            if ( this.status < 2 )
            {
                this.posBg = Ptp.PtpEachTime.Update( this.posBg , Game1.Braver.ListLastFrame缩[5] , this.spd , Cfg.ItvPlus );

                // After the Ptp.PtpEachTime.Update step, phase 0 adds a drift of 250 per
                // Cfg.ItvPlus toward negative X and phase 1 a drift of 50 toward positive X.
                if ( this.status == 0 ) this.posBg.X -= Cfg.ItvPlus * 250;
                else if ( this.status == 1 ) this.posBg.X += Cfg.ItvPlus * 50;

                // While IsStorm is set, the head is neither drawn nor collided and Pos keeps its
                // last value, but DrawBlt still draws the tail.
                if ( !this.IsStorm )
                {
                    this.DrawBlt( this.posBg );
                    this.Pos = this.posBg;
                }
            }
            else
            {
                // The target is read from Game1.Braver only here, when the path is built once from
                // the current posBg; Init clears ptp so that the next use builds a new one.
                if ( this.ptp == null ) 
                    this.ptp = new AldeRen.Ptp.PtpOneTime( this.posBg , Game1.Braver.ListLastFrame缩[5] );

                this.ptp.Update_always( spd2 * Res.W , Game1.Braver.Bomb.IsBegin, Cfg.eBombType );

               
                    if ( !this.IsStorm )
                    {
                        this.DrawBlt( this.ptp.RealPos );

                        this.Pos = this.ptp.RealPos;
                    }
            }
        }

        void DrawBlt( Vector2 _p )
        {
            if ( !this.IsStorm )
            {
                Game1.Ctt.c.DrawDarkPtc( Game1.sbBltA , _p , 1 , Color.White );
                Game1.coll._04x04_ForBraver( _p );
            }

            // Steps by two over indices 0 to 8, skipping entries flagged in IsStorm2 and entries
            // whose X is still 9999.
            for ( int i = 0; i < this.ListPosOther.Count - 1; i += 2 )
                if ( !this.IsStorm2 [ i ] )
                    if ( this.ListPosOther [ i ].X != 9999 )
                    {
                        Game1.Ctt.c.DrawDarkPtc( Game1.sbBltA , this.ListPosOther [ i ] , this.scales [ i ] , Color.White );
                        Game1.coll._04x04_ForBraver( this.ListPosOther [ i ] );
                    }
        }

        void chkIsLast( )
        {
        }

        void chkIsOver( )
        {
        }

        void chkIsBegin发散( )
        {
        }

        void Blt尾Pos收集( Vector2 _p )
        {
            if ( this.ListPosOther [ 0 ].X == 9999 )
            {
                for ( int i = 0; i < this.ListPosOther.Count; i++ )
                    this.ListPosOther [ i ] = _p;
            }

            // Shifting from the end drops the oldest entry and keeps each IsStorm2 flag with its
            // position; the new entry always starts unflagged.
            for ( int i = this.ListPosOther.Count - 1; i >= 1; i-- ) { this.ListPosOther [ i ] = this.ListPosOther [ i - 1 ]; this.IsStorm2 [ i ] = this.IsStorm2 [ i - 1 ]; }
            this.ListPosOther [ 0 ] = _p;
            this.IsStorm2 [ 0 ] = false;
        }
    }
}
