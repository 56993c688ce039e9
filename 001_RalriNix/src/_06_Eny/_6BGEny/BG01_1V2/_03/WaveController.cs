/*
 * Drives one wave: Init resets the base state and then the setup object, and each Draw call first
 * updates the path, then draws it with the stored break type.
 */
using AldeRen;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._6BGEny.BG01_1V2._03
{
    public class WaveController : CtrlBase
    {
        public Init init = new Init();
        public WaveController() : base() { }
        
        public void Init(float _hp, EBrkType _brk, float _bSpd, int _cttType, int _score)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _bSpd, _cttType, _score);
        }

        public void Draw(SpriteBatch _sb)
        {
            init.path.Update();            
            init.path.Draw_HPCheck(_sb, init.eBrkType);
        }
    }
}
