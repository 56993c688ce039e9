/*
 * Runs one fight segment. Each frame it adds the elapsed time, updates and draws three path-driven
 * enemies and two particles, then draws the bullet pattern centred on the outer path's position.
 * Init must run before Draw. Once the outer enemy's HP reaches zero, Draw_Eny marks the others
 * dead as well.
 */
using RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Blt;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Ctrl
{
    public class CtrlL : CtrlBase
    {
        /// <summary>
        /// 边缘魔法阵的实际坐标
        /// </summary>
        private Vector2 realPos { get { return init.c.path_引导水晶外围.RealPos; } }

        /// <summary>
        /// Read from init.c on every access and passed to the bullet pattern as its HP-zero flag.
        /// </summary>
        private bool isHp0 { get { return init.c.IsHp0; } }

        public Init init = new Init();
        public CtrlL() { }

        #region [ 初始化 ] 
        public void Init( float _hp , AldeRen.EBrkType _brk , Vector2 _spd , float _bSpd , Vector2 _amend )
        {
            BaseInit();
            init.InitPrm( 0 , _brk , _spd , _bSpd , _amend );
        }
        #endregion

        #region [ Draw ]
        public void Draw()
        {
            // Elapsed time is accumulated before anything moves, so this frame's updates see the
            // new total.
            init.ElpsTime += MovTimeHlp.TElps;
            Draw_Eny();
            Draw_Blt();
        }

        private void Draw_Eny()
        {
            init.c.path_引导水晶.Update();
            init.c.path_引导水晶.Draw_HPCheck( init.eBrkType );
            init.c.path_地球.Update();
            init.c.path_地球.Draw_HPCheck( init.eBrkType ); 
            init.c.path_引导水晶外围.Update();
            init.c.path_引导水晶外围.Draw_HPCheck( init.eBrkType );
            init.c.ptc中心.Draw( Game1.sbBltA , init.c.path_引导水晶.RealPos );
            init.c.ptc圆.Draw( Game1.sbBltA , init.c.path_引导水晶.RealPos );
            // Once the outer ring's HP is zero, every later frame zeroes the crystal's HP and ends
            // both particles.
            if ( init.c.path_引导水晶外围.IsHp0 )
            {
                init.c.path_引导水晶.IsHp0 = true;
                init.c.path_引导水晶.eny1.HP = 0;
                init.c.path_地球.IsHp0 = true;
                init.c.ptc圆.IsOver = true;
                init.c.ptc中心.IsOver = true;
            }
        }
        private void Draw_Blt()
        {
            init.b_02_360两束.Draw( realPos, isHp0 );
            if(init.c.path_引导水晶外围.Path1.IsReach[0] )
            {

            }
        }
        #endregion
    } //class
} //ns
