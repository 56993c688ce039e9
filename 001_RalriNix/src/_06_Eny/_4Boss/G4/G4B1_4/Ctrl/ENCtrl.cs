/*
 * Ctrl and Ctrl_Path1 share one Init object. Ctrl.Init fills it, and each Ctrl.Draw passes the
 * eight effect positions to Ctrl_Path1. Ctrl_Path1 then advances the enemy path, checks its hp,
 * and after a short delay draws the g1_2 bullet group.
 */
using System.IO;
using Microsoft.Xna.Framework;

using AldeRen;
using RalriNix;
using Path = System.IO.Path;
using File = System.IO.File;

using RalriNix._06_Eny._4Boss.G4.B1_4;
using RalriNix._06_Eny._4Boss.G4.G4B1_4.Path;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl
{
    public class Ctrl : CtrlBase
    {
        public Ctrl_Path1 ctrlP1;
        private Vector2 L1, L2, L3, L4;
        private Vector2 R1, R2, R3, R4;
        /// <summary>
        /// The same instance is passed to Ctrl_Path1 in the constructor, so both classes see any
        /// path or timer InitPrm replaces.
        /// </summary>
        public Init init = new Init();

        public Ctrl()
        {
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
            L1 = _l1;  R1 = _r1;  L2 = _l2; R2 = _r2;  L3 = _l3;  R3 = _r3;  L4 = _l4;  R4 = _r4;

            // ElpsTime stops advancing once the enemy's hp hits zero or its path is over, while
            // the rest of the frame keeps running.
            if (!init.enyPath1.IsHp0 && !init.enyPath1.IsOver) init.ElpsTime += MovTimeHlp.TElps;

            ctrlP1.Draw(_l1, _r1, _l2, _r2, _l3, _r3, _l4, _r4 );
        }

    }

    public class Ctrl_Path1 : CtrlBase
    {
        private const float prm1 = 10;
        private Init init = null;

        public Ctrl_Path1(Init _init)
        {
            init = _init;
        }

        public void Init()
        {
        }

        public void Draw(Vector2 _l1, Vector2 _r1, Vector2 _l2, Vector2 _r2, Vector2 _l3, Vector2 _r3, Vector2 _l4, Vector2 _r4)
        {
            if (!init.enyPath1.IsHp0)
            {
            }

            // Advances every frame whatever the hp, by Cfg.ItvPlus divided by Res.W.
            init.fTime += Cfg.ItvPlus / Res.W;
            init.enyPath1.Update();
            init.enyPath1.Draw_HPCheck(init.eBrkType);

            // The g1_2 group starts once fTime passes 0.4 and is anchored at the _l4 position.
            // IsHp0 is passed along so the group can react to the enemy's death.
            if (init.fTime>0.4f)
            {
                init.p1Blt.g1_2.Draw(_l4, init.enyPath1.IsHp0);
            }
        }
    }

    public class Init : InitBase
    {
        public G4B1_4.Path.Path1 enyPath1;
        public float fTime;

        // 临时方案
        public void SetScore0_enyPath1()
        {
            enyPath1.eny1.faCtrl.BaseScore = Score.S00000;
        }

        #region P1 Blt: g1_1-g1_6, Prm1-g1_6
        public Init_P1Blt p1Blt = new Init_P1Blt();
        #endregion

        #region P2 Blt: g2_1-g2_4, Prm1-g2_4
        public Init_P2Blt p2Blt = new Init_P2Blt();
        #endregion

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd)
        {
            Init(_brk);
            // Each call replaces enyPath1 with a new Path1 built with overDelay 0. Any references
            // to the old path then go stale.
            enyPath1 = new Path.Path1(new FA1_四眼八爪( _hp).fa, _spd, 0);
            enyPath1.SetNoAddBlts();
            enyPath1.eny1.faCtrl.BaseScore = Score.S05000;
            
            p1Blt.Init();
            p2Blt.Init();
            fTime = 0f;
        }
    }
}
