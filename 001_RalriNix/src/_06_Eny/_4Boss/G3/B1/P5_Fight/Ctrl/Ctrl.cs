/*
 * Runs one fight phase per frame: Init resets base state and the shared Init holder, and each Draw
 * adds the elapsed time, updates and draws the three crystal paths and their particles, then draws
 * one bullet pattern at the outer crystal's position.
 */
using Microsoft.Xna.Framework;
using AldeRen;

using Cry = RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Ctrl.Eny.Crystal;

//TestCrystal

namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Ctrl
{
    public class Ctrl : CtrlBase
    {
        /// <summary>
        /// Both read the outer crystal path, whose position and HP state drive the bullet pattern
        /// drawn in Draw_Blt.
        /// </summary>
        Vector2 realPos { get { return init.c.path_引导水晶外围.RealPos; } }
        bool isHp0 { get { return init.c.IsHp0; } }

        public Init init = new Init();

        public Ctrl() { }
        public void Init(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
        {
            BaseInit(); init.InitPrm(0, _brk, _spd, _bSpd, _amend);
        }

        public void Draw()
        {
            init.ElpsTime += MovTimeHlp.TElps;
            Draw_Eny(); Draw_Blt();
        }

        //Prm>>>>>>
        void Draw_Eny()
        {
            init.c.path_引导水晶.Update();
            init.c.path_引导水晶.Draw_HPCheck(init.eBrkType);

            init.c.path_地球.Update();
            init.c.path_地球.Draw_HPCheck(init.eBrkType);

            init.c.path_引导水晶外围.Update();
            init.c.path_引导水晶外围.Draw_HPCheck(init.eBrkType);


            init.c.ptc中心.Draw(Game1.sbBltA, init.c.path_引导水晶.RealPos);
            init.c.ptc圆.Draw(Game1.sbBltA, init.c.path_引导水晶.RealPos);

            // Only the outer part's HP is checked; its zero state is copied to the other two paths
            // and both particle rings stop drawing.
            if (init.c.path_引导水晶外围.IsHp0)
            {
                init.c.path_引导水晶.IsHp0 = true;
                init.c.path_引导水晶.eny1.HP = 0;
                init.c.path_地球.IsHp0 = true;

                init.c.ptc圆.IsOver = true;
                init.c.ptc中心.IsOver = true;
            }
        }
        //Prm<<<<<<
        //Blt
        void Draw_Blt()
        {
            init.b_02_360两束.Draw(realPos, isHp0);
        }
    }
}
