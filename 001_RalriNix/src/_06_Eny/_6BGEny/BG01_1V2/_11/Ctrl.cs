/*
 * Drives one enemy path kept in init. Init must run first and hands the parameters to InitPrm;
 * after that, each Draw call moves init.path one step and draws it with init.eBrkType.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix._06_Eny._2Path._07BG;
using RalriNix._043_FA._1_Inv;
using RalriNix._043_FA._2_Inv;

namespace RalriNix._06_Eny._6BGEny.BG01_1V2._11
{
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();

        public Ctrl()
        {
        }

        public void Init(float _hp, EBrkType _brk, float _bSpd, int _cttType, int _score)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _bSpd, _cttType, _score);
        }

        public void Draw(SpriteBatch _sb)
        {
            init.path.Update();
            init.path.Draw_HPCheck(_sb,init.eBrkType);
        }
    }
}
