/*
 * Runs one enemy each frame. Init calls BaseInit, then sets up the path and bullets. Draw adds
 * elapsed time only while the enemy is alive and its path is not over, updates and draws the path,
 * and fires bullets from its current position when BaseDraw returns true.
 */
using Microsoft.Xna.Framework;

using AldeRen;


namespace RalriNix._06_Eny._3C.G1.椭圆24
{
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();


        public Ctrl()
        {
        }
        public void Init(   float _hp, AldeRen.EBrkType _brk, Vector2 _pBg,
                            Vector2 _pEd, Vector2 _spd, int _score )
        {
            BaseInit();

            init.InitPrm( _hp, _brk, _pBg, _pEd, _spd, _score );
        }
        public void Draw()
        {
            if ( !init.path.IsHp0 && !init.path.IsOver ) init.ElpsTime += MovTimeHlp.TElps;

            init.path.Update();

            init.path.Draw_HPCheck( init.eBrkType );

            if ( BaseDraw() ) init.blt1.Draw( init.path.RealPos, init.path.IsHp0 );
        }
    }
}
