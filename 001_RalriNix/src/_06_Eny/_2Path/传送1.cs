/*
 * Keeps an enemy at one fixed spot and draws the opening and closing time-compress effects there.
 * Each constructor creates the flying object at a zero offset from one of four object kinds (FA1C,
 * HP-carrying FA2, and their _Inv forms), then makePath stores a one-segment Path1.
 * ChkIsOver_TcBegin and ChkIsOver_TcEnd take the effect position from the first non-null slot,
 * checked Path1 to Path4, and mark the effect over when every slot is null. Update and
 * Draw_HPCheck forward to the base class.
 */
using Microsoft.Xna.Framework;

using PathSys;


using AldeRen;
using AldeRen.Ptp;



namespace RalriNix._06_Eny._2Path
{
    public class 传送1 : PathBase
    {
        public 传送1( _043_FA._1.FA1C _fa, Vector2 _bg, float _overDelay, int _score )
        {
            BaseCreateFA1( _fa, Vector2.Zero );
            Init( _bg, _overDelay );

            makePath( _bg );
        }
        public 传送1( _043_FA._1_Inv.FA1C _fa, Vector2 _bg, float _overDelay, int _score )
        {
            BaseCreateFA1( _fa, Vector2.Zero );
            Init( _bg, _overDelay );

            makePath( _bg );
        }
        public 传送1( _043_FA._2.FA2 _fa, float _hp, Vector2 _bg, float _overDelay, int _score )
        {
            BaseCreateFA2( _fa, _hp, Vector2.Zero );
            Init( _bg, _overDelay );

            makePath( _bg );
        }
        public 传送1( _043_FA._2_Inv.FA2 _fa, float _hp, Vector2 _bg, float _overDelay, int _score )
        {
            BaseCreateFA2( _fa, _hp, Vector2.Zero );
            Init( _bg, _overDelay );

            makePath( _bg );
        }
        private void makePath( Vector2 _bg )
        {
            // Start and end are both _bg, so the only segment has zero length and the enemy stays
            // at its spawn point.
            PtpOneTime p0 = new PtpOneTime( _bg, _bg );
            p0.Init();


            Path1 = new Path_Type1();
            Path1.Add( p0, 0 );
        }
        private void Init( Vector2 _bg, float _overDelay )
        {
        }


        public void Update()
        {
            BaseUpdate();
        }
        public void Draw_HPCheck( EBrkType _type )
        {
            Draw( _type );
        }


        public void ChkIsOver_TcBegin( ref _00_Hlp.Effect2D.TimeCompress_Small _tc )
        {
            // After IsOver is set, return at once so a finished effect is not drawn again on later
            // frames.
            if ( _tc.IsOver ) return;


            // Only the first non-null slot gives the position; here that is Path1, and its list
            // must also be non-empty.
            if ( Path1 != null )
            {
                if ( Path1.Ptp != null ) if ( Path1.Ptp.Count != 0 ) _tc.Draw( Path1.Ptp[0].BgPos, true );
            }
            else if ( Path2 != null )
            {
                if ( Path2.Ptp != null ) _tc.Draw( Path2.Ptp.BgPos, true );
            }
            else if ( Path3 != null )
            {
                if ( Path3.ListP != null ) _tc.Draw( Path3.ListP[0], true );
            }
            else if ( Path4 != null )
            {
                if ( Path4.Ptp != null ) _tc.Draw( Path4.Ptp[0].BgPos, true );
            }

            else _tc.IsOver = true;
        }

        /// <summary>
        /// Same slot order and position rule as ChkIsOver_TcBegin, applied to the closing effect.
        /// </summary>
        public void ChkIsOver_TcEnd( ref _00_Hlp.Effect2D.TimeCompress_Small_Back _tc )
        {
            if ( _tc.IsOver ) return;


            if ( Path1 != null )
            {
                if ( Path1.Ptp != null ) if ( Path1.Ptp.Count != 0 ) _tc.Draw( Path1.Ptp[0].BgPos, true );
            }
            else if ( Path2 != null )
            {
                if ( Path2.Ptp != null ) _tc.Draw( Path2.Ptp.BgPos, true );
            }
            else if ( Path3 != null )
            {
                if ( Path3.ListP != null ) _tc.Draw( Path3.ListP[0], true );
            }
            else if ( Path4 != null )
            {
                if ( Path4.Ptp != null ) _tc.Draw( Path4.Ptp[0].BgPos, true );
            }

            else _tc.IsOver = true;
        }
    }
}
