/*
 * Runs one fixed-position enemy each frame. Draw adds elapsed time while the enemy is alive, then
 * waits for the opening effect to finish. After that it sums time, and once the sum passes 4 it
 * plays the closing effect. When that effect ends, the path is marked over. Init must be called
 * before Draw.
 */
using Microsoft.Xna.Framework;

using AldeRen;


namespace RalriNix._06_Eny._3C.G1.传送1
{
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();


        public _00_Hlp.Effect2D.TimeCompress_Small tcBegin = new _00_Hlp.Effect2D.TimeCompress_Small();
        public _00_Hlp.Effect2D.TimeCompress_Small_Back tcEnd = new _00_Hlp.Effect2D.TimeCompress_Small_Back();

        private const float fTime_tc1OverLmt = 4F;
        private float fTime_tc1Over = 0F;




        public Ctrl()
        {
        }

        public void Init(   float _hp, AldeRen.EBrkType _brk, Vector2 _pBg,
                            int _score )
        {
            BaseInit();

            init.InitPrm( _hp, _brk, _pBg, _score );



            tcBegin.Init();
            tcEnd.Init();

            fTime_tc1Over = 0F;
        }
        public void Draw()
        {
            if ( !init.path.IsHp0 && !init.path.IsOver ) init.ElpsTime += MovTimeHlp.TElps;


            //判断开场CD返回是否结束


            init.path.ChkIsOver_TcBegin( ref tcBegin );
            // Until the opening effect is over, nothing is updated or drawn and no bullets fire.
            if ( !tcBegin.IsOver ) return;


            if ( tcBegin.IsOver )
            {
                // Adds Cfg.ItvPlus / Res.W each frame. Once the sum passes 4, the closing effect
                // is drawn every frame until the path is over.
                fTime_tc1Over += Cfg.ItvPlus / Res.W;

                if ( fTime_tc1Over > fTime_tc1OverLmt && !init.path.IsOver )
                    init.path.ChkIsOver_TcEnd( ref tcEnd );
            }

            if ( tcEnd.IsOver ) init.path.IsOver = true;



            init.path.Update();
            init.path.Draw_HPCheck( init.eBrkType );

            if ( BaseDraw() ) init.blt.Draw( init.RealPos, init.path.IsHp0 );
        }
    }
}
