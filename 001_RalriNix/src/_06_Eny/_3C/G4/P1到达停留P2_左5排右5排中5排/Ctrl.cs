/*
 * Pairs an enemy following a P1到达停留P2 path with the 左5排右5排中5排 bullet controller. Ctrl.Init resets
 * the base state and then has Init build the path with the stop value 停07 and reset the bullets.
 * Ctrl.Draw updates the path every frame but fires only once the path's speed parameter has
 * reached its limit.
 */
using RalriNix._06_Eny._2Path._04PTP停留PTP;
using AldeRen;
using Microsoft.Xna.Framework;
using RalriNix._043_FA._1;

namespace RalriNix._06_Eny._3C.G4.P1到达停留P2_左5排右5排中5排
{
    public class Init : InitBase
    {
        public P1到达停留P2 path;
        public float EnyItv = 0.22f;

        public _1B._Ptp._12_左5排右5排中5排.Ctrl blt = new _1B._Ptp._12_左5排右5排中5排.Ctrl();

        public Init() { }

        public void InitPrm(float _hp, AldeRen.EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
        {
            base.Init(_brk);

            path = new P1到达停留P2(new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic), _pBg, _pEd, _spd, 停07, _score);

            blt.Init();
        }
    }

    public class Ctrl : CtrlBase
    {
        public Init init = new Init();

        public Ctrl()
        {
            // Replaces the inherited ottDelay with an OTT built from 0.1f before Init or Draw can
            // run.
            ottDelay = new OTT(0.1f);
        }

        public void Init(float _hp, AldeRen.EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _pBg, _pEd, _spd, _score);
        }

        public void Draw()
        {
            if (!init.path.IsHp0 && !init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;

            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            // Both conditions must hold, and because the ifs are nested, BaseDraw is not even
            // called until MovSpdPrm reaches MovSpdPrmLmt.
            if (init.path.MovSpdPrm >= init.path.MovSpdPrmLmt) if (BaseDraw()) init.blt.Draw(init.path.RealPos, init.path.IsHp0);
        }
    }
}
