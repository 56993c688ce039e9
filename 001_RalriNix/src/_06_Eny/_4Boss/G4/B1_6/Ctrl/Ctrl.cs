/*
 * Drives this boss each frame. Init builds the shared Init state, and Draw stores eight anchor
 * positions, advances the elapsed-time counter, and hands the anchors to Ctrl_Path1. Init must run
 * before Draw, because init.p1 is only created inside InitPrm.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._4Boss.G4.B1_6.Path;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl
{
    public class Ctrl : CtrlBase
    {
        /// <summary>
        /// 用於控制EN的路徑及攻擊方式
        /// </summary>
        
        public Init init = new Init();
        public Ctrl_Path1 ctrlP1;

        Vector2 L1;
        Vector2 L2;
        Vector2 L3;
        Vector2 L4;

        Vector2 R1;
        Vector2 R2;
        Vector2 R3;
        Vector2 R4;
        public Ctrl()
        {
            // The path controller gets this same Init instance, so the timers and bullet groups
            // that Init.InitPrm resets are the ones it reads.
            ctrlP1 = new Ctrl_Path1(init);
        }
        public void Init(float _hp, EBrkType _brk, Vector2 _spd)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _spd);
            ctrlP1.Init();
        }

        public void Draw(Vector2 _l1, Vector2 _r1, Vector2 _l2, Vector2 _r2, Vector2 _l3, Vector2 _r3, Vector2 _l4, Vector2 _r4)
        {
            L1 = _l1;
            R1 = _r1;
            L2 = _l2;
            R2 = _r2;
            L3 = _l3;
            R3 = _r3;
            L4 = _l4;
            R4 = _r4;


            // ElpsTime grows only while the body has hp left and its path is not over, so it stops
            // counting once either ends.
            if (init.p1.IsHp0 == false && init.p1.IsOver == false)
                init.ElpsTime += MovTimeHlp.TElps;
            ctrlP1.Draw(_l1, _r1, _l2, _r2, _l3, _r3, _l4, _r4);
        }
    }
}
