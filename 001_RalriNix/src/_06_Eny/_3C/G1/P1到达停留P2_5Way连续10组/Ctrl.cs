/*
 * Runs one frame of an enemy that travels between two points and fires a bullet pattern. Init
 * resets the base state and forwards HP, break type, end points, speed and score to init. Draw
 * advances time, updates the path, checks HP and fires.
 */
using AldeRen;

namespace RalriNix._06_Eny._3C.G1.P1到达停留P2_5Way连续10组
{
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();

        public Ctrl() { }

        public void Init(float _hp, EBrkType _brk, Microsoft.Xna.Framework.Vector2 _pBg, Microsoft.Xna.Framework.Vector2 _pEd, Microsoft.Xna.Framework.Vector2 _spd, int _score)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _pBg, _pEd, _spd, _score);      
        }

        public void Draw()
        {           
            if (!init.path.IsHp0 && !init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;
           
            init.path.Update(); init.path.Draw_HPCheck(init.eBrkType);

            // Bullets fire only once MovSpdPrm has reached MovSpdPrmLmt and BaseDraw agrees; they
            // always start from the path's current RealPos.
            if (init.path.MovSpdPrm >= init.path.MovSpdPrmLmt) if (BaseDraw()) init.blt.Draw(init.path.RealPos, init.path.IsHp0);
        }
    }
}
