/*
 * Drives one wave: Init resets base state, setup and a timer; each Draw updates, then draws the
 * path.
 */
using AldeRen;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._6BGEny.BG01_1V2._09
{
    public class WaveController : CtrlBase
    {
        public Init init = new Init();
        DelayTimer ottIsOver = new DelayTimer(8.2f);
        public WaveController() : base() { }
        
        public void Init(float _hp, EBrkType _brk, float _bSpd, int _cttType, int _score)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _bSpd, _cttType, _score);
            ottIsOver.Init();
        }

        public void Draw(SpriteBatch _sb)
        {
            init.path.Update();            
            init.path.Draw_HPCheck(_sb, init.eBrkType);
            // When the timer reports done, IsOver is forced even mid-path; the timer advances only
            // on frames that are drawn.
            if (ottIsOver.Update(GameConfig.ItvPlus)) init.path.IsOver = true;
        }
    }
}
