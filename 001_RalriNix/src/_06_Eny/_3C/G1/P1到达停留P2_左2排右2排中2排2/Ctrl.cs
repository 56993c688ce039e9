/*
 * Runs one frame of a two-point enemy that fires a row-pattern bullet controller. Init forwards
 * every parameter to init. Draw advances time, updates the path and HP check, then fires once the
 * movement condition is met.
 */
using AldeRen;

namespace RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排2
{
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();

        public Ctrl()
        {
            // The constructor replaces the inherited ottDelay with an OTT built from 0.1f before
            // any Init call.
            ottDelay = new OTT(0.1f);
        }

        public void Init(float _hp, EBrkType _brk, Microsoft.Xna.Framework.Vector2 _pBg, Microsoft.Xna.Framework.Vector2 _pEd, Microsoft.Xna.Framework.Vector2 _spd, int _score)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _pBg, _pEd, _spd, _score);
        }

        public void Draw()
        {
            if (!init.path.IsHp0 && !init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;

            init.path.Update(); init.path.Draw_HPCheck(init.eBrkType);

            // Bullets wait until MovSpdPrm reaches MovSpdPrmLmt, need BaseDraw to return true, and
            // fire from the path's RealPos.
            if (init.path.MovSpdPrm >= init.path.MovSpdPrmLmt) if (BaseDraw()) init.blt.Draw(init.path.RealPos, init.path.IsHp0);
        }
    }
}
