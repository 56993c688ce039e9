/*
 * Holds an Init and a Ctrl_Path1 built on that same Init, so values set by Init are what the path
 * reads each frame. Init must run before Draw.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl
{
    public class Ctrl : CtrlBase
    {
        public Ctrl_Path1 ctrlP1;
        public Init init = new Init();
        Vector2 L1, L2, L3, L4, R1, R2, R3, R4;

        public Ctrl() { ctrlP1 = new Ctrl_Path1(init); }

        public void Init(float _hp, EBrkType _brk, Vector2 _spd)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _spd);
            ctrlP1.Init();
        }

        public void Draw(Vector2 _l1, Vector2 _r1, Vector2 _l2, Vector2 _r2,
        Vector2 _l3, Vector2 _r3, Vector2 _l4, Vector2 _r4)
        {
            L1 = _l1; R1 = _r1; L2 = _l2; R2 = _r2;
            L3 = _l3; R3 = _r3; L4 = _l4; R4 = _r4;

            // ElpsTime stops growing from the frame the path reports zero HP or is over.
            if (!init.p1.IsHp0 && !init.p1.IsOver)
                init.ElpsTime += MovTimeHlp.TElps;

            ctrlP1.Draw(_l1, _r1, _l2, _r2, _l3, _r3, _l4, _r4);
        }
    }
}
