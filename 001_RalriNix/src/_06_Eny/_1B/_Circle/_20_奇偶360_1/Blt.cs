/*
 * Spawns ten groups of 64 shots around the enemy, one group per time step, and moves only half of
 * each group. Odd groups move their odd slots drawn with draw菱形红, and even groups move their even
 * slots drawn with DrawBig红 at a lower speed. Ctrl runs Blt each frame and, on zero hp or during a
 * bomb's defense field, clears shots near a center into the storm lists, awarding one gem each.
 * The pattern ends when a zero-hp counter hits its limit or, while the enemy is alive, on an
 * off-screen check of the last slot.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._1B._Circle._20_奇偶360_1
{
    public class Blt
    {
        float itv = 0;
        /// <summary>
        /// Group i starts once itv passes i * 0.09090909, so group 9 starts after about 0.818.
        /// </summary>
        const float itvLmt = 0.09090909f;

        /// <summary>
        /// spd菱形 moves the odd groups and spd圆 the even ones, each scaled by Cfg.ItvPlus every
        /// frame.
        /// </summary>
        float spd菱形 = 220;
        float spd圆 = 154;

        /// <summary>
        /// Positions by group and slot; X 9999 marks a group that has not spawned.
        /// </summary>
        public Vector2[ , ] Pos;

        public bool[ , ] IsStorm;

        public int BGNum = 10;
        public int BNum = 64;

        public Blt( )
        {
            this.Pos = new Vector2[ this.BGNum , this.BNum ];
            this.IsStorm = new bool[ this.BGNum , this.BNum ];
        }

        public void Init( )
        {
            // Only X is reset here; the new IsStorm array makes every clear flag start false.
            this.itv = 0; for ( int i = 0; i < BGNum; i++ ) for ( int j = 0; j < BNum; j++ ) this.Pos [ i , j ].X = 9999;
            this.IsStorm = new bool[ this.BGNum , this.BNum ];
        }

        public void Draw( Vector2 _enyPos , bool _isHp0 )
        {
            // itv stops on zero-hp frames, so groups not started by then never start.
            if ( !_isHp0 ) this.itv += Cfg.ItvPlus / Res.W;

            for ( int i = 0; i < BGNum; i++ )
                if ( this.itv > itvLmt * i )
                {

                    // Each slot spawns at the enemy plus a random offset of up to 8 per axis
                    // scaled by Res.V2, and it already moves on that same frame.
                    if ( this.Pos [ i , 0 ].X == 9999 )
                        for ( int j = 0; j < BNum; j++ )
                            this.Pos [ i , j ] = _enyPos + new Vector2( RanHlp.Flt( -8f , 8f ) , RanHlp.Flt( -8f , 8f ) ) * Res.V2;

                    // Odd groups rotate each sprite by -Cir.c0064.ro[j] plus Cir.c0360.ro[90];
                    // even groups register collisions through _06x06_ForBraver instead of
                    // _04x04_ForBraver.
                    if ( i % 2 == 1 )
                    {
                        for ( int j = 0; j < BNum; j++ )
                            if ( !IsStorm [ i , j ] )
                                if ( j % 2 == 1 )
                                {
                                    this.Pos [ i , j ].X += Cir.c0064.cir [ j ].X * Cfg.ItvPlus * spd菱形;
                                    this.Pos [ i , j ].Y += Cir.c0064.cir [ j ].Y * Cfg.ItvPlus * spd菱形;

                                    Game1.Ctt.c.draw菱形红( this.Pos [ i , j ] , -Cir.c0064.ro [ j ] + Cir.c0360.ro [90] , Game1.sbBltA );
                                    Game1.coll._04x04_ForBraver( this.Pos [ i , j ] );
                                }
                    }
                    else
                    {
                        for ( int j = 0; j < BNum; j++ )
                            if ( !IsStorm [ i , j ] )
                                if ( j % 2 != 1 )
                                {
                                    this.Pos [ i , j ] += Cir.c0064.cir[j] * Cfg.ItvPlus * spd圆;
                                    Game1.Ctt.cShot.DrawBig红(Pos[i, j],Game1.sbBltA);
                                    Game1.coll._06x06_ForBraver( this.Pos [ i , j ] );
                                }
                    }
                }
                else break;
        }
    }








    public class Ctrl : BltBase, IBlt
    {
        private Blt blt;
        /// <summary>
        /// These hold the last slot, group 9 and slot 63, which is odd in both and so is one of the
        /// slots that move.
        /// </summary>
        private int tmpI;
        private int tmpJ;

        public Ctrl( )
        {
            this.blt = new Blt();
        }

        public void Init( )
        {
            this.BaseInit();
            this.blt.Init();
        }

        public void Draw( Vector2 _enyPos , bool _isHp0 )
        {
            if ( this.IsOver ) return;

            // The first zero-hp frame clears shots near the enemy into storm.StormPos once; later
            // frames draw storm and breakFA until the storm counter reaches its limit.
            if ( _isHp0 )
            {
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

            // Bomb clearing runs on any frame, with or without zero hp, centered on
            // Game1.Braver.PReal.
            if ( MovTimeHlp.IsBeginDefenseField( Game1.Braver.Bomb.IsBegin , Cfg.eBombType ) )
                this.Draw_Hp0_StormColl( Game1.Braver.PReal , Game1.Storm_Small , this.storm.BombPos );

            //子弹移动.
            if ( this.isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt ) this.blt.Draw( _enyPos , _isHp0 );

            // Shots stop moving once the shot counter is at its limit, and that also ends the
            // pattern.
            if ( this.isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt ) this.IsOver = true;
            if ( this.isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt ) this.IsOver = true;
        }











        void Draw_Hp0_StormColl( Vector2 _pos , float _dist , List<Vector2> _listP )
        {
            if ( this.blt == null ) return; if ( this.blt.Pos == null ) return;

            //子弹打中灵弹.
            for ( int i = 0; i < this.blt.Pos.GetLength( 0 ); i++ )
                for ( int j = 0; j < this.blt.Pos.GetLength( 1 ); j++ )
                {
                    // Unspawned slots still hold X 9999 and are skipped, so they award no gem;
                    // so are slots already cleared.
                    if ( this.blt.Pos[ i , j ].X == 9999 || this.blt.IsStorm[ i , j ] ) continue;
                    // Slots of the half of a ring that is never moved or drawn are skipped too.
                    if ( i % 2 != j % 2 ) continue;

                    this.distX = MathHelper.Distance( this.blt.Pos [ i , j ].X , _pos.X );
                    this.distY = MathHelper.Distance( this.blt.Pos [ i , j ].Y , _pos.Y );
                    if ( IsOutScr.IsInStorm( this.distX , this.distY , _dist ) )
                    {
                        _listP.Add( this.blt.Pos [ i , j ] );
                        // A cleared bullet is no longer moved, drawn or collided, and later
                        // scans skip it.
                        this.blt.IsStorm[i,j] = true;

                        Game1.score.AddGem( 1 );
                    }
                }
        }








        void Draw_NoHp0_IsLastOutScreen( )
        {
            if ( this.blt.Pos == null ) return;
            this.tmpI = this.blt.Pos.GetLength(0)-1;
            this.tmpJ = this.blt.Pos.GetLength(1)-1;
            // IsOver is left unchanged until the last group has spawned; after that it takes
            // Chk500's result on every frame while the enemy is alive.
            if ( this.blt.Pos[ this.tmpI, this.tmpJ].X != 9999 )
                this.IsOver = ChkLastOutScreen.Chk500( this.blt.Pos[ this.tmpI, this.tmpJ ] );
        }
    }
}
