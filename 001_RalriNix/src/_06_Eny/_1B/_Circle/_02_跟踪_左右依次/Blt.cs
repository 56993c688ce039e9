/*
 * Fires six homing shots one after another and ends the pattern when the last one leaves the
 * screen or when the enemy's death timers run out. Blt keeps a clock that grows only while the
 * enemy is alive, and starts each shot once that clock passes its threshold. Ctrl owns one Blt
 * and, each frame, checks for the end, runs the death sweep or the bomb sweep, then draws the
 * shots. A sweep adds each nearby head or tail point to a list, marks it with IsStorm or IsStorm2
 * so it is counted once, and awards a gem per point. Init must run before the first Draw.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._1B._Circle._02_跟踪_左右依次
{
    /// <summary>
    /// The same six homing shots as the simultaneous version, fired one at a time and alternating
    /// left and right, 0.15 apart.
    /// </summary>
    public class Blt
    {
        public bool IsLast;
        public bool IsOver;
        /// <summary>
        /// Start clock compared against the thresholds in Draw; it stays at 0 until the first
        /// living frame.
        /// </summary>
        private float itv;
        /// <summary>
        /// Only the first gap uses itvLmt; the later starts are written out as multiples of 0.15,
        /// up to 0.75 for bltR3.
        /// </summary>
        float itvLmt = 0.15f;

        /// <summary>
        /// Public so Ctrl can pass each shot by ref to its sweep helpers.
        /// </summary>
        public RalriNix._06_Eny._1B._Circle._02_跟踪_左右同时.BltL bltL1;
        public RalriNix._06_Eny._1B._Circle._02_跟踪_左右同时.BltL bltL2;
        public RalriNix._06_Eny._1B._Circle._02_跟踪_左右同时.BltL bltL3;
        public RalriNix._06_Eny._1B._Circle._02_跟踪_左右同时.BltR bltR1;
        public RalriNix._06_Eny._1B._Circle._02_跟踪_左右同时.BltR bltR2;
        public RalriNix._06_Eny._1B._Circle._02_跟踪_左右同时.BltR bltR3;

        public Blt( )
        {
            this.bltL1 = new RalriNix._06_Eny._1B._Circle._02_跟踪_左右同时.BltL();
            this.bltL2 = new RalriNix._06_Eny._1B._Circle._02_跟踪_左右同时.BltL();
            this.bltL3 = new RalriNix._06_Eny._1B._Circle._02_跟踪_左右同时.BltL();
            this.bltR1 = new RalriNix._06_Eny._1B._Circle._02_跟踪_左右同时.BltR();
            this.bltR2 = new RalriNix._06_Eny._1B._Circle._02_跟踪_左右同时.BltR();
            this.bltR3 = new RalriNix._06_Eny._1B._Circle._02_跟踪_左右同时.BltR();
        }

        /// <summary>
        /// Resets the clock and every shot, so a reused Blt starts again from the first left shot.
        /// </summary>
        public void Init( )
        {
            this.IsLast = false;
            this.IsOver = false;

            this.itv = 0;
            this.bltL1.Init();
            this.bltL2.Init();
            this.bltL3.Init();
            this.bltR1.Init();
            this.bltR2.Init();
            this.bltR3.Init();
        }

        public void Draw( Vector2 _enyPos , bool _isHp0 )
        {
            // The clock freezes once the enemy is dead, so shots already started keep moving but
            // no new shot begins.
            if ( !_isHp0 ) this.itv += Cfg.ItvPlus / Res.W;

            // Each shot keeps being drawn after its start time; a shot that has not started is
            // never called and keeps Pos X at 9999.
            if ( this.itv > 0 ) this.bltL1.Draw( _enyPos , _isHp0 );
            if ( this.itv > this.itvLmt ) this.bltR1.Draw( _enyPos , _isHp0 );
            // The comparisons are strict, so each shot starts on the first frame the clock goes
            // past its threshold, not on the frame it equals it.
            if ( this.itv > 0.30f ) this.bltL2.Draw( _enyPos , _isHp0 );
            if ( this.itv > 0.45000002f ) this.bltR2.Draw( _enyPos , _isHp0 );
            if ( this.itv > 0.6f ) this.bltL3.Draw( _enyPos , _isHp0 );
            if ( this.itv > 0.75f ) this.bltR3.Draw( _enyPos , _isHp0 );
        }
    }

    /// <summary>
    /// Drives one Blt through the enemy's life and death. storm, breakFA, IsOver and the two death
    /// counters come from BltBase.
    /// </summary>
    public class Ctrl : BltBase, IBlt
    {
        private Blt blt;

        public Ctrl( )
        {
            this.blt = new Blt();
        }

        /// <summary>
        /// BaseInit clears the shared death and storm state, and blt.Init restarts the six shots.
        /// </summary>
        public void Init( )
        {
            this.BaseInit();
            this.blt.Init();
        }

        public void Draw( Vector2 _enyPos , bool _isHp0 )
        {
            // Once the pattern is over, nothing draws or sweeps, not even a bomb sweep.
            if ( this.IsOver ) return;

            if ( _isHp0 )
            {
                // IsLoadPos limits the death sweep to the first dead frame. breakFA is given the
                // same StormPos list, so both effects show the points gathered then.
                if ( !this.storm.IsLoadPos )
                {
                    this.Draw_Hp0_StormColl( _enyPos , Game1.Storm_Small , this.storm.StormPos );
                    this.breakFA.ListPos = this.storm.StormPos;
                    this.storm.IsLoadPos = true;
                }
                else
                {
                    // Effects draw only from the second dead frame on, and stop when the storm
                    // counter reaches its limit.
                    if ( this.isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt )
                    {
                        this.storm.Draw();
                        this.breakFA.Draw();
                    }
                }

                // Each counter adds elapsed time per dead frame and stops at its limit. Reaching
                // either limit ends the pattern below.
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

            // The bomb sweep centres on the player and collects into BombPos, kept apart from the
            // enemy-death list StormPos.
            if ( MovTimeHlp.IsBeginDefenseField( Game1.Braver.Bomb.IsBegin , Cfg.eBombType ) )
                this.Draw_Hp0_StormColl( Game1.Braver.PReal , Game1.Storm_Small , this.storm.BombPos );

            //子弹移动.
            if ( this.isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt ) this.blt.Draw( _enyPos , _isHp0 );

            // The limits are checked after drawing, so the frame that reaches a limit still draws
            // the shots.
            if ( this.isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt ) this.IsOver = true;
            if ( this.isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt ) this.IsOver = true;
        }










        /// <summary>
        /// Sweeps the head and tail points of all six shots. Points of shots that have not started
        /// still hold 9999 and are skipped.
        /// </summary>
        void Draw_Hp0_StormColl( Vector2 _pos , float _dist , List<Vector2> _listP )
        {
            if ( this.blt == null ) return;

            //L
            this.Draw_Hp0_StormColl_L( _pos , _dist , _listP , ref this.blt.bltL1 );
            this.Draw_Hp0_StormColl_L( _pos , _dist , _listP , ref this.blt.bltL2 );
            this.Draw_Hp0_StormColl_L( _pos , _dist , _listP , ref this.blt.bltL3 );

            //R
            this.Draw_Hp0_StormColl_R( _pos , _dist , _listP , ref this.blt.bltR1 );
            this.Draw_Hp0_StormColl_R( _pos , _dist , _listP , ref this.blt.bltR2 );
            this.Draw_Hp0_StormColl_R( _pos , _dist , _listP , ref this.blt.bltR3 );
        }

        /// <summary>
        /// Clears the head and the tail points of one left shot. ref lets the call change the field
        /// itself, but only fields of the same object change here.
        /// </summary>
        void Draw_Hp0_StormColl_L( Vector2 _pos , float _dist , List<Vector2> _listP , ref RalriNix._06_Eny._1B._Circle._02_跟踪_左右同时.BltL _b )
        {
            // A head is skipped if it still holds the 9999 marker or has already been swept; this
            // keeps one gem per point.
            if ( _b.Pos.X != 9999 && !_b.IsStorm )
            {
                this.distX = MathHelper.Distance( _b.Pos.X , _pos.X );
                this.distY = MathHelper.Distance( _b.Pos.Y , _pos.Y );
                if ( IsOutScr.IsInStorm( this.distX , this.distY , _dist ) )
                {
                    _listP.Add( _b.Pos );
                    _b.IsStorm = true;

                    Game1.score.AddGem( 1 );
                }
            }

            // A tail point is cleared through IsStorm2 only; the head can keep flying after its
            // trail is cleared, and the trail after its head.
            if ( _b.ListPosOther != null )
            {
                // IsStorm2 is read with the same index as ListPosOther, so it needs at least as
                // many entries.
                for ( int i = 0; i < _b.ListPosOther.Count; i++ )
                    if ( _b.ListPosOther [ i ].X != 9999 && !_b.IsStorm2 [ i ] )
                    {
                        this.distX = MathHelper.Distance( _b.ListPosOther [ i ].X , _pos.X );
                        this.distY = MathHelper.Distance( _b.ListPosOther [ i ].Y , _pos.Y );
                        if ( IsOutScr.IsInStorm( this.distX , this.distY , _dist ) )
                        {
                            _listP.Add( _b.ListPosOther [ i ] );
                            _b.IsStorm2 [ i ] = true;

                            Game1.score.AddGem( 1 );
                        }
                    }
            }
        }

        /// <summary>
        /// Same steps as the left helper; it is a separate method because the right shot is a
        /// different type.
        /// </summary>
        void Draw_Hp0_StormColl_R( Vector2 _pos , float _dist , List<Vector2> _listP , ref RalriNix._06_Eny._1B._Circle._02_跟踪_左右同时.BltR _b )
        {
            if ( _b.Pos.X != 9999 && !_b.IsStorm )
            {
                this.distX = MathHelper.Distance( _b.Pos.X , _pos.X );
                this.distY = MathHelper.Distance( _b.Pos.Y , _pos.Y );
                if ( IsOutScr.IsInStorm( this.distX , this.distY , _dist ) )
                {
                    _listP.Add( _b.Pos );

                    _b.IsStorm = true;

                    Game1.score.AddGem( 1 );
                }
            }

            if ( _b.ListPosOther != null )
            {
                for ( int i = 0; i < _b.ListPosOther.Count; i++ )
                    if ( _b.ListPosOther [ i ].X != 9999 && !_b.IsStorm2 [ i ] )
                    {
                        this.distX = MathHelper.Distance( _b.ListPosOther [ i ].X , _pos.X );
                        this.distY = MathHelper.Distance( _b.ListPosOther [ i ].Y , _pos.Y );
                        if ( IsOutScr.IsInStorm( this.distX , this.distY , _dist ) )
                        {
                            _listP.Add( _b.ListPosOther [ i ] );
                            _b.IsStorm2 [ i ] = true;

                            Game1.score.AddGem( 1 );
                        }
                    }
            }
        }

        /// <summary>
        /// Runs only on living frames, so during death the pattern can end only through the
        /// counters.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen( )
        {
            if ( this.blt == null ) return;
            // bltR3 fires last, so it is the only shot checked. The pattern ends only once it has
            // been drawn and then leaves the screen.
            if ( this.blt.bltR3 == null ) return;

            // Until bltR3 has started, its position is the marker, so the end check waits.
            if ( this.blt.bltR3.Pos.X == 9999 ) return;

            // Draw returns early once IsOver is true, so a true result here stays.
            this.IsOver = ChkLastOutScreen.Chk300( this.blt.bltR3.Pos );
        }
    }
}
